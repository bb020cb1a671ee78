namespace Eltador
{
    using Ralvatix.GraphicEngine;
    using Ralvatix.GraphicEngine.Algorithms;
    using Ralvatix.GraphicEngine.Algorithms.Reactions;
    using Ralvatix.GraphicEngine.Primitives;
    using Ralvatix.Model.WebContract;
    using Ralvatix.Tools;
    using Ralvatix.Tools.Binding;
    using Ralvatix.Tools.Data;
    using Ralvatix.Tools.Scripting;
    using Ralvatix.Tools.Scripting.Arguments;
    using Ralvatix.Tools.Scripting.EventsBasedScripting;
    using Ralvatix.Tools.Scripting.ScriptElements;
    using System;
    using System.Diagnostics;
    
    public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;                                 
        private ScriptModule Module;                            
        private EventProxy _OnOnTransformationText_Proxy;                
        private EventProxy _OnReaction3e46e4583485477da2626c5ad7522003_Proxy;                
        private RtfText _primitive;                      
        private Ralvatix.GraphicEngine.Transformation Transformation_Text;                  
        private Reaction Reaction3e46e4583485477da2626c5ad7522003;                    
        private BoundValue _TimeWindowWidthInUnit;      
        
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
        
        public void _RalvatixScriptLoad(ScriptModule module)
        {
            try
            {
                this.Module = module;
                this.Client = (RtfText)module.Client;
                _TimeWindowWidthInUnit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e397dda1-6c00-4088-9b85-7a37cced98d5"));
                _OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
                _OnReaction3e46e4583485477da2626c5ad7522003_Proxy = new EventProxy(OnReaction3e46e4583485477da2626c5ad7522003);
                _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
                Transformation_Text = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
                Reaction3e46e4583485477da2626c5ad7522003 = (Reaction)Module.Client.GetEventSourceInstance("Reaction3e46e4583485477da2626c5ad7522003");
                Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
                Reaction3e46e4583485477da2626c5ad7522003.ReactionStart += _OnReaction3e46e4583485477da2626c5ad7522003_Proxy.OnEvent;
            }
            catch (Exception ex)
            {
                Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
                return;
            }
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();

            Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
            Reaction3e46e4583485477da2626c5ad7522003.ReactionStart -= _OnReaction3e46e4583485477da2626c5ad7522003_Proxy.OnEvent;
            _OnOnTransformationText_Proxy = null;
            _OnReaction3e46e4583485477da2626c5ad7522003_Proxy = null;
            _primitive = null;
            Transformation_Text = null;
            Reaction3e46e4583485477da2626c5ad7522003 = null;
        }

		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try
			{
				InOutValuePairCollection aInOutValuePairCollection = new InOutValuePairCollection();
				string returnVariable = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _TimeWindowWidthInUnit, aInOutValuePairCollection, Client, new Guid("42f813b0-8ab9-442e-854e-46296d1b9bea"));
				Client.Text= returnVariable.ToString();
			}
			catch(Exception error)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, error);
			}
		}

		private void OnReaction3e46e4583485477da2626c5ad7522003(object sender, EventArgs e)
		{
			try
			{
				AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("5766e298-cf08-4a28-ae02-05c24fbb4509"));
			}
			catch(Exception error)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, error);
			}
		}
        
        private void _StartUserCode()
        {
			try
			{
			}
			catch(Exception ex)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }

		private void _StopUserCode()
        {
			try
			{
			}
			catch(Exception ex)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }
    }
}
