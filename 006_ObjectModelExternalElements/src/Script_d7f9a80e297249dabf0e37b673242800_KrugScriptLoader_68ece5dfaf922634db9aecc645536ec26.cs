/*
 * Drives a rich-text primitive from two bound script values. Loading takes the module's client as
 * an RtfText, resolves both bound values by fixed GUIDs, looks up named event sources, and
 * subscribes handlers to the OnTransformation events of two Transformation objects. When the text
 * transformation fires, the current text and the numeric bound value pass through a string
 * algorithm, and the result replaces the client's text. The visibility transformation does the
 * same with the boolean value and the client's visibility. _KrugScriptLoad must run before any
 * event can arrive, and _Stop undoes its subscriptions and clears the references.
 */
using System;
using System.Linq;
using System.Diagnostics;

using Krug;
using Krug.Tools;
using Krug.Tools.Primitives;
using Krug.Tools.Diagnostics;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Connections;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.LogicalLinks;
using Krug.Tools.Scripting.EventsBasedScripting;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Accessory;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Renders.Basic;
using Krug.GraphicEngine.ImageInfrastructure;
using Krug.GraphicEngine.Algorithms;

namespace Krug99d4f538ebba49d38cfd20add8a85084
{
    /// <summary>
    /// Because the class derives from MarshalByRefObject, callers in another application domain
    /// reach it through a proxy rather than a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        #region Script Variables
        private Krug.GraphicEngine.Primitives.RtfText Client;
        private ScriptModule Module;

        /// <summary>
        /// _Stop builds its removal delegates from these same proxy instances, so the fields must
        /// stay set until unsubscribing is done.
        /// </summary>
        private EventProxy _OnOnTransformationText_Proxy;
        private EventProxy _OnOnTransformationVisibility_Proxy;

        // Behaviors Variables
        private Krug.GraphicEngine.Primitives.RtfText _primitive; 
        private Krug.GraphicEngine.Transformation Transformation_Text; 
        private Krug.GraphicEngine.Transformation Transformation_Visibility; 

        
        private Krug.Tools.Binding.BoundValue _Number5;
        private Krug.Tools.Binding.BoundValue _Value;

        #region Script Attributes

		public Single Number5
		{
			// Before loading, or when no bound value was found for the GUID, the getter returns
			// the AsSingle of a fresh Single-typed AttributeValue instead of throwing.
			get { return _Number5 != null ? _Number5.GetValue().AsSingle : new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle; }
			// While unbound, writes are dropped silently, so setting this before _KrugScriptLoad
			// has no effect.
			set { if (_Number5 != null) _Number5.SetValue(new AttributeValue(value)); }
		}
		public Boolean Value
		{
			get { return _Value != null ? _Value.GetValue().AsBoolean : new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; }
			set { if (_Value != null) _Value.SetValue(new AttributeValue(value)); }
		}
        

        #endregion //Script Attributes

        #endregion //Script Variables
 
        #region Конструкторы и деструктор

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;

            Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;

            // The cast requires the module's argument engine to be an
            // ArgumentEngineWithBoundValues. Any other engine throws InvalidCastException here,
            // and loading stops before any event is subscribed.
            _Number5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));

            this._OnOnTransformationText_Proxy = new EventProxy(this.OnOnTransformationText);
            this._OnOnTransformationVisibility_Proxy = new EventProxy(this.OnOnTransformationVisibility);

            // Instances are looked up by name on the client. A null result passes the cast, but a
            // null transformation then fails with NullReferenceException at the subscriptions
            // below.
            this._primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
            this.Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
            this.Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

            // The handler is subscribed through the proxy's OnEvent, so _Stop can remove it with
            // an equal delegate built from the same proxy.
            this.Transformation_Text.OnTransformation += new EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation += new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

            // User start code runs only after every subscription is in place.
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            // A new EventHandler over the same proxy method compares equal to the one added at
            // load, so this removal works. It must happen before the proxy fields are nulled
            // below.
            this.Transformation_Text.OnTransformation -= new EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
            this.Transformation_Visibility.OnTransformation -= new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
            this._OnOnTransformationText_Proxy = null;
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive
 = null;
            this.Transformation_Text
 = null;
            this.Transformation_Visibility
 = null;
        }
        #endregion //Конструкторы и деструктор

        #region Обработчики
        private void OnOnTransformationText(object sender, EventArgs e)
        {
            try
            {
                // The text transformation passes an empty pair collection. Only the visibility
                // handler fills one.
                InOutValuePairCollection InOutValuePairs = new InOutValuePairCollection();
                // The current text and the bound number go in together with the client and a fixed
                // GUID. The returned string becomes the new text.
                string Return_String = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Number5, InOutValuePairs, Client, new Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
                Client.Text = Return_String.ToString();
            }
            catch (Exception any_Exception)
            {
                // If the algorithm throws, the assignment is skipped, so the text is left as it
                // was. The failure is logged as a warning, and later events are still handled.
                Log.System.TraceData(TraceEventType.Warning, 0, any_Exception);
            }
        }

        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {
                // Two pairs are added in order: first an Object-typed series of 0 with Int32 index
                // 0, then series 1 with index 1.
                InOutValuePairCollection InOutValuePairs = new InOutValuePairCollection();
                AttributeValue _InOutValuePairSeries = new AttributeValue(AttributeValue.TypeCode.Object); 
                _InOutValuePairSeries.AsObject = 0; 
                AttributeValue _InOutValuePairIndex = new AttributeValue(AttributeValue.TypeCode.Int32);
                _InOutValuePairIndex.AsInt32 = 0;
                InOutValuePairs.Add(new InOutValuePair(_InOutValuePairSeries, _InOutValuePairIndex));
                AttributeValue _InOutValuePairSeries1 = new AttributeValue(AttributeValue.TypeCode.Object); 
                _InOutValuePairSeries1.AsObject = 1; 
                AttributeValue _InOutValuePairIndex1 = new AttributeValue(AttributeValue.TypeCode.Int32);
                _InOutValuePairIndex1.AsInt32 = 1;
                InOutValuePairs.Add(new InOutValuePair(_InOutValuePairSeries1, _InOutValuePairIndex1));
                // Client.Visibility is replaced only when this call returns. If it throws, the
                // catch leaves visibility unchanged.
                VisibilityX Return_VisibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, InOutValuePairs, Client, new Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
                Client.Visibility = Return_VisibilityX;
            }
            catch (Exception any_Exception)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, any_Exception);
            }
        }
        /// <summary>
        /// The try block is empty. Any exception thrown in it would be logged as a warning rather
        /// than abort _KrugScriptLoad.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception any_Exception)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, any_Exception);
            }
        }
        /// <summary>
        /// This runs first in _Stop, while events are still subscribed and all references are still
        /// set.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception any_Exception)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, any_Exception);
            }
        }
        #endregion //Обработчики
    }
}
