/*
 * Attaches to an RTF text primitive and recomputes its text and visibility whenever two
 * transformation objects raise their events. On load it binds two script arguments by GUID,
 * resolves the primitive and both transformations from the client, and subscribes a proxy-wrapped
 * handler to each transformation's OnTransformation event. The text handler derives new text from
 * the current text and the bound number. The visibility handler derives visibility from the bound
 * boolean through a fixed value mapping. _Stop undoes the subscriptions, so it depends on a prior
 * load, and both handlers log failures as warnings instead of throwing.
 */
namespace Renrenia
{
	public sealed class _KrugScriptLoader :  System.MarshalByRefObject,   Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Text;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		private Krug.Tools.Binding.BoundValue _Number8;
		/// <summary>
		/// When no bound value was found, the getter returns the default of a fresh Single
		/// attribute value, and the setter silently does nothing.
		/// </summary>
		public float Number8
		{
			get
			{
				if(_Number8 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return _Number8.GetValue().AsSingle;
			}
			set
			{
				if(_Number8 != null)
					_Number8.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}

		private Krug.Tools.Binding.BoundValue _Value;
		/// <summary>
		/// Same unbound behaviour as Number8: the getter returns the default Boolean attribute
		/// value and the setter is ignored.
		/// </summary>
		public bool Value
		{
			get
			{
				if(_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null)
					_Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}

		/// <summary>
		/// The casts throw if the client is not an RtfText or the argument engine does not support
		/// bound values. All fields are resolved before subscribing, so the handlers never see
		/// unset references.
		/// </summary>
		public void _KrugScriptLoad(
			Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			_Number8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(
				"95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(
				"12771c67-3a07-40b3-91ba-81b570b3c495"));
			_OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationText);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

			// Each handler is reached through its EventProxy's OnEvent rather than subscribed
			// directly.
			this.Transformation_Text.OnTransformation += new
				System.EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
			this.Transformation_Visibility.OnTransformation += new
				System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);

			// Runs after the subscriptions, so user start code already has the events wired.
			this._StartUserCode();
		}

		public void _Stop()
		{
			this._StopUserCode();
			// Removing a freshly built delegate works because delegate equality compares target
			// and method, so it matches the one added at load.
			this.Transformation_Text.OnTransformation -= new
				System.EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
			this.Transformation_Visibility.OnTransformation -= new
				System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
			// The proxies are cleared only after unsubscribing, because the removal lines above
			// dereference them.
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
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				// Passes the BoundValue field itself, not the Number8 property, together with an
				// empty pair collection and a fixed GUID.
				string newValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Number8,inOutValuePairCollection,
					 Client, new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
				Client.Text = newValue.ToString();
			}
			catch(System.Exception Exception)
			{
				// On failure the text keeps its previous value; the exception is only traced as a
				// warning.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
			}
		}

		void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
		{
			try
			{
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				// The mapping holds two pairs: discrete 0 maps to Int32 0, and discrete 1 maps to
				// Int32 1.
				Krug.Tools.AttributeValue attributeValue_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Discrete);
				attributeValue_0.AsObject = 0;
				Krug.Tools.AttributeValue attributeValue_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				attributeValue_1.AsInt32 = 0;
				inOutValuePairCollection.Add(new 
					Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue_0,attributeValue_1));
				Krug.Tools.AttributeValue attributeValue_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Discrete);
				attributeValue_2.AsObject = 1;
				Krug.Tools.AttributeValue attributeValue_3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				attributeValue_3.AsInt32 = 1;
				inOutValuePairCollection.Add(new 
					Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue_2,attributeValue_3));
				// Uses the current visibility, the bound boolean argument and the two-pair mapping
				// to produce the new visibility.
				Krug.GraphicEngine.VisibilityX newValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, inOutValuePairCollection,
					Client, new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
				Client.Visibility = newValue;
			}
			catch(System.Exception Exception)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
			}
		}

#region User Code
/// <summary>
/// Empty hook for user start logic; any exception added here is logged rather than propagated into
/// loading.
/// </summary>
void _StartUserCode()
{
	try
	{
	
	}
	catch(System.Exception Exception)
	{
		Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
	}
}

/// <summary>
/// Runs first in _Stop, while the transformations are still subscribed and referenced.
/// </summary>
void _StopUserCode()
{
	try
	{
	
	}
	catch(System.Exception Exception)
	{
		Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, Exception);
	}
}

#endregion
	}
}
