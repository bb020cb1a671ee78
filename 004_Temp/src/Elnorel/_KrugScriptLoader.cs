/*
 * Subscribes a handler to the Transformation_IsInversion event of a VolumeRectangle primitive for
 * the lifetime between _KrugScriptLoad and _Stop. Load casts the client, fetches the
 * transformation by name, wraps the handler in an EventProxy and subscribes before running the
 * start hook; _Stop runs the stop hook, unsubscribes through the same proxy and clears the fields.
 */
namespace Elnorel
{
    using Krug.GraphicEngine.Primitives;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using System;
    using System.Diagnostics;

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        VolumeRectangle Client;
        ScriptModule Module;

        /// <summary>
        /// Must stay set until _Stop, since removal only matches a delegate taken from this same
        /// instance.
        /// </summary>
        EventProxy _OnOnTransformationIsInversion_Proxy;
        VolumeRectangle _primitive; // local callable object
        Krug.GraphicEngine.Transformation Transformation_IsInversion; // local callable object
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException if the client is not a VolumeRectangle, before anything
            // is subscribed.
            Client = (VolumeRectangle)module.Client;

            _OnOnTransformationIsInversion_Proxy = new EventProxy(OnOnTransformationIsInversion);

            _primitive = (VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_IsInversion = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_IsInversion");

            // Subscription follows the field setup, and the start hook runs only after it.
            Transformation_IsInversion.OnTransformation += _OnOnTransformationIsInversion_Proxy.OnEvent;
            _StartUserCode();
        }

        /// <summary>
        /// Needs a prior load. Nulling the proxy before the -= line would throw, and so does a
        /// second call, because Transformation_IsInversion is null afterwards.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            Transformation_IsInversion.OnTransformation -= _OnOnTransformationIsInversion_Proxy.OnEvent;
            _OnOnTransformationIsInversion_Proxy = null;

            _primitive = null;
            Transformation_IsInversion = null;
        }

        /// <summary>
        /// Reached through the proxy on each OnTransformation; exceptions in its try block are
        /// logged as warnings and not rethrown.
        /// </summary>
        void OnOnTransformationIsInversion(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        #region Boilerplate code

        /// <summary>
        /// Exceptions are logged as warnings with event id 0 and do not abort the load.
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
        #endregion
    }
}
