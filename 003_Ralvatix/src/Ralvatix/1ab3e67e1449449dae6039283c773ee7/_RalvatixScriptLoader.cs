/*
 * Ties a script module to an event viewer element so that a reaction's start event runs a function
 * expression. On load it stores the module and its client, looks up the "_primitive" viewer and a
 * reaction by name through the client, and subscribes a handler to the reaction's ReactionStart
 * event through an EventProxy. It then runs the startup block. _Stop runs the shutdown block,
 * unsubscribes and clears the references. Load must run before _Stop, because _Stop dereferences
 * the reaction field that load sets.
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


using Krug.Tools.Compression;
using Krug.Tools.Logging;
using Krug.Tools.Logging.FileLogger;
using Krug.GraphicEngine.Clients;

namespace Syvelor
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.ObjectModel.AlarmService.GraphicalElement.EventViewer Client;
		private ScriptModule Module;

		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction1b9205f88a434264b4bf130c393c2278_Proxy;
		private Krug.ObjectModel.AlarmService.GraphicalElement.EventViewer _primitive;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction1b9205f88a434264b4bf130c393c2278;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			this.Client = (EventViewer) module.Client;

			// The handler is wrapped in an EventProxy, and the proxy's OnEvent is what gets
			// subscribed. This same proxy instance has to stay in the field so that _Stop can
			// remove an equal delegate.
			this._OnReaction1b9205f88a434264b4bf130c393c2278_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(this.OnReaction1b9205f88a434264b4bf130c393c2278));
			this._primitive = (EventViewer) Module.Client.GetEventSourceInstance("_primitive");
			// The cast throws if the named source is not a Reaction. If the lookup yields null,
			// the cast succeeds and the subscription below throws instead.
			this.Reaction1b9205f88a434264b4bf130c393c2278 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction) Module.Client.GetEventSourceInstance("Reaction1b9205f88a434264b4bf130c393c2278");

			this.Reaction1b9205f88a434264b4bf130c393c2278.ReactionStart += new System.EventHandler(_OnReaction1b9205f88a434264b4bf130c393c2278_Proxy.OnEvent);

			_StartUserCode();
		}

		public void _Stop()
		{
			// The shutdown block runs first, while the reaction and primitive fields are still
			// set.
			_StopUserCode();

			// Removal works because a new delegate bound to the same proxy instance and method
			// compares equal to the one added at load. This must run before the proxy field is set
			// to null.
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
// Any exception here is traced as a warning and not rethrown, so a failing expression does not
// propagate back into the reaction that raised the event.
AlgorithmEventsProtocol.FunctionExpression(this.Client, new System.Guid("f4aba26a-7ee3-4e7a-833a-64a2ec3c4e39"));

}catch(Exception ex)
{
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
}
}
#line default

		private void _StartUserCode()
		{
			// Exceptions from the startup block are logged as warnings and swallowed, so load
			// still returns normally after the subscription is in place.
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
