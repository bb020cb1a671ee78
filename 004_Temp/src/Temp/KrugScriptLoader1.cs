/*
 * Attaches a script to a Polygon client. _KrugScriptLoad stores the module, casts its client,
 * resolves the "_primitive" instance by name and then runs the start hook. _Stop runs the stop
 * hook before it clears that reference.
 */
using System;
using System.Diagnostics;
//Script imports 
using Krug.Tools.Logging;  

namespace Krug058212a237024d73a6ad43755650d90c 
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		
		private Krug.GraphicEngine.Primitives.Polygon 
			Client ; 
		
		private Krug.Tools.Scripting.ScriptModule Module ; 
		
		private Krug.GraphicEngine.Primitives.Polygon  
			_primitive ;
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module ; 
			Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client ;
			

			
			_primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive") ;
			

			
			_StartUserCode() ;
		}
		
		public void _Stop()
		{
			_StopUserCode() ;
			

			_primitive = null ;
			
		}
	
		
		
		private void _StartUserCode()
		{
			// Exceptions from hook code are logged as warnings with event id 0 and are not
			// rethrown, so a failing hook does not abort loading or stopping.
			try
			{
				
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0,e);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0,e);
			}
		}
	}
}
