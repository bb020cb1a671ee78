using System;
using Ralvatix.GraphicEngine;
using Ralvatix.GraphicEngine.Primitives;
using Ralvatix.Tools;
using Ralvatix.Tools.Binding;
using Ralvatix.Tools.Logging;
using Ralvatix.Tools.Scripting;
using Ralvatix.Tools.Scripting.Arguments;
using Ralvatix.Tools.Scripting.EventsBasedScripting;

namespace Telnevo
{
	public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
	{
		ScriptModule Module;
		Ralvatix.GraphicEngine.Primitives.Ellipse Client;
		Ralvatix.GraphicEngine.Primitives.Ellipse _primitive;
		
		public void _RalvatixScriptLoad(ScriptModule module) 
		{
			Module = module;
			Client = (Ralvatix.GraphicEngine.Primitives.Ellipse)module.Client;
			
			_primitive = (Ralvatix.GraphicEngine.Primitives.Ellipse)Module.Client.GetEventSourceInstance("_primitive");
			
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
