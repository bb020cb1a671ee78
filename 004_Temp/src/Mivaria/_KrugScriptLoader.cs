/*
 * Recomputes the Visibility of a Rectangle primitive whenever Transformation_Visibility raises
 * OnTransformation. Load binds IsLightPenMode by Guid, wraps the handler in an EventProxy, fetches
 * the transformation by name and subscribes, then runs the start hook. The handler passes the
 * current visibility, the bound value and a two-pair map to the visibility transform and assigns
 * the result. _Stop runs the stop hook, unsubscribes with the same proxy and clears references, so
 * it depends on a prior load.
 */
namespace Mivaria
{
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Primitives;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using System;
    using System.Diagnostics;

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        Rectangle Client;
        ScriptModule Module;

        /// <summary>
        /// Retained until _Stop because the -= there must use a delegate from this same proxy
        /// instance.
        /// </summary>
        EventProxy _OnOnTransformationVisibility_Proxy;
        Rectangle _primitive; // local callable object
        Krug.GraphicEngine.Transformation Transformation_Visibility; // local callable object

        Krug.Tools.Binding.BoundValue _IsLightPenMode; // script variable (isReadableWrite = true)
        /// <summary>
        /// When unbound, reads return a default Boolean AttributeValue and writes are ignored, so
        /// the property never throws on a missing binding.
        /// </summary>
        public Boolean IsLightPenMode { get { return (_IsLightPenMode == null) ? new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _IsLightPenMode.GetValue().AsBoolean; } set { if (_IsLightPenMode != null) _IsLightPenMode.SetValue(new Krug.Tools.AttributeValue(value)); } }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException if the client is not a Rectangle, before any
            // subscription happens.
            Client = (Rectangle)module.Client;

            // Requires an ArgumentEngineWithBoundValues; the Guid picks the binding behind
            // IsLightPenMode.
            _IsLightPenMode = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("61de951a-c8eb-468f-a6c9-a536cc73986d"));

            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);

            _primitive = (Rectangle)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

            // Subscribed after every field is set, and the start hook runs only afterwards.
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }

        /// <summary>
        /// Nulling the proxy before the -= line would throw. A second call also throws, because
        /// Transformation_Visibility is null after the first.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy = null;

            _primitive = null;
            Transformation_Visibility = null;
        }

        /// <summary>
        /// Invoked through the proxy on each OnTransformation of Transformation_Visibility.
        /// </summary>
        void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // Rebuilt on every event with two pairs: input 0 to output 0 and input 1 to output
                // 1, each input Object-typed holding an Int32 and each output Int32-typed.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                _InOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)0 }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0 }));
                _InOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)1 }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1 }));
                // This calls FunctionExpression rather than a discrete variant; the Guid
                // identifies the call. The cast to Primitive reaches Visibility, which is assigned
                // only when the call returns.
                VisibilityX _res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(
                /*$prefix_IEvent_Arg_Expression0$*/ ((Primitive)Client).Visibility /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _IsLightPenMode  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("de93381d-ab57-4e5a-a0a5-fa6eb7391d6e"));
                ((Primitive)Client).Visibility = _res;
            }
            catch (Exception ex)
            {
                // Logged as a warning with event id 0 and swallowed, leaving Visibility unchanged
                // after a failure.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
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
