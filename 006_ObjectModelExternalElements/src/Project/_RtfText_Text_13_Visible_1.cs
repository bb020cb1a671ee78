/*
 * Ties a rich-text primitive to two transformation events, so that its text and visibility follow
 * two bound values supplied by the script module. _KrugScriptLoad stores the module, resolves the
 * bound values by Guid, looks up the transformation sources by name and subscribes to them through
 * EventProxy wrappers; _Stop undoes this in reverse. Each handler recomputes one property of the
 * client from its current value and a bound value, writes it back, and logs any exception as a
 * warning instead of letting it escape. Load must run before _Stop, because both dereference
 * fields that only load sets.
 */
using System;
using System.Windows.Forms;

namespace Krugc09ba32a57eb4a6ea08bcd7106bf1af2
{
    /// <summary>
    /// Deriving from MarshalByRefObject means callers in another application domain reach this
    /// instance through a proxy rather than a copy.
    /// </summary>
    public sealed class _KrugScriptLoader:MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        Krug.GraphicEngine.Primitives.RtfText Client;
        Krug.Tools.Scripting.ScriptModule Module;

        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;

        Krug.GraphicEngine.Primitives.RtfText _primitive;
        Krug.GraphicEngine.Transformation Transformation_Text;
        Krug.GraphicEngine.Transformation Transformation_Visibility;

        Krug.Tools.Binding.BoundValue _Number8;
        /// <summary>
        /// Reads go through the bound value when one was resolved; otherwise they return the
        /// default of a fresh single-typed AttributeValue. Writes while unbound are silently
        /// dropped.
        /// </summary>
        public float Number8
        {
            get
            {
                if(_Number8 == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.SingleTypeCode).AsSingle;
                else
                    return _Number8.GetValue().AsSingle;
            }
            set
            {
                if(_Number8 != null)
                    _Number8.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        Krug.Tools.Binding.BoundValue _Value;
        /// <summary>
        /// Follows the same rule as Number8: unbound reads give the default of a bool-typed
        /// AttributeValue, and unbound writes are ignored.
        /// </summary>
        public bool Value
        {
            get
            {
                if(_Value == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.BoolTypeCode).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                if(_Value != null)
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) 
        {
            Module = module;
            
            // The cast throws InvalidCastException if the module client is not an RtfText; Client
            // is the object both handlers read and write.
            Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
            
            // The argument engine must be an ArgumentEngineWithBoundValues, or this cast throws;
            // if a lookup yields null, the matching property falls back to its default path.
            _Number8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));
            
          
            // The proxies are kept in fields so that _Stop can remove exactly the OnEvent
            // delegates that were added here.
            _OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationText);
            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationVisibility);
                  
            
            // Event sources are fetched by name; if either transformation comes back null, the
            // subscriptions below throw NullReferenceException.
            _primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
            Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
              
            
                  
            Transformation_Text.OnTransformation += this._OnOnTransformationText_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation += this._OnOnTransformationVisibility_Proxy.OnEvent;

                  
            // User code starts only after every subscription is in place.
            _StartUserCode();
        }

        public void _Stop()
        {
            // Order matters: user code stops first, then the handlers detach while the proxy
            // fields still hold their instances; nulling the proxies before the -= lines would
            // throw.
            _StopUserCode();
            
            Transformation_Text.OnTransformation -= this._OnOnTransformationText_Proxy.OnEvent;
            Transformation_Visibility.OnTransformation -= this._OnOnTransformationVisibility_Proxy.OnEvent;

            
            _OnOnTransformationText_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
                             
            _primitive = null;
            Transformation_Text = null;
            Transformation_Visibility = null;
            
        }

        private void OnOnTransformationText(object sender, EventArgs e)
        {
        try
        {
            Krug.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
            // Passes the current text, the bound Number8 object itself, an empty pair table, the
            // client and a fixed Guid to the discrete string transformation; its result replaces
            // the text.
            string res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Number8, inOutValuePairCollection, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
          

            Client.Text = res.ToString();


        }
            catch(System.Exception excp)
        {
                // Failures are traced as warnings with event id 0 and swallowed, so the event
                // source sees no exception; a failure before the assignment leaves the text as it
                // was.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, (object)excp);
        }
        }

        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
        try
        {
                // The table gets two pairs: input object 0 maps to int 0, and input object 1 maps
                // to int 1.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

            {
            Krug.Tools.AttributeValue inValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.ObjectTypeCode); inValue.AsObject = 0;
            Krug.Tools.AttributeValue outValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.IntTypeCode); outValue.AsInt32 = 0;
            inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValue, outValue));
            }

            {
            Krug.Tools.AttributeValue inValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.ObjectTypeCode); inValue.AsObject = 1;
            Krug.Tools.AttributeValue outValue = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.IntTypeCode); outValue.AsInt32 = 1;
            inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValue, outValue));
            }

            // The current visibility, the bound Value and the two-pair table go to the visibility
            // transformation, whose result is assigned back to the client.
            Krug.GraphicEngine.VisibilityX res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, inOutValuePairCollection, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
          

            Client.Visibility = res;


        }
            catch(System.Exception excp)
        {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, (object)excp);
        }
        }

        /// <summary>
        /// Called as the last step of load; exceptions from code in its try block are traced as
        /// warnings, so they don't abort loading.
        /// </summary>
        private void _StartUserCode()
        {
        try
        {
        }
        catch (System.Exception e)
        {
            Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, (object)e);
        }
        }

        /// <summary>
        /// Called as the first step of _Stop, before any handler is detached; its exceptions are
        /// likewise only traced, so detaching still proceeds.
        /// </summary>
        private void _StopUserCode()
        {
        try
        {
        }
        catch (System.Exception e)
        {
            Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, (object)e);
        }
        }
    }
}
