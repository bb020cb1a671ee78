namespace Mivaria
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
        Rectangle Client;
        ScriptModule Module;

        EventProxy _OnOnTransformationVisibility_Proxy;
        Rectangle _primitive; // local callable object
        Ralvatix.GraphicEngine.Transformation Transformation_Visibility; // local callable object

        Ralvatix.Tools.Binding.BoundValue _IsLightPenMode; // script variable (isReadableWrite = true)
        public Boolean IsLightPenMode { get { return (_IsLightPenMode == null) ? new Ralvatix.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _IsLightPenMode.GetValue().AsBoolean; } set { if (_IsLightPenMode != null) _IsLightPenMode.SetValue(new Ralvatix.Tools.AttributeValue(value)); } }
        public void _RalvatixScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Rectangle)module.Client;

            _IsLightPenMode = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("61de951a-c8eb-468f-a6c9-a536cc73986d"));

            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);

            _primitive = (Rectangle)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy = null;

            _primitive = null;
            Transformation_Visibility = null;
        }

        void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();
                _InOutValuePairCollection.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)0 }, new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0 }));
                _InOutValuePairCollection.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object) { AsObject = (Int32)1 }, new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1 }));
                VisibilityX _res = Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(
                /*$prefix_IEvent_Arg_Expression0$*/ ((Primitive)Client).Visibility /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _IsLightPenMode  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("de93381d-ab57-4e5a-a0a5-fa6eb7391d6e"));
                ((Primitive)Client).Visibility = _res;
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
