namespace Ixmerex
{
    using Ralvatix.GraphicEngine;
    using Ralvatix.ObjectModel.HistoricalService.Primitives.PrimitiveTrend;
    using Ralvatix.Tools;
    using Ralvatix.Tools.Logging;
    using Ralvatix.Tools.Scripting;
    using System;
    using System.Diagnostics;

    public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
    {
        Trend Client;
        ScriptModule Module;

        Trend _primitive; // local callable object

        public void _RalvatixScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Trend)module.Client;

            
            _primitive = (Trend)Module.Client.GetEventSourceInstance("_primitive");

            _StartUserCode();
        }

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
