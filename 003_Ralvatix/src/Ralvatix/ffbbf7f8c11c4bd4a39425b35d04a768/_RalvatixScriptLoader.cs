using System;

using Ralvatix.Tools;
using Ralvatix.Tools.Scripting;
using Ralvatix.Tools.Scripting.EventsBasedScripting;
using Ralvatix.ObjectModel;
using Ralvatix.ObjectModel.AlarmService.GraphicalElement;
using Ralvatix.GraphicEngine;
using Ralvatix.Client;
using Ralvatix.ObjectModel.AlarmServiceInterfaces;
using Ralvatix.GraphicEngine.Algorithms.Reactions;
using Ralvatix.GraphicEngine.DataExchange;
using Ralvatix.GraphicEngine.DataExchange.Trends;
using Ralvatix.GraphicEngine.DataExchange.Tables;
using Ralvatix.GraphicEngine.Primitives;
using Ralvatix.GraphicEngine.Primitives.Paths;
using Ralvatix.GraphicEngine.Protocols;
using Ralvatix.GraphicEngine.Protocols.Diagram;
using System.Windows.Forms;
using Ralvatix.SCADA.Core;


using Ralvatix.Tools.Compression;
using Ralvatix.Tools.Logging;
using Ralvatix.Tools.Logging.FileLogger;
using Ralvatix.GraphicEngine.Clients;

namespace Zalvidex
{
	public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Ralvatix.GraphicEngine.Group Client;
		private ScriptModule Module;

		private Ralvatix.GraphicEngine.Group _primitive;

		public void _RalvatixScriptLoad(ScriptModule module)
		{
			Module = module;
			this.Client = (Group) module.Client;

			this._primitive = (Group) Module.Client.GetEventSourceInstance("_primitive");

			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();

			this._primitive = null;
		}

		private void _StartUserCode()
		{
			try
			{
				{
#line 1 "src\Alarm.decBlock.EmbStartUp.cs"

#line default
				};
			}
			catch(Exception e)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,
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
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,
					0, e);
			}
		}
	}
}
