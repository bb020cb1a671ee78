/*
 * Keeps a reference to a Trend primitive between _KrugScriptLoad and _Stop and runs the start and
 * stop hooks, without subscribing to any events.
 */
namespace Ixmerex
{
    using Krug.GraphicEngine;
    using Krug.ObjectModel.HistoricalService.Primitives.PrimitiveTrend;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System;
    using System.Diagnostics;

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        Trend Client;
        ScriptModule Module;

        Trend _primitive; // local callable object

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException if the module's client is not a Trend.
            Client = (Trend)module.Client;

            
            // Fetched by name from the client before the start hook runs.
            _primitive = (Trend)Module.Client.GetEventSourceInstance("_primitive");

            _StartUserCode();
        }

        /// <summary>
        /// The stop hook runs before the reference is cleared; exceptions inside either hook are
        /// logged as warnings and swallowed.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            _primitive = null;
        }


        #region Boilerplate code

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
        #endregion
    }
}
