/*
 * Connects an RtfText client to a float and a bool bound argument. _KrugScriptLoad takes the
 * client from the module, resolves the two bindings by GUID, and subscribes EventProxy-wrapped
 * handlers to the Transformation_Text and Transformation_Visibility sources found on the client by
 * name. A text event sets Client.Text from its current text and the float binding. A visibility
 * event sets Client.Visibility from the bool binding through a two-pair table. _Stop detaches both
 * handlers and clears the fields, so _KrugScriptLoad must have run before it on the same instance.
 */
#define TRACE
using System;
using Krug.ObjectModel;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Tools;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
namespace 
Krugbf64ae855a91424e9a6c58fcd263daa9
{
	/// <summary>
	/// Krug. Провайдер скрипта
	/// .
	/// </summary>
	public sealed class _KrugScriptLoader: System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	
	{
		
		/// <summary>
		/// The primitive that both handlers read from and write their results back into.
		/// </summary>
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Text;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Left null if the argument engine has no binding for the GUID, and the property below
		/// then returns its fallback.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Number6;
		// Проперти для свойства Number6
		
		public float Number6 {
			
			get {
				
				// Unbound, the getter yields the value of a newly built Single AttributeValue, and
				// the setter below discards the write.
				if (_Number6 == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				else return _Number6.GetValue().AsSingle;
			}
			
			set {
				
				if (_Number6 != null) _Number6.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value;
		// Проперти для свойства Value
		
		public bool Value {
			
			get {
				
				if (_Value == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else return _Value.GetValue().AsBoolean;
			}
			
			set {
				
				if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		// Методы интерфейса
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
			
			// Устанавливаем переменные проекта
			Module = module;
			// The cast throws when the module's client is not an RtfText, so loading ends before
			// any subscription.
			Client = (Krug.GraphicEngine.Primitives.RtfText)(module.Client);
			// Устанавливаем связанные значения аргументов
			_Number6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));
			// Устанавливаем прокси для событий.
			_OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationText));
			// These proxy instances, not the handlers, are what the sources hold, and _Stop has to
			// detach exactly these.
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
			// Устанавливаем проекты методов событий
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)(Module.Client.GetEventSourceInstance("_primitive"));
			Transformation_Text = (Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Text"));
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)(Module.Client.GetEventSourceInstance("Transformation_Visibility"));
			// Регистрируем события
			Transformation_Text.OnTransformation += new System.EventHandler(_OnOnTransformationText_Proxy.OnEvent);
			// Subscribing after all fields are assigned ensures a handler only runs once bindings
			// and sources exist.
			Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			// выполняем пользовательский код присоединения к событиям.
			_StartUserCode();
		}
		
		public void _Stop() {
			
			_StopUserCode();
			// A new EventHandler built over the same proxy's OnEvent equals the subscribed
			// delegate, because target and method match, so this removes it. This only works while
			// the proxy fields are still set.
			Transformation_Text.OnTransformation -= new System.EventHandler(_OnOnTransformationText_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationText_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Text = null;
			Transformation_Visibility = null;
		}
		/// <summary>
		/// Вызывается при событиях Transformation_Text.OnTransformation.
		/// </summary>
		private void OnOnTransformationText(object sender, System.EventArgs e) {
			
			try {			
			
				InOutValuePairCollection args = new InOutValuePairCollection();
				// The binding object goes in rather than its value, so an unbound argument is
				// passed as null. No pairs are supplied here.
				string val = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Number6, args, Client, new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697")/*AlgorithmBasicTransformString*/);
				// Assigned after the algorithm returns, so an exception leaves the earlier text
				// unchanged.
				Client.Text = val.ToString();
			
			} catch (System.Exception ex) {
				
				// The exception is logged as a warning with id 0 and not rethrown, so subsequent
				// events still run.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		/// <summary>
		/// Вызывается при событиях Transformation_Visibility.OnTransformation.
		/// </summary>
		private void OnOnTransformationVisibility(object sender, System.EventArgs e) {
			
			try {			
			
				InOutValuePairCollection args = new InOutValuePairCollection();
				Krug.Tools.AttributeValue v0_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.AnyLookupItem);
				v0_0.AsObject = 0;
				Krug.Tools.AttributeValue v0_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				v0_1.AsInt32 = 0;
				// Pairs lookup item 0 with Int32 0, and the next pair maps lookup item 1 to Int32
				// 1.
				args.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(v0_0,v0_1));
				Krug.Tools.AttributeValue v1_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.AnyLookupItem);
				v1_0.AsObject = 1;
				Krug.Tools.AttributeValue v1_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				v1_1.AsInt32 = 1;
				args.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(v1_0,v1_1));
				Krug.GraphicEngine.VisibilityX val = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, args, Client, new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138")/*AlgorithmBasicTransformVisibilityX*/);
				Client.Visibility = val;
			
			} catch (System.Exception ex) {
				
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		/// <summary>
		/// Пользовательский метод, который выполняется при Start
		/// </summary>
		private void _StartUserCode() {
			// An exception here is logged and swallowed, so _KrugScriptLoad completes regardless.
			try {			
			
			} catch (System.Exception ex) {
				
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		/// <summary>
		/// Пользовательский  метод, который выполняется при Stop
		/// </summary>
		private void _StopUserCode() {
			try {			
			
			} catch (System.Exception ex) {
				
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		
	}
}
