/*
 * Attaches to a Mnemoscheme client. It only resolves the "_primitive" event source and runs the
 * start and stop hooks; it has no bound arguments and no event subscriptions. _KrugScriptLoad must
 * come before _Stop, which runs the stop hook and then clears the reference.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools.Binding;
using Krug.Tools;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.Tools.Logging;
using Krug.Tools.Serialization;
using System.Reflection;
using Krug.Tools.Archives;


namespace Kruge39b3a842a9a43e5b8b54c929c354ae6
{
    /// <summary>
    /// Derives from MarshalByRefObject so the instance can be reached by reference across an
    /// application domain boundary.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        
						Mnemoscheme Client;
								
            ScriptModule Module;         

								                        Mnemoscheme _primitive;

        
        /// <summary>
        /// The casts throw InvalidCastException if the client or the named source is not a
        /// Mnemoscheme.
        /// </summary>
        public void _KrugScriptLoad( ScriptModule module )
        {
            Module = module;
			Client = (Mnemoscheme)module.Client;
								_primitive = (Mnemoscheme)Module.Client.GetEventSourceInstance("_primitive");																       
                                    
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            
                                	_primitive = null;                            
                                
        }

                       
        /// <summary>
        /// An exception in either hook is logged as a warning rather than propagated to
        /// _KrugScriptLoad or _Stop.
        /// </summary>
        private void _StartUserCode()
        {  try
            {
               
            }
            catch ( Exception ex )
            {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );            
            }
        }
        private void _StopUserCode()
        {  try
            {
              
            }
            catch ( Exception ex )
            {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );            
            }
        }
				}
}
