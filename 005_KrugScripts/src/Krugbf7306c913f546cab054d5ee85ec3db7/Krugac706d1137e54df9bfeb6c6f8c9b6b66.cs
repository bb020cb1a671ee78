/*
 * Drives the Visibility of an RtfText client from one bound Boolean argument, Alarm_32Inh.
 * _KrugScriptLoad resolves the bound value, attaches a proxy-wrapped handler to
 * Transformation_Visibility and then calls the start hook; _Stop calls the stop hook, detaches
 * through the same proxy and nulls the references. Each transformation hands the current
 * Visibility, the bound value and a two-pair in/out table to AlgorithmBasicTransformVisibilityX
 * and stores the returned VisibilityX. A failure inside the handler is logged as a warning and
 * does not reach the event source.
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
namespace Krugbf7306c913f546cab054d5ee85ec3db7
{

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;
        private ScriptModule Module;
        private EventProxy _OnOnTransformationVisibility_Proxy = null;
        private RtfText _primitive = null;
        private Transformation Transformation_Visibility = null;
        /// <summary>
        /// Left null when the Guid yields no bound value; Alarm_32Inh then reads a default and
        /// ignores assignments.
        /// </summary>
        private BoundValue _Alarm_32Inh;
        public Boolean Alarm_32Inh 
        { 
            get
            {
                // Without a binding, the getter returns AsBoolean of a freshly created Boolean
                // AttributeValue.
                if (_Alarm_32Inh == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Alarm_32Inh.GetValue().AsBoolean;
            }
            set
            {
                if (_Alarm_32Inh != null) _Alarm_32Inh.SetValue(new AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (RtfText)module.Client;
            // The cast throws InvalidCastException unless the argument engine is an
            // ArgumentEngineWithBoundValues.
            _Alarm_32Inh = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("85ee4b8c-f2dc-42ce-9669-7ba8bd38a8e1"));
            _OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
            _primitive =(RtfText)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility =(Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // The proxy is kept in a field so _Stop can detach the same delegate.
            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
            _StartUserCode();
        }
        
        public void _Stop()
        {
            _StopUserCode();
            // Must precede nulling the proxy, since -= reads its OnEvent; a _Stop without a
            // completed load meets a null transformation field.
            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
         }
        
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // Two pairs are added in order: true maps to output 0, false maps to output 1.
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
                // Visibility is accessed through a Primitive cast; the returned VisibilityX
                // overwrites it.
                VisibilityX ValueOut = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility, _Alarm_32Inh, InOutCollection,Client, new Guid("b1dc2179-c13b-4408-82ba-2350a1cbddfd"));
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
