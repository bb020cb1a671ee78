namespace Cyvoria
{
    using Ralvatix.GraphicEngine;
    using Ralvatix.GraphicEngine.Algorithms;
    using Ralvatix.GraphicEngine.Primitives;
    using Ralvatix.Model.WebContract;
    using Ralvatix.Tools;
    using Ralvatix.Tools.Data;
    using Ralvatix.Tools.Scripting;
    using System;
    using System.Diagnostics;
    
    public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Mnemoscheme Client;                             
        private ScriptModule Module;                            
        private Mnemoscheme _primitive;                           
        
        public void _RalvatixScriptLoad(ScriptModule module)
        {
            try
            {
                this.Module = module;
                this.Client = (Mnemoscheme)module.Client;
                _primitive = (Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
            }
            catch (Exception ex)
            {
                Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
                return;
            }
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
			catch(Exception ex)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }

		private void _StopUserCode()
        {
			try
			{
			}
			catch(Exception ex)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }
    }
}
