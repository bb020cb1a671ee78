namespace Brivetro
{
    using Ralvatix.GraphicEngine;
    using Ralvatix.GraphicEngine.Primitives;
    using Ralvatix.Tools;
    using Ralvatix.Tools.Logging;
    using Ralvatix.Tools.Scripting;
    using Ralvatix.Tools.Scripting.Arguments;
    using Ralvatix.Tools.Scripting.EventsBasedScripting;
    using System;
    using System.Diagnostics;

    public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
    {
        Polygon Client;
        ScriptModule Module;

        EventProxy _OnOnTransformationFillBrush_Proxy;
        EventProxy _OnOnTransformationLineColor_Proxy;
        Polygon _primitive; // local callable object
        Ralvatix.GraphicEngine.Transformation Transformation_FillBrush; // local callable object
        Ralvatix.GraphicEngine.Transformation Transformation_LineColor; // local callable object

        Ralvatix.Tools.Binding.BoundValue _IsLightPenMode; // script variable (isReadableWrite = true)
        public Boolean IsLightPenMode { get { return (_IsLightPenMode == null) ? new Ralvatix.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _IsLightPenMode.GetValue().AsBoolean; } set { if (_IsLightPenMode != null) _IsLightPenMode.SetValue(new Ralvatix.Tools.AttributeValue(value)); } }

        public void _RalvatixScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Polygon)module.Client;

            _IsLightPenMode = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d07be4c6-4bf7-4413-9714-e330b142038f"));

            _OnOnTransformationFillBrush_Proxy = new EventProxy(OnOnTransformationFillBrush);
            _OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);

            _primitive = (Polygon)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_FillBrush = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
            Transformation_LineColor = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");

            Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
            Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
            _StartUserCode();
        }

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

        void OnOnTransformationFillBrush(object sender, EventArgs e)
        {
            try
            {
                Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();
                _InOutValuePairCollection.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)0 }, new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0 }));
                _InOutValuePairCollection.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)1 }, new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1 }));
                Ralvatix.Tools.Colors.BrushX _res = Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(
                /*$prefix_IEvent_Arg_Expression0$*/ ((ClosedFigure)Client).FillBrush /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _IsLightPenMode  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("8c51c690-4a37-4b89-9f3f-7dd677da5b02"));
                ((ClosedFigure)Client).FillBrush = _res;
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        void OnOnTransformationLineColor(object sender, EventArgs e)
        {
            try
            {
                Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();
                _InOutValuePairCollection.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)0 }, new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0 }));
                _InOutValuePairCollection.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)1 }, new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1 }));
                System.Drawing.Color _res = Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(
                /*$prefix_IEvent_Arg_Expression0$*/ ((Figure)Client).LineColor /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _IsLightPenMode  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("ad4f9ebd-3bd2-46ae-a0ac-eded499e06dc"));
                ((Figure)Client).LineColor = _res;
            }
            catch (Exception ex)
            {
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
