/*
 * Connects a VolumeRectangle client to one bound Boolean argument, Alarm_32Inh, and to two event
 * sources of its module. Loading resolves the bound value, wraps each handler in an EventProxy and
 * subscribes them to ReactionStart and OnTransformation; stopping unsubscribes through those same
 * proxies and clears the references. A reaction flips the bound Boolean, while a transformation
 * passes the current IsInversion, the bound value and a two-entry in/out table to
 * AlgorithmBasicTransformBool and writes the result back to IsInversion. Both handlers log
 * exceptions as warnings instead of letting them reach the event source.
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
namespace Krug2b791006bea44953930da02a1e39c448
{

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private VolumeRectangle Client;
        private ScriptModule Module;
        private EventProxy _OnReactione42e39569bde4f65bc7f020cfb086455_Proxy = null;
        private EventProxy _OnOnTransformationIsInversion_Proxy = null;
        private VolumeRectangle _primitive = null;
        private Reaction Reactione42e39569bde4f65bc7f020cfb086455 = null;
        private Transformation Transformation_IsInversion = null;
        /// <summary>
        /// Null when the argument engine gives back no bound value; the property then reads a
        /// default and ignores writes.
        /// </summary>
        private BoundValue _Alarm_32Inh;
        public Boolean Alarm_32Inh 
        { 
            get
            {
                // When unbound, the getter returns AsBoolean of a freshly created Boolean
                // AttributeValue instead of throwing.
                if (_Alarm_32Inh == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Alarm_32Inh.GetValue().AsBoolean;
            }
            set
            {
                // Assignments to an unbound property are dropped without error.
                if (_Alarm_32Inh != null) _Alarm_32Inh.SetValue(new AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (VolumeRectangle)module.Client;
            // The cast throws InvalidCastException unless the module's argument engine is an
            // ArgumentEngineWithBoundValues.
            _Alarm_32Inh = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4e32903a-df3d-43cb-8fee-0707b8a2d976"));
            // Proxies are created before subscribing and kept in fields so that _Stop can remove
            // the very same OnEvent delegates.
            _OnReactione42e39569bde4f65bc7f020cfb086455_Proxy = new EventProxy(OnReactione42e39569bde4f65bc7f020cfb086455);
            _OnOnTransformationIsInversion_Proxy = new EventProxy(OnOnTransformationIsInversion);
            _primitive =(VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
            Reactione42e39569bde4f65bc7f020cfb086455 =(Reaction)Module.Client.GetEventSourceInstance("Reactione42e39569bde4f65bc7f020cfb086455");
            Transformation_IsInversion =(Transformation)Module.Client.GetEventSourceInstance("Transformation_IsInversion");
            Reactione42e39569bde4f65bc7f020cfb086455.ReactionStart += _OnReactione42e39569bde4f65bc7f020cfb086455_Proxy.OnEvent;
            Transformation_IsInversion.OnTransformation += _OnOnTransformationIsInversion_Proxy.OnEvent;
            // User start code runs last, once both subscriptions are in place.
            _StartUserCode();
        }
        
        public void _Stop()
        {
            _StopUserCode();
            // Unsubscribing has to come before the proxies are nulled, because each -= reads the
            // proxy's OnEvent; _Stop also requires a completed load, since the reaction field is
            // otherwise null.
            Reactione42e39569bde4f65bc7f020cfb086455.ReactionStart -= _OnReactione42e39569bde4f65bc7f020cfb086455_Proxy.OnEvent;
            Transformation_IsInversion.OnTransformation -= _OnOnTransformationIsInversion_Proxy.OnEvent;
            _OnReactione42e39569bde4f65bc7f020cfb086455_Proxy = null;
            _OnOnTransformationIsInversion_Proxy = null;
            _primitive = null;
            Reactione42e39569bde4f65bc7f020cfb086455 = null;
            Transformation_IsInversion = null;
         }
        
        private void OnReactione42e39569bde4f65bc7f020cfb086455(object sender, EventArgs e)
        {
            try
            {
                AttributeValue toggled = new AttributeValue(AttributeValue.TypeCode.Boolean);
                // Reads through the property and writes back its negation, so a bound true becomes
                // false and a bound false becomes true; when unbound the write is discarded and
                // nothing changes.
                toggled.AsBoolean = !this.Alarm_32Inh;
                this.Alarm_32Inh = toggled.AsBoolean;
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        private void OnOnTransformationIsInversion(object sender, EventArgs e)
        {
            try
            {
                // The table holds two pairs in this order: input true with output 0, then input
                // false with output 1.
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
                // Receives the current IsInversion, the bound value object itself rather than its
                // Boolean, the table and the client; the returned bool replaces IsInversion.
                bool ValueOut = AlgorithmBasicTransformBool.FunctionExpression(Client.IsInversion, _Alarm_32Inh, InOutCollection,Client, new Guid("797f64ba-a31a-49ec-98e1-ee5a30db18f9"));
                Client.IsInversion = ValueOut;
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
