/*
 * Hooks a Polygon primitive to two transformation events and rewrites its fill brush and line
 * color each time one fires. _KrugScriptLoad casts the module's client, resolves the
 * IsLightPenMode bound value, fetches both transformation objects by name, subscribes through
 * EventProxy instances and then runs the start hook. Each handler passes the current property
 * value, the bound value and a freshly built two-pair map to a discrete transform algorithm, then
 * assigns the result back. _Stop undoes this in reverse: stop hook, unsubscribe through the same
 * proxies, then drop references, so it needs a prior successful load.
 */
namespace Brivetro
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

    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain hold a reference
    /// to this instance instead of a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// Cast once at load; the handlers reach its fill brush and line color through casts to
        /// ClosedFigure and Figure.
        /// </summary>
        Polygon Client;
        ScriptModule Module;

        /// <summary>
        /// Each proxy must live until _Stop, because unsubscription builds its delegate from the
        /// same proxy instance; a delegate taken from a new proxy would not match, and the handler
        /// would stay attached.
        /// </summary>
        EventProxy _OnOnTransformationFillBrush_Proxy;
        EventProxy _OnOnTransformationLineColor_Proxy;
        Polygon _primitive; // local callable object
        Krug.GraphicEngine.Transformation Transformation_FillBrush; // local callable object
        Krug.GraphicEngine.Transformation Transformation_LineColor; // local callable object

        /// <summary>
        /// Null until load resolves it from the argument engine.
        /// </summary>
        Krug.Tools.Binding.BoundValue _IsLightPenMode; // script variable (isReadableWrite = true)
        /// <summary>
        /// When unbound, the getter returns the default of a new Boolean-typed AttributeValue and
        /// the setter does nothing, so neither throws on a missing binding.
        /// </summary>
        public Boolean IsLightPenMode { get { return (_IsLightPenMode == null) ? new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _IsLightPenMode.GetValue().AsBoolean; } set { if (_IsLightPenMode != null) _IsLightPenMode.SetValue(new Krug.Tools.AttributeValue(value)); } }

        /// <summary>
        /// Any failed cast here throws InvalidCastException out of the load before any event is
        /// subscribed.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Polygon)module.Client;

            // The argument engine must be an ArgumentEngineWithBoundValues or this cast throws;
            // the fixed Guid selects the bound value behind IsLightPenMode.
            _IsLightPenMode = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d07be4c6-4bf7-4413-9714-e330b142038f"));

            // Proxies are created before subscribing so that the same instances can be used to
            // unsubscribe in _Stop.
            _OnOnTransformationFillBrush_Proxy = new EventProxy(OnOnTransformationFillBrush);
            _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);

            // Lookups are by exact name on the client, and both transformation objects must be
            // found before the subscriptions below.
            _primitive = (Polygon)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_FillBrush = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");

            // Subscription comes after every field is set, so a handler that fires right away
            // already has Client and _IsLightPenMode.
            Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            // The start hook runs last, with both handlers already attached.
            _StartUserCode();
        }

        /// <summary>
        /// Order matters: nulling the proxies before the -= lines would throw
        /// NullReferenceException. A second call also throws, since the transformation fields are
        /// null afterwards.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
            Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
            _OnOnTransformationFillBrush_Proxy = null;
            _OnOnTransformationLineColor_Proxy = null;

            _primitive = null;
            Transformation_FillBrush = null;
            Transformation_LineColor = null;
        }

        /// <summary>
        /// Runs on each OnTransformation of Transformation_FillBrush.
        /// </summary>
        void OnOnTransformationFillBrush(object sender, EventArgs e)
        {
            try
            {
                // Rebuilt on every event, so no map state carries over between calls. It pairs
                // input 0 with output 0 and input 1 with output 1; each input is Object-typed and
                // holds an Int32, and each output is Int32-typed.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                _InOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)0 }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0 }));
                _InOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)1 }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1 }));
                // The current fill brush is the input, and the Guid identifies this call to the
                // algorithm. The result is assigned only if the call returns, so after any
                // exception the brush keeps its previous value.
                Krug.Tools.Colors.BrushX _res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(
                /*$prefix_IEvent_Arg_Expression0$*/ ((ClosedFigure)Client).FillBrush /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _IsLightPenMode  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("8c51c690-4a37-4b89-9f3f-7dd677da5b02"));
                ((ClosedFigure)Client).FillBrush = _res;
            }
            catch (Exception ex)
            {
                // Logged as a warning with event id 0 and swallowed, so a failing transform never
                // reaches the event source.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Follows the same steps as the fill brush handler, but reads and writes Figure.LineColor
        /// through the color algorithm and yields a System.Drawing.Color.
        /// </summary>
        void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                _InOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)0 }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0 }));
                _InOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)1 }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1 }));
                System.Drawing.Color _res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(
                /*$prefix_IEvent_Arg_Expression0$*/ ((Figure)Client).LineColor /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _IsLightPenMode  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("ad4f9ebd-3bd2-46ae-a0ac-eded499e06dc"));
                ((Figure)Client).LineColor = _res;
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        #region Boilerplate code

        /// <summary>
        /// Called at the end of load; any exception inside its try block is logged as a warning and
        /// not rethrown.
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

        /// <summary>
        /// Called first in _Stop, while both handlers are still attached.
        /// </summary>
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
