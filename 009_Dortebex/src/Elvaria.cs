/*
 * Script loader bound to a Trend client. On load it stores the module, casts the module's client
 * to Trend, resolves the "_primitive" event source and then runs the start code. Stop runs the
 * stop code and then drops the primitive reference.
 */
namespace Elvaria
{
	using System;
	using System.Diagnostics;
	using Krug.Tools;
	using Krug.Tools.Scripting;
	
	using Krug.Tools.Logging;
	
	using Krug.ObjectModel.HistoricalService.Primitives.PrimitiveTrend;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		Trend Client;
		ScriptModule Module;
		Trend _primitive;
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Trend)module.Client;
			
			_primitive = (Trend)Module.Client.GetEventSourceInstance("_primitive");
				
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
				// The exception is logged as a warning with event id 0 and swallowed, so loading
				// still returns normally.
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
