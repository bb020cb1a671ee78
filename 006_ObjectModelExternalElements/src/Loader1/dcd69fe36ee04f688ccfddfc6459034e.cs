/*
 * Attaches script behaviour to a rich-text primitive. On load it takes the module's client as an
 * RtfText, looks up two bound arguments by fixed ids and subscribes handlers to the
 * OnTransformation events of two named Transformation sources. One handler rebuilds the client's
 * Text from the number argument, and the other rebuilds its Visibility from the boolean argument.
 * Load must run before stop, because stop detaches through fields that load sets. Failures in the
 * handlers and the user hooks are logged as warnings rather than rethrown.
 */
namespace Krugc233c200cd044d298e038597231c0b26 {
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.Primitives;
    using Krug.Tools;
    using Krug.Tools.Binding;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Deriving from MarshalByRefObject lets the host call an instance by reference across
    /// application domain boundaries.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        
        private RtfText Client;
        
        private ScriptModule Module;
        
        /// <summary>
        /// Kept in a field so _Stop can unsubscribe. Delegate removal matches on target and method,
        /// so it must use this same proxy instance.
        /// </summary>
        private EventProxy _OnOnTransformationText_Proxy;
        
        private EventProxy _OnOnTransformationVisibility_Proxy;
        
        private RtfText _primitive;
        
        private Transformation Transformation_Text;
        
        private Transformation Transformation_Visibility;
        
        private BoundValue _Number6;

        private BoundValue _Value;
        
        public float Number6
        {
            get
            {
                // Until _KrugScriptLoad binds _Number6, the getter returns the default of a fresh
                // Single-typed AttributeValue instead of throwing, and the setter drops writes.
                if ((this._Number6 == null)) {
                        return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle;
                }
                return this._Number6.GetValue().AsSingle;
            }
            set
            {
                if ((this._Number6 != null)) {
                    this._Number6.SetValue(new AttributeValue(value));
                }
            }
        }
        
        public bool Value
        {
            get
            {
                if ((this._Value == null)) {
                        return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                return this._Value.GetValue().AsBoolean;
            }
            set
            {
                if ((this._Value != null)) {
                    this._Value.SetValue(new AttributeValue(value));
                }
            }
        }
        
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            // Throws InvalidCastException if the client is not an RtfText, before anything is
            // bound or subscribed.
            this.Client = ((RtfText)(module.Client));
            
            // The argument engine must be an ArgumentEngineWithBoundValues. Both bindings are
            // fetched before any subscription, so the handlers never run with them unset.
            this._Number6 = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
            this._Value = ((ArgumentEngineWithBoundValues)(this.Module.ArgumentEngine)).GetBoundValue(new System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));
            this._OnOnTransformationText_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationText));
            this._OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(this.OnOnTransformationVisibility));
            this._primitive = ((RtfText)(Module.Client.GetEventSourceInstance("_primitive")));
            this.Transformation_Text = ((Transformation)(Module.Client.GetEventSourceInstance("Transformation_Text")));
            this.Transformation_Visibility = ((Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility")));
            this.Transformation_Text.OnTransformation += new System.EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation += new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            
            this._StartUserCode();
        }
        
        /// <summary>
        /// Precondition: _KrugScriptLoad has run. Otherwise the transformation fields are null and
        /// unsubscribing throws NullReferenceException.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            // This has to come before the proxies are nulled. The new delegate equals the
            // subscribed one only because it is built from the same proxy's OnEvent.
            this.Transformation_Text.OnTransformation -= new System.EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation -= new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            this._OnOnTransformationText_Proxy = null;
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_Text = null;
            this.Transformation_Visibility = null;
        }
        
        /// <summary>
        /// Passes the current text, the number binding, an empty pair collection, the client and a
        /// fixed id to FunctionExpressionDiscret. The returned string becomes the new Text.
        /// </summary>
        private void OnOnTransformationText(object sender, System.EventArgs e) {
            try {
                InOutValuePairCollection inOutValuePairCollection = new InOutValuePairCollection();
                String processString = AlgorithmBasicTransformString.FunctionExpressionDiscret(this.Client.Text, this._Number6, inOutValuePairCollection, this.Client, new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
                this.Client.Text = processString.ToString();
            }
            catch (System.Exception ex) {
                // The failure is swallowed, so the raising transformation never sees it and the
                // client keeps its previous text.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        private void OnOnTransformationVisibility(object sender, System.EventArgs e) {
            try {
                InOutValuePairCollection inOutValuePairCollection = new InOutValuePairCollection();
                // Two pairs are built: an Object-typed 0 with an Int32 0, then an Object-typed 1
                // with an Int32 1.
                AttributeValue item = new AttributeValue(AttributeValue.TypeCode.Object);
                item.AsObject = 0;
                AttributeValue item_1 = new AttributeValue(AttributeValue.TypeCode.Int32);
                item_1.AsInt32 = 0;
                inOutValuePairCollection.Add(new InOutValuePair(item, item_1));
                AttributeValue item_2 = new AttributeValue(AttributeValue.TypeCode.Object);
                item_2.AsObject = 1;
                AttributeValue item_3 = new AttributeValue(AttributeValue.TypeCode.Int32);
                item_3.AsInt32 = 1;
                inOutValuePairCollection.Add(new InOutValuePair(item_2, item_3));
                VisibilityX visibility = AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, this._Value, inOutValuePairCollection, this.Client, new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
                this.Client.Visibility = visibility;
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        
        /// <summary>
        /// Empty user hook run last in _KrugScriptLoad. Its exceptions are only logged, so code
        /// added here cannot undo the subscriptions made before it.
        /// </summary>
        private void _StartUserCode() {
            try {
            } 
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        } 
        
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ex) {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
