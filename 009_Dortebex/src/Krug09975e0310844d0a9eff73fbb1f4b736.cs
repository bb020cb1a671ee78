/*
 * Binds a script to its module: loading stores the module, casts its client to a Rectangle,
 * fetches the "_primitive" event source, then starts user code.
 */
namespace Krug09975e0310844d0a9eff73fbb1f4b736
{
	using System;
	using System.Diagnostics;
	using Krug.Tools;
	using Krug.Tools.Scripting;
	
	using Krug.Tools.Logging;
	
	using Krug.GraphicEngine.Primitives;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		Rectangle Client;
		ScriptModule Module;
		Rectangle _primitive;
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Rectangle)module.Client;
			
			_primitive = (Rectangle)Module.Client.GetEventSourceInstance("_primitive");
				
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Cleared only after the stop code runs, so that code can still reach it.
			_primitive = null;
		}
		
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				// Logged as a warning, not rethrown, so loading continues.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
