/*
 * Binds a script to a VolumeRectangle client without subscribing to any event. Loading stores the
 * module, the client and the source named _primitive, then calls the start hook; _Stop calls the
 * stop hook before clearing _primitive. Both hooks wrap a try block with no statements and log
 * exceptions as warnings.
 */
using System;

namespace Krugbe2803b0a03e4d588a0c80ddcd4b70cb
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript
    {
        private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;

        public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            // This cast throws InvalidCastException if the module's client is not a
            // VolumeRectangle.
            Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;
            _primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");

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
