/*
 * Drives an RtfText host from two events, OnTransformation of "Transformation_Text" and
 * ReactionStart of a reaction named on the client. Each has its own proxy, created and subscribed
 * at load and removed at _Stop. On a transformation, the current text, one bound Int64 argument
 * resolved by fixed Guid, a new empty InOutValuePairCollection, the client and a fixed Guid go to
 * AlgorithmBasicTransformString.FunctionExpressionDiscret, and the result becomes the new text. On
 * a reaction start, the client and a separate Guid go to
 * AlgorithmInputField.InputField.FunctionExpressionDiscret2.
 */
namespace Eltador
{
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.Algorithms.Reactions;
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
        private EventProxy _OnReaction3e46e4583485477da2626c5ad7522003_Proxy;                
        private RtfText _primitive;                      
        private Krug.GraphicEngine.Transformation Transformation_Text;                  
        private Reaction Reaction3e46e4583485477da2626c5ad7522003;                    
        private BoundValue _TimeWindowWidthInUnit;      
        
        /// <summary>
        /// When the bound value is unresolved, reads return AsInt64 of a new Int64-typed
        /// AttributeValue, and writes are dropped.
        /// </summary>
        public long TimeWindowWidthInUnit
        {
            get
            {
                if (_TimeWindowWidthInUnit == null) return new AttributeValue(AttributeValue.TypeCode.Int64).AsInt64;
                return _TimeWindowWidthInUnit.GetValue().AsInt64;
            }
            set
            {
                if (_TimeWindowWidthInUnit != null)_TimeWindowWidthInUnit.SetValue(new AttributeValue(value));
            }
        }
        
        public void _KrugScriptLoad(ScriptModule module)
        {
            try
            {
                this.Module = module;
                this.Client = (RtfText)module.Client;
                // A cast or lookup failure here is logged below and aborts loading before either
                // event is subscribed.
                _TimeWindowWidthInUnit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e397dda1-6c00-4088-9b85-7a37cced98d5"));
                _OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
                // Both proxies are kept in fields because _Stop must remove exactly the delegates
                // added below.
                _OnReaction3e46e4583485477da2626c5ad7522003_Proxy = new EventProxy(OnReaction3e46e4583485477da2626c5ad7522003);
                _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
                Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
                Reaction3e46e4583485477da2626c5ad7522003 = (Reaction)Module.Client.GetEventSourceInstance("Reaction3e46e4583485477da2626c5ad7522003");
                // Both subscriptions come after all lookups. If either lookup throws, neither
                // event is hooked.
                Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
                // If this line throws, the transformation subscription above stays in place, and
                // _StartUserCode is skipped.
                Reaction3e46e4583485477da2626c5ad7522003.ReactionStart += _OnReaction3e46e4583485477da2626c5ad7522003_Proxy.OnEvent;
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
            // User stop code runs while both events are still subscribed. Client, Module and
            // _TimeWindowWidthInUnit keep their references.
            _StopUserCode();

            Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
            // Each event is removed with the proxy stored at load. A new proxy would not match.
            Reaction3e46e4583485477da2626c5ad7522003.ReactionStart -= _OnReaction3e46e4583485477da2626c5ad7522003_Proxy.OnEvent;
            _OnOnTransformationText_Proxy = null;
            _OnReaction3e46e4583485477da2626c5ad7522003_Proxy = null;
            _primitive = null;
            Transformation_Text = null;
            Reaction3e46e4583485477da2626c5ad7522003 = null;
        }

		/// <summary>
		/// Exceptions are logged and not rethrown, so a failed rewrite leaves the text as it was.
		/// </summary>
		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try
			{
				// A new empty collection is made for each transformation.
				InOutValuePairCollection aInOutValuePairCollection = new InOutValuePairCollection();
				// The BoundValue object is passed, not the long read through
				// TimeWindowWidthInUnit.
				string returnVariable = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _TimeWindowWidthInUnit, aInOutValuePairCollection, Client, new Guid("42f813b0-8ab9-442e-854e-46296d1b9bea"));
				// A null result makes ToString throw, and the catch leaves Client.Text unchanged.
				Client.Text= returnVariable.ToString();
			}
			catch(Exception error)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, error);
			}
		}

		/// <summary>
		/// Failures are traced here, so they do not propagate into whatever raised ReactionStart.
		/// </summary>
		private void OnReaction3e46e4583485477da2626c5ad7522003(object sender, EventArgs e)
		{
			try
			{
				// This routine receives the client and a fixed Guid, but neither the text nor the
				// bound argument.
				AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("5766e298-cf08-4a28-ae02-05c24fbb4509"));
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
