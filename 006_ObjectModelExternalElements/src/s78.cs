/*
 * On load, caches the module, its client group and the event source named _primitive, then calls
 * an empty start hook. _Stop calls the empty stop hook and clears the cached primitive. No events
 * are subscribed.
 */
using System;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;

namespace Belrotia
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		ScriptModule Module;
		Krug.GraphicEngine.Group Client;
		Krug.GraphicEngine.Group _primitive;
		
		public void _KrugScriptLoad(ScriptModule module) 
		{
			Module = module;
			Client = (Krug.GraphicEngine.Group)module.Client;
			
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			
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
			catch(Exception e)
			{
				// Exceptions are logged as warnings and not rethrown, so load still completes.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
	}
}
