/*
 * Binds a script module to a rectangle primitive. Load stores the module, casts its client to a
 * Rectangle, looks up the "_primitive" event source by name and then runs the startup block. _Stop
 * runs the shutdown block and then drops the primitive reference. No events are subscribed, so
 * there is nothing to detach.
 */
using System;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.ObjectModel;
using Krug.ObjectModel.AlarmService.GraphicalElement;
using Krug.GraphicEngine;
using Krug.Client;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.DataExchange;
using Krug.GraphicEngine.DataExchange.Trends;
using Krug.GraphicEngine.DataExchange.Tables;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Primitives.Paths;
using Krug.GraphicEngine.Protocols;
using Krug.GraphicEngine.Protocols.Diagram;
using System.Windows.Forms;
using Krug.SCADA.Core;
using System.Drawing;


using Krug.Tools.Compression;
using Krug.Tools.Logging;
using Krug.Tools.Logging.FileLogger;
using Krug.GraphicEngine.Clients;

namespace Tordabex
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.GraphicEngine.Primitives.Rectangle Client;
		private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// The cast throws if the client is not a Rectangle, which aborts load before the
			// startup block runs.
			this.Client = (Krug.GraphicEngine.Primitives.Rectangle) module.Client;

			this._primitive = (Krug.GraphicEngine.Primitives.Rectangle) Module.Client.GetEventSourceInstance("_primitive");

			_StartUserCode();
		}

		public void _Stop()
		{
			// The shutdown block runs before _primitive is cleared, so it can still reach the
			// primitive.
			_StopUserCode();

			this._primitive = null;
		}

		private void _StartUserCode()
		{
			// Startup exceptions are traced at warning level with event id 0 and not rethrown, so
			// load returns normally.
			try
			{
				{
#line 1 "src\Alarm.decBlock.EmbStartUp.cs"

#line default
				};
			}
			catch(Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,
					0, e);
			}
		}
		private void _StopUserCode()
		{
			try
			{
				{
#line 1 "src\Alarm.decBlock.EmbShutDown.cs"

#line default
				};
			}
			catch(Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,
					0, e);
			}
		}
	}
}
