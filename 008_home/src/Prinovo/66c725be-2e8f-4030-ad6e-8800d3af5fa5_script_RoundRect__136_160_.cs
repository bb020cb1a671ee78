/*
 * Attaches a script to a RoundRect primitive: loading stores the module, casts the client and the
 * "_primitive" event source to RoundRect, and starts the user hook. Stopping ends that hook before
 * the event source is released.
 */
#pragma warning disable 1591
namespace Prinovo
{
    using System;
    using Krug.GraphicEngine.Core;
    using Krug.Tools.Scripting;
    using Primitives = Krug.GraphicEngine.Primitives;

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
         Primitives::RoundRect Client;

         ScriptModule Module;

         Primitives::RoundRect _primitive;

        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            this.Module = module;
            this.Client = (Primitives::RoundRect)module.Client;
            this._primitive = (Primitives::RoundRect)this.Module.Client.GetEventSourceInstance("_primitive");
            this._StartUserCode();
        }

        public void _Stop()
        {
            this._StopUserCode();
            this._primitive = null;
        }

        void _StartUserCode()
        {
            try {
            } catch (Exception e) {
                // Any exception from the hook is logged as a warning with event id 0 and is not
                // rethrown, so loading still completes.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }

        void _StopUserCode()
        {
            try {
            } catch (Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
