/*
 * Replaces an RtfText primitive's Text whenever its Transformation_Text event fires.
 * _KrugScriptLoad resolves two bound script variables by Guid, wraps the handler in an EventProxy,
 * obtains the transformation by name and subscribes, and finally runs the start hook. On each
 * event the handler runs the current text, the NearestToLightPenPointValue binding and an empty
 * pair map through a discrete string transform, then writes back the result. _Stop runs the stop
 * hook, unsubscribes through the same proxy and nulls the references.
 */
namespace Melbetro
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
        RtfText Client;
        ScriptModule Module;

        /// <summary>
        /// Must persist until _Stop, because only a delegate from this same proxy instance removes
        /// the subscription.
        /// </summary>
        EventProxy _OnOnTransformationText_Proxy;
        RtfText _primitive; // local callable object
        Krug.GraphicEngine.Transformation Transformation_Text; // local callable object

        Krug.Tools.Binding.BoundValue _NearestToLightPenPointValue; // script variable (isReadableWrite = true)
        /// <summary>
        /// When no binding was resolved, reads return a default String-typed AttributeValue and
        /// writes have no effect.
        /// </summary>
        public String NearestToLightPenPointValue { get { return (_NearestToLightPenPointValue == null) ? new Krug.Tools.AttributeValue(AttributeValue.TypeCode.String).AsString : _NearestToLightPenPointValue.GetValue().AsString; } set { if (_NearestToLightPenPointValue != null) _NearestToLightPenPointValue.SetValue(new Krug.Tools.AttributeValue(value)); } }
        Krug.Tools.Binding.BoundValue _IsLightPenSet; // script variable (isReadableWrite = true)
        /// <summary>
        /// Same fallback for the Boolean binding: a default value on read and a no-op on write when
        /// unbound.
        /// </summary>
        public Boolean IsLightPenSet { get { return (_IsLightPenSet == null) ? new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _IsLightPenSet.GetValue().AsBoolean; } set { if (_IsLightPenSet != null) _IsLightPenSet.SetValue(new Krug.Tools.AttributeValue(value)); } }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (RtfText)module.Client;

            // The argument engine must be an ArgumentEngineWithBoundValues or the cast throws;
            // each Guid names one binding.
            _NearestToLightPenPointValue = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a818a7c0-0367-4ce9-a2c0-bfdaa404b9d5"));
            _IsLightPenSet = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9978a2da-58e8-459f-9a1e-0d0c00cea462"));

            _OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);

            _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");

            // Hooked up last before the start hook, so the handler never runs with unset fields.
            Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
            _StartUserCode();
        }

        /// <summary>
        /// Works only after a load and only once: it detaches, then nulls Transformation_Text, so
        /// calling it again throws NullReferenceException.
        /// </summary>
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
                // A new, empty map is built for each event.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                // The Guid identifies this call to the algorithm; the binding object is passed,
                // not a snapshot of its value.
                String _res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(
                /*$prefix_IEvent_Arg_Expression0$*/ Client.Text  /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _NearestToLightPenPointValue  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("3a217c7f-48fc-48dd-9a01-6acf743b3406"));
                // If the transform throws, or _res is null and ToString throws, control goes to
                // the catch and Text keeps its previous value.
                Client.Text = _res.ToString();
            }
            catch (Exception ex)
            {
                // Swallowed after logging a warning with event id 0, so the event source is not
                // interrupted.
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
