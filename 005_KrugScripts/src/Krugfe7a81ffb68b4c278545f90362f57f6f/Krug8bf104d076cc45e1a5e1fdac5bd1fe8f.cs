/*
 * Attaches a script instance to a Mnemoscheme client of a ScriptModule. Loading stores the module,
 * casts its client and fetches the "_primitive" event source before running the start hook;
 * stopping runs the stop hook and clears that reference.
 */
using Krug.Tools;
using System;
using System.Diagnostics;
using Krug.Tools.Binding;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Arguments;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Reactions;
namespace Krugfe7a81ffb68b4c278545f90362f57f6f
{

    /// <summary>
    /// As a MarshalByRefObject, the loader can be invoked by reference across application domain
    /// boundaries.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Mnemoscheme Client;
        private ScriptModule Module;
        private Mnemoscheme _primitive = null;

        /// <summary>
        /// The cast throws InvalidCastException if the module's client is not a Mnemoscheme.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Mnemoscheme)module.Client;
            _primitive =(Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        public void _Stop()
        {
            _StopUserCode();
            _primitive = null;
         }
        
        /// <summary>
        /// Exceptions raised in the try are logged as warnings with event id 0 rather than
        /// propagated to the loader.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

    }
    
}
