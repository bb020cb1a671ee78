/*
 * Rewrites the text of an RtfText host each time a named transformation fires. Loading caches the
 * module and client, resolves one bound double argument by a fixed Guid, and subscribes a proxy to
 * OnTransformation of the client's "Transformation_Text" event source. The handler passes the
 * current text, the bound value, an empty InOutValuePairCollection, the client and a fixed Guid to
 * AlgorithmBasicTransformString.FunctionExpressionDiscret. It then writes the returned string back
 * as the new text. _Stop removes the subscription using the proxy kept from load.
 */
namespace Bravelio
{
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.Primitives;
    using Krug.Model.WebContract;
    using Krug.Tools;
    using Krug.Tools.Binding;
    using Krug.Tools.Data;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.ScriptElements;
    using System;
    using System.Diagnostics;
    
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;                                 
        private ScriptModule Module;                            
        private EventProxy _OnOnTransformationText_Proxy;                
        private RtfText _primitive;                       
        private Krug.GraphicEngine.Transformation Transformation_Text;                  
        private BoundValue _NearestToLightPenPointValue;   
        
        /// <summary>
        /// Until the bound value is resolved, reads return AsDouble of a new Double-typed
        /// AttributeValue, and writes are silently ignored.
        /// </summary>
        public double NearestToLightPenPointValue
        {
            get
            {
                if (_NearestToLightPenPointValue == null) return new AttributeValue(AttributeValue.TypeCode.Double).AsDouble;
                return _NearestToLightPenPointValue.GetValue().AsDouble;
            }
            set
            {
                if (_NearestToLightPenPointValue != null)_NearestToLightPenPointValue.SetValue(new AttributeValue(value));
            }
        }
        
        public void _KrugScriptLoad(ScriptModule module)
        {
            try
            {
                this.Module = module;
                this.Client = (RtfText)module.Client;
                // A failed cast or lookup here is caught below, so loading stops before the
                // transformation event is subscribed.
                _NearestToLightPenPointValue = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2f1d00ac-105f-4d3b-9935-80f89bfc2f42"));
                _OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
                _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
                Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
                // Subscribed last. The proxy stored above is the one _Stop has to remove, because
                // a different proxy instance would not match this delegate.
                Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
            }
            catch (Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
                return;
            }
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

		/// <summary>
		/// Exceptions are logged and swallowed, so a failed rewrite leaves Client.Text as it was.
		/// </summary>
		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try
			{
				// A fresh, empty collection is made for each event, so nothing carries over from
				// one transformation to the next.
				InOutValuePairCollection aInOutValuePairCollection = new InOutValuePairCollection();
				// The BoundValue object itself is passed rather than its double, which leaves the
				// read to the callee.
				string returnVariable = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _NearestToLightPenPointValue, aInOutValuePairCollection, Client, new Guid("5eaf5e63-16d3-4b52-8ef5-a4e321c43056"));
				// If the call returns null, ToString throws here, and the catch keeps the old
				// text.
				Client.Text= returnVariable.ToString();
			}
			catch(Exception error)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, error);
			}
		}
        
        private void _StartUserCode()
        {
			try
			{
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }

		private void _StopUserCode()
        {
			try
			{
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }
    }
}
