namespace Cyveza
{
	public sealed class _RalvatixScriptLoader :  System.MarshalByRefObject,   Ralvatix.Tools.Scripting.IStandartScript
	{
		private Ralvatix.GraphicEngine.Primitives.RtfText Client;
		private Ralvatix.Tools.Scripting.ScriptModule Module;
		private Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
		private Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Ralvatix.GraphicEngine.Primitives.RtfText _primitive;
		private Ralvatix.GraphicEngine.Transformation Transformation_Text;
		private Ralvatix.GraphicEngine.Transformation Transformation_Visibility;
		private Ralvatix.Tools.Binding.BoundValue _Number7;
		public float Number7
		{
			get
			{
				if(_Number7 == null)
					return new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return _Number7.GetValue().AsSingle;
			}
			set
			{
				if(_Number7 != null)
					_Number7.SetValue(new Ralvatix.Tools.AttributeValue(value));
			}
		}

		private Ralvatix.Tools.Binding.BoundValue _Value;
		public bool Value
		{
			get
			{
				if(_Value == null)
					return new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null)
					_Value.SetValue(new Ralvatix.Tools.AttributeValue(value));
			}
		}

		public void _RalvatixScriptLoad(
			Ralvatix.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Ralvatix.GraphicEngine.Primitives.RtfText)module.Client;
			_Number7 = ((Ralvatix.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(
				"95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
			_Value = ((Ralvatix.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(
				"12771c67-3a07-40b3-91ba-81b570b3c495"));
			_OnOnTransformationText_Proxy = new Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationText);
			_OnOnTransformationVisibility_Proxy = new Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = (Ralvatix.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Text = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			Transformation_Visibility = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

			this.Transformation_Text.OnTransformation += new
				System.EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
			this.Transformation_Visibility.OnTransformation += new
				System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

			this._StartUserCode();
		}

		public void _Stop()
		{
			this._StopUserCode();
			this.Transformation_Text.OnTransformation -= new
				System.EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
			this.Transformation_Visibility.OnTransformation -= new
				System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationText_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Text = null;
			Transformation_Visibility = null;
		}

		void OnOnTransformationText(System.Object sender, System.EventArgs e)
		{
			try
			{
				Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairCollection = new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();
				string newValue = Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Number7,inOutValuePairCollection,
					 Client, new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
				Client.Text = newValue.ToString();
			}
			catch(System.Exception Exception)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
			}
		}

		void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
		{
			try
			{
				Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairCollection = new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();
				Ralvatix.Tools.AttributeValue attributeValue_0 = new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Discrete);
				attributeValue_0.AsObject = 0;
				Ralvatix.Tools.AttributeValue attributeValue_1 = new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32);
				attributeValue_1.AsInt32 = 0;
				inOutValuePairCollection.Add(new 
					Ralvatix.GraphicEngine.Algorithms.InOutValuePair(attributeValue_0,attributeValue_1));
				Ralvatix.Tools.AttributeValue attributeValue_2 = new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Discrete);
				attributeValue_2.AsObject = 1;
				Ralvatix.Tools.AttributeValue attributeValue_3 = new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32);
				attributeValue_3.AsInt32 = 1;
				inOutValuePairCollection.Add(new 
					Ralvatix.GraphicEngine.Algorithms.InOutValuePair(attributeValue_2,attributeValue_3));
				Ralvatix.GraphicEngine.VisibilityX newValue = Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, inOutValuePairCollection,
					Client, new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
				Client.Visibility = newValue;
			}
			catch(System.Exception Exception)
			{
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
			}
		}

#region User Code
void _StartUserCode()
{
	try
	{
	
	}
	catch(System.Exception Exception)
	{
		Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
	}
}

void _StopUserCode()
{
	try
	{
	
	}
	catch(System.Exception Exception)
	{
		Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
	}
}

#endregion
	}
}
