/*
 * Loads a script onto a Mnemoscheme host that has no event handlers or bound arguments. Loading
 * caches the module, casts the client and fetches its "_primitive" event source, then runs the
 * user start step only if those steps succeeded. _Stop runs the user stop step and clears
 * _primitive, leaving Module and Client set.
 */
namespace Cyvoria
{
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.Primitives;
    using Krug.Model.WebContract;
    using Krug.Tools;
    using Krug.Tools.Data;
    using Krug.Tools.Scripting;
    using System;
    using System.Diagnostics;
    
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Mnemoscheme Client;                             
        private ScriptModule Module;                            
        private Mnemoscheme _primitive;                           
        
        public void _KrugScriptLoad(ScriptModule module)
        {
            try
            {
                this.Module = module;
                this.Client = (Mnemoscheme)module.Client;
                _primitive = (Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
            }
            catch (Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
                // Returning here skips _StartUserCode when the client is not a Mnemoscheme or the
                // lookup fails.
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
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }

		/// <summary>
		/// Its exceptions are logged so that _Stop still clears _primitive afterwards.
		/// </summary>
		private void _StopUserCode()
        {
			try
			{
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }
    }
}
