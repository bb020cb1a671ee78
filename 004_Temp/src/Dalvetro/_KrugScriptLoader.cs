/*
 * Rewrites the Text of an RtfText primitive whenever its Transformation_Text event fires. Load
 * resolves two bound values by Guid, wraps the handler in an EventProxy, fetches the
 * transformation by name, subscribes, and then runs the start hook. The handler passes the current
 * text, the NearestToLightPenPointValue bound value and an empty pair map to a discrete string
 * transform, then writes the result back. _Stop runs the stop hook, unsubscribes with the same
 * proxy and clears references.
 */
namespace Dalvetro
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
    /// As a MarshalByRefObject, the instance is used by reference across application domain
    /// boundaries.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        RtfText Client;
        ScriptModule Module;

        /// <summary>
        /// Kept until _Stop, because unsubscription must use the delegate of this same proxy
        /// instance to match.
        /// </summary>
        EventProxy _OnOnTransformationText_Proxy;
        RtfText _primitive; // local callable object
        Krug.GraphicEngine.Transformation Transformation_Text; // local callable object

        Krug.Tools.Binding.BoundValue _NearestToLightPenPointValue; // script variable (isReadableWrite = true)
        /// <summary>
        /// Unbound reads return the default of a new String-typed AttributeValue, and unbound
        /// writes are ignored.
        /// </summary>
        public String NearestToLightPenPointValue { get { return (_NearestToLightPenPointValue == null) ? new Krug.Tools.AttributeValue(AttributeValue.TypeCode.String).AsString : _NearestToLightPenPointValue.GetValue().AsString; } set { if (_NearestToLightPenPointValue != null) _NearestToLightPenPointValue.SetValue(new Krug.Tools.AttributeValue(value)); } }
        Krug.Tools.Binding.BoundValue _IsLightPenSet; // script variable (isReadableWrite = true)
        /// <summary>
        /// Same fallback rules for a Boolean: a default Boolean AttributeValue when unbound, and a
        /// setter that does nothing.
        /// </summary>
        public Boolean IsLightPenSet { get { return (_IsLightPenSet == null) ? new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _IsLightPenSet.GetValue().AsBoolean; } set { if (_IsLightPenSet != null) _IsLightPenSet.SetValue(new Krug.Tools.AttributeValue(value)); } }
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (RtfText)module.Client;

            // Each Guid picks one bound value; the argument engine must be an
            // ArgumentEngineWithBoundValues or the cast throws.
            _NearestToLightPenPointValue = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("55ac11de-e2ae-4bf7-bf70-84db871435e7"));
            _IsLightPenSet = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3a6a0f71-b4a9-4360-970b-a8e10fc4d1c8"));

            _OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);

            _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");

            // Subscribed only after Client and both bound values are set, so an immediate event
            // finds them ready.
            Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
            _StartUserCode();
        }

        /// <summary>
        /// Requires a prior load. It detaches with the proxy that was subscribed and then nulls the
        /// fields, so a second call throws NullReferenceException.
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
                // Created fresh and left empty on each event.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection
                _InOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                // The current text is the input, and the Guid identifies this call to the
                // algorithm.
                String _res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(
                /*$prefix_IEvent_Arg_Expression0$*/ Client.Text  /*IEvent_Arg_Expression0_suffix$*/, /*$prefix_Expression0$*/ _NearestToLightPenPointValue  /*Expression0_suffix$*/, /*$prefix_InOutValuePairCollection_Expression0$*/ _InOutValuePairCollection  /*InOutValuePairCollection_Expression0_suffix$*/, (IScriptModuleClient)Client, new Guid("9f998205-6b32-46ee-8f8c-8324f931b965"));
                // A null _res makes ToString throw; the catch logs it and Text keeps its old
                // value, as it does for any failure before this assignment.
                Client.Text = _res.ToString();
            }
            catch (Exception ex)
            {
                // Logged as a warning with event id 0 and swallowed, so the exception never
                // reaches the transformation that raised the event.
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
