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

namespace Syvelor
{
	public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Ralvatix.ObjectModel.AlarmService.GraphicalElement.EventViewer Client;
		private ScriptModule Module;

		private Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction1b9205f88a434264b4bf130c393c2278_Proxy;
		private Ralvatix.ObjectModel.AlarmService.GraphicalElement.EventViewer _primitive;
		private Ralvatix.GraphicEngine.Algorithms.Reactions.Reaction Reaction1b9205f88a434264b4bf130c393c2278;

		public void _RalvatixScriptLoad(ScriptModule module)
		{
			Module = module;
			this.Client = (EventViewer) module.Client;

			this._OnReaction1b9205f88a434264b4bf130c393c2278_Proxy = new Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(this.OnReaction1b9205f88a434264b4bf130c393c2278));
			this._primitive = (EventViewer) Module.Client.GetEventSourceInstance("_primitive");
			this.Reaction1b9205f88a434264b4bf130c393c2278 = (Ralvatix.GraphicEngine.Algorithms.Reactions.Reaction) Module.Client.GetEventSourceInstance("Reaction1b9205f88a434264b4bf130c393c2278");

			this.Reaction1b9205f88a434264b4bf130c393c2278.ReactionStart += new System.EventHandler(_OnReaction1b9205f88a434264b4bf130c393c2278_Proxy.OnEvent);

			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();

			this.Reaction1b9205f88a434264b4bf130c393c2278.ReactionStart -= new System.EventHandler(_OnReaction1b9205f88a434264b4bf130c393c2278_Proxy.OnEvent);

			this._OnReaction1b9205f88a434264b4bf130c393c2278_Proxy = null;
			this._primitive = null;
			this.Reaction1b9205f88a434264b4bf130c393c2278 = null;
		}

#line 1 "Crane38.Reaction1b9205f88a434264b4bf130c393c2278"
private void OnReaction1b9205f88a434264b4bf130c393c2278(System.Object sender, System.EventArgs e)
{
try
{
AlgorithmEventsProtocol.FunctionExpression(this.Client, new System.Guid("f4aba26a-7ee3-4e7a-833a-64a2ec3c4e39"));

}catch(Exception ex)
{
Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
}
}
#line default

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
