/*
 * Rewrites the text of an RtfText host whenever its "Transformation_Text" transformation fires,
 * using one bound DateTime argument resolved by a fixed Guid at load. On each OnTransformation
 * event, the current text, that bound value, a new empty InOutValuePairCollection, the client and
 * another fixed Guid go to AlgorithmBasicTransformString.FunctionExpressionDiscret. The returned
 * string replaces the text. Load subscribes a proxy, and _Stop unsubscribes that same proxy, then
 * clears the event-source fields.
 */
namespace Syrobex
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
        private BoundValue _LightPenDrawTime;      
        
        /// <summary>
        /// Without a resolved bound value, reads return AsDateTime of a new DateTime-typed
        /// AttributeValue, and assignments have no effect.
        /// </summary>
        public DateTime LightPenDrawTime
        {
            get
            {
                if (_LightPenDrawTime == null) return new AttributeValue(AttributeValue.TypeCode.DateTime).AsDateTime;
                return _LightPenDrawTime.GetValue().AsDateTime;
            }
            set
            {
                if (_LightPenDrawTime != null)_LightPenDrawTime.SetValue(new AttributeValue(value));
            }
        }
        
        public void _KrugScriptLoad(ScriptModule module)
        {
            try
            {
                this.Module = module;
                this.Client = (RtfText)module.Client;
                // If the engine lacks bound values or the cast fails, the exception is logged
                // below and the event is never subscribed.
                _LightPenDrawTime = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b1706842-47b1-400c-ba13-1d6b3737a16d"));
                _OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
                _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
                Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
                // The stored proxy, not a new one, must be used in _Stop to remove this
                // subscription.
                Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
            }
            catch (Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
                // Leaving early means _StartUserCode runs only when all wiring succeeded.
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
		/// Any exception is traced and swallowed, so the event raiser never sees it and the text
		/// stays unchanged.
		/// </summary>
		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try
			{
				// Created fresh for every event, so no pairs persist between calls.
				InOutValuePairCollection aInOutValuePairCollection = new InOutValuePairCollection();
				// The handler hands over the BoundValue object instead of the LightPenDrawTime
				// property value.
				string returnVariable = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _LightPenDrawTime, aInOutValuePairCollection, Client, new Guid("7d7dd2f1-c970-4e84-b52b-535ffb5ab273"));
				// If the call returns null, this ToString call throws, and the catch keeps the
				// previous text.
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

		/// <summary>
		/// Exceptions are caught so that _Stop still reaches the unsubscription.
		/// </summary>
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
