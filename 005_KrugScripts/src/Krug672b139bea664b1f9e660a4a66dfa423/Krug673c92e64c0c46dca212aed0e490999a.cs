/*
 * Ties the Visibility of an RtfText client to one bound Boolean argument, StopOpros. Loading
 * resolves the bound value, subscribes a proxy-wrapped handler to the module's
 * Transformation_Visibility event and then runs the start hook; stopping runs the stop hook,
 * unsubscribes through the same proxy and clears the references. On each transformation the
 * handler passes the client's current Visibility, the bound value and a two-entry in/out table to
 * AlgorithmBasicTransformVisibilityX and assigns the returned VisibilityX back. Exceptions are
 * logged as warnings rather than propagated.
 */
using Krug.Tools;
using System;
using System.Diagnostics;
using Krug.Tools.Binding;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Arguments;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Reactions;
namespace Krug672b139bea664b1f9e660a4a66dfa423
{

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;
        private ScriptModule Module;
        private EventProxy _OnOnTransformationVisibility_Proxy = null;
        private RtfText _primitive = null;
        private Transformation Transformation_Visibility = null;
        /// <summary>
        /// Null when the Guid resolves to no bound value; the property then reads a default Boolean
        /// and drops writes.
        /// </summary>
        private BoundValue _StopOpros;
        public Boolean StopOpros 
        { 
            get
            {
                // Unbound reads return AsBoolean of a new Boolean AttributeValue.
                if (_StopOpros == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _StopOpros.GetValue().AsBoolean;
            }
            set
            {
                if (_StopOpros != null) _StopOpros.SetValue(new AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (RtfText)module.Client;
            // The cast throws InvalidCastException unless the argument engine is an
            // ArgumentEngineWithBoundValues.
            _StopOpros = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("24a6194b-3484-4a89-aa6f-6f809be0f2f4"));
            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
            _primitive =(RtfText)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility =(Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // The proxy stays in a field so the matching -= in _Stop removes this exact handler.
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        
        public void _Stop()
        {
            _StopUserCode();
            // Has to run before the proxy is nulled, because -= reads its OnEvent.
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
         }
        
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // Pairs are added in this order: input true with output 0, then input false with
                // output 1.
                InOutValuePairCollection InOutCollection = new InOutValuePairCollection();
                AttributeValue In_1 = new AttributeValue(AttributeValue.TypeCode.Object);
                In_1.AsObject = true;
                AttributeValue Out_1 =new AttributeValue(AttributeValue.TypeCode.Int32);
                Out_1.AsInt32 = 0;
                InOutCollection.Add(new InOutValuePair(In_1,Out_1));
                AttributeValue In_2 = new AttributeValue(AttributeValue.TypeCode.Object);
                In_2.AsObject = false;
                AttributeValue Out_2 =new AttributeValue(AttributeValue.TypeCode.Int32);
                Out_2.AsInt32 = 1;
                InOutCollection.Add(new InOutValuePair(In_2,Out_2));
                // Visibility is reached through a Primitive cast; the bound value object, the
                // table and the client go in, and the result replaces the previous Visibility.
                VisibilityX ValueOut = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility, _StopOpros, InOutCollection,Client, new Guid("9510cb32-5c6e-4192-8c8a-d19fdc5ff0f4"));
                ((Primitive)Client).Visibility = ValueOut;
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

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

    }
    
}
