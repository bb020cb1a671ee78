/*
 * Attaches a script to a Group client. Loading keeps the module, resolves "_primitive" by name and
 * runs the start hook. _Stop runs the stop hook and then clears that reference.
 */
using System;
using System.Diagnostics;
//Script imports 
using Krug.Tools.Logging;  

namespace Krug926fb7be7ec845ada442c3b0271e8818 
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		
		private Krug.GraphicEngine.Group 
			Client ; 
		
		private Krug.Tools.Scripting.ScriptModule Module ; 
		
		private Krug.GraphicEngine.Group  
			_primitive ;
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module ; 
			// These casts throw InvalidCastException if the client or the named instance is not a
			// Group, and the start hook is then never reached.
			Client = (Krug.GraphicEngine.Group)module.Client ;
			

			
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive") ;
			

			
			_StartUserCode() ;
		}
		
		public void _Stop()
		{
			_StopUserCode() ;
			

			_primitive = null ;
			
		}
	
		
		
		private void _StartUserCode()
		{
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
