namespace Melbetro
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
        RtfText Client;
        ScriptModule Module;

        EventProxy _OnOnTransformationText_Proxy;
        RtfText _primitive; // local callable object
        Ralvatix.GraphicEngine.Transformation Transformation_Text; // local callable object

        Ralvatix.Tools.Binding.BoundValue _NearestToLightPenPointValue; // script variable (isReadableWrite = true)
        public String NearestToLightPenPointValue { get { return (_NearestToLightPenPointValue == null) ? new Ralvatix.Tools.AttributeValue(AttributeValue.TypeCode.String).AsString : _NearestToLightPenPointValue.GetValue().AsString; } set { if (_NearestToLightPenPointValue != null) _NearestToLightPenPointValue.SetValue(new Ralvatix.Tools.AttributeValue(value)); } }
        Ralvatix.Tools.Binding.BoundValue _IsLightPenSet; // script variable (isReadableWrite = true)
        public Boolean IsLightPenSet { get { return (_IsLightPenSet == null) ? new Ralvatix.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _IsLightPenSet.GetValue().AsBoolean; } set { if (_IsLightPenSet != null) _IsLightPenSet.SetValue(new Ralvatix.Tools.AttributeValue(value)); } }
        public void _RalvatixScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (RtfText)module.Client;

            _NearestToLightPenPointValue = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a818a7c0-0367-4ce9-a2c0-bfdaa404b9d5"));
            _IsLightPenSet = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9978a2da-58e8-459f-9a1e-0d0c00cea462"));

            _OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);

            _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Text = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");

            Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
            _OnOnTransformationText_Proxy = null;

            _primitive = null;
            Transformation_Text = null;
        }

        void OnOnTransformationText(object sender, EventArgs e)
        {
            try
            {
                Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();
                String _res = Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(
                /*$prefix_IEvent_Arg_Expression0$*/ Client.Text  /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _NearestToLightPenPointValue  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("3a217c7f-48fc-48dd-9a01-6acf743b3406"));
                Client.Text = _res.ToString();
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
