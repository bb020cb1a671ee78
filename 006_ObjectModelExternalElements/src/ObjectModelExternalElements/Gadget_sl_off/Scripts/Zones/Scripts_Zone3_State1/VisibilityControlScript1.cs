/*
 * Runs start and stop hooks for a script bound to a Group, whose client and "_primitive" event
 * source are both cast to Group on load.
 */
using System;

namespace Krug5ab36d244d6c48cf9b456ce1132ca361
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Group Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.GraphicEngine.Group _primitive;

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Group)module.Client;
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance(@"_primitive");
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				// Exceptions from the hook are logged as warnings and not rethrown, so they never
				// leave _KrugScriptLoad or _Stop.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
	}
}
