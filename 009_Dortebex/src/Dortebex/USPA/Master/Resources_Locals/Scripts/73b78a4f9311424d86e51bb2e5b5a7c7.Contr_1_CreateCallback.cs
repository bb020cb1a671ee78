/*
 * Attaches a script to an RtfText client with no event subscriptions. Loading stores the module,
 * casts the client and fetches the source named _primitive, then runs the start hook; _Stop runs
 * the stop hook and then clears _primitive. Each hook wraps a try block with no statements and
 * logs any exception as a warning.
 */
using System;

namespace Alsanix
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript
    {
        private Krug.GraphicEngine.Primitives.RtfText Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.GraphicEngine.Primitives.RtfText _primitive;

        public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            // This cast throws InvalidCastException if the module's client is not an RtfText, and
            // the start hook then never runs.
            Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
            _primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");

            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();

            _primitive = null;
        }


        void _StartUserCode()
        {
		  try
		  {

		  }
		  catch (Exception e)
		  {
		    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		  }
        }

        void _StopUserCode()
        {
		  try
		  {

		  }
		  catch (Exception e)
		  {
		    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		  }
		}
    }
}
