/*
 * Binds a script module to an RtfText client that has no bound values and no event subscriptions.
 * _KrugScriptLoad stores the module, casts its client and fetches the source named _primitive
 * before running the start hook. _Stop runs the stop hook and then clears _primitive.
 */
namespace Bellalia
{
    using System;
    using Krug.GraphicEngine;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.Symbols;
    using primitives = Krug.GraphicEngine.Primitives;


    

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Krug.GraphicEngine.Primitives.RtfText Client;
        private  Krug.Tools.Scripting.ScriptModule Module;
        
		
		private Krug.GraphicEngine.Primitives.RtfText _primitive;

        /// <summary>Производит разметку локальной объектной схемы модуля 
        /// в соответствии со схемой элемента объектной схемы среды выполнения.
        /// </summary>
        /// <param name="module"></param>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // This cast throws InvalidCastException if the module's client is not an RtfText, so
            // neither hook runs.
            Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
            
			_primitive=(Krug.GraphicEngine.Primitives.RtfText) Module.Client.GetEventSourceInstance("_primitive");    
			
			_StartUserCode();
        }

        /// <summary>
        /// Unlike load, this does not clear Module or Client; only _primitive is reset.
        /// </summary>
        public void _Stop()
		{
			_StopUserCode();  
			 
            _primitive = null;
        }
		

        /// <summary>
        /// Both hooks catch any exception and log it as a warning, so it never interrupts load or
        /// stop.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
				   
            }
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        private void _StopUserCode()
        {
            try
            {
               
            }
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
         
    }
}
