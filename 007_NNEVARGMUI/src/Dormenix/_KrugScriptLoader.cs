/*
 * Binds a script to an RtfText primitive. On load it fetches two bound parameters by Guid from the
 * module's argument engine, finds three Transformation event sources on the client by name and
 * hooks one handler to each. When a transformation fires, its handler passes the current text,
 * text colour or visibility, together with a bound value, to a library algorithm and writes the
 * result back to the client. Value feeds the text transform, and Status_32Color feeds both the
 * colour and the visibility transforms. _KrugScriptLoad must run before any handler or _Stop,
 * because they all read the fields it fills. Handler errors are logged as warnings and not
 * rethrown.
 */
#pragma warning disable 1591
using System;
using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Colors;
using Krug.Tools.Logging;
using Krug.Tools.Resources;

using Krug.GraphicEngine;
using P=Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;


using System.Drawing;

namespace Dormenix
{
	/// <summary>Класс, загружающий скрипт для графического примитива.</summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		/// <summary>
		/// The module's client cast to RtfText; every handler reads from and writes to it. Set once
		/// in _KrugScriptLoad, and that cast throws if the client is another primitive type.
		/// </summary>
		private P.RtfText Client = null;
		private ScriptModule Module = null;

		#region События
		/// <summary>
		/// Each proxy wraps one handler and is kept in a field so that _Stop can remove the very
		/// same OnEvent delegate it added.
		/// </summary>
		private EventProxy _OnOnTransformationText_Proxy = null;
		private EventProxy _OnOnTransformationTextColor_Proxy = null;
		private EventProxy _OnOnTransformationVisibility_Proxy = null;
		#endregion

		#region Элементы
		/// <summary>Графический примитив, к которому подключен скрипт.</summary>
		private P.RtfText _primitive = null;
		/// <summary>Преобразование.</summary>
		private Transformation Transformation_Text = null;
		/// <summary>Преобразование.</summary>
		private Transformation Transformation_TextColor = null;
		/// <summary>Преобразование.</summary>
		private Transformation Transformation_Visibility = null;
		#endregion

		#region Параметры
		/// <summary>
		/// Binding behind Value, looked up by Guid at load. It stays null if _KrugScriptLoad has
		/// not run yet.
		/// </summary>
		private BoundValue _Value = null;
		/// <summary>Параметр отображаемого значения.</summary>
		public Single Value
		{
			// When the parameter is unbound, the getter reads AsSingle from a freshly made
			// Single-typed AttributeValue instead of throwing.
			get { return (_Value == null ? new AttributeValue(AttributeValue.TypeCode.Single) : _Value.GetValue()).AsSingle; }
			// Writes to an unbound parameter are silently dropped.
			set { if (_Value != null) _Value.SetValue(new AttributeValue(value)); }
		}
		#endregion

		/// <summary>
		/// Binding shared by the colour and visibility handlers. Both pass the same bound value to
		/// their algorithms.
		/// </summary>
		private BoundValue _Status_32Color = null;
		/// <summary>Параметр статуса для цвета и видимости.</summary>
		public Byte Status_32Color
		{
			// Same fallback as Value, but with a Byte-typed AttributeValue read through AsByte.
			get { return (_Status_32Color == null ? new AttributeValue(AttributeValue.TypeCode.Byte) : _Status_32Color.GetValue()).AsByte; }
			set { if (_Status_32Color != null) _Status_32Color.SetValue(new AttributeValue(value)); }
		}

		#region Реализация IStandartScript

		/// <summary>Метод, вызываемый при загрузке и запуске скрипта.</summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (P.RtfText)module.Client;
			// The engine is cast to ArgumentEngineWithBoundValues, so an engine of another type
			// makes the load throw InvalidCastException before any event is subscribed.
			_Value = (((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("edf6c909-247b-4482-9323-0d29adfb75cc")));
			_Status_32Color = (((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f5a4a8ff-afdc-4048-9e8b-0ce390f381ad")));

			// Proxies must exist before the subscriptions below, because each subscription takes
			// the proxy's OnEvent method.
			_OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
			_OnOnTransformationTextColor_Proxy = new EventProxy(OnOnTransformationTextColor);
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);

			// Event sources are resolved by name on the client. Each cast fails if the name
			// resolves to an object of another type.
			_primitive = (P.RtfText)module.Client.GetEventSourceInstance("_primitive");
			Transformation_Text = (Transformation)module.Client.GetEventSourceInstance("Transformation_Text");
			Transformation_TextColor = (Transformation)module.Client.GetEventSourceInstance("Transformation_TextColor");
			Transformation_Visibility = (Transformation)module.Client.GetEventSourceInstance("Transformation_Visibility");

			// After these three lines, every OnTransformation raise on a source runs the matching
			// handler on this instance.
			Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
			Transformation_TextColor.OnTransformation += _OnOnTransformationTextColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;

			// The user start hook runs last, after the fields are filled and the handlers are
			// attached.
			_StartUserCode();
		}
		#endregion

		#region Остановка скрипта

		/// <summary>Метод, вызываемый перед удалением привязки скрипта.</summary>
		public void _Stop()
		{
			// The user stop hook runs first, while the subscriptions and fields are still in
			// place.
			_StopUserCode();

			// Unsubscribing goes through the same proxies that were subscribed. The proxy fields
			// are nulled only afterwards, because dereferencing them once they are null would
			// throw.
			Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
			Transformation_TextColor.OnTransformation -= _OnOnTransformationTextColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationText_Proxy = null;
			_OnOnTransformationTextColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;

			// Clearing these references lets the transformation objects and the primitive be
			// collected even if this loader stays reachable. Client and Module are left as they
			// are.
			_primitive = null;
			Transformation_Text = null;
			Transformation_TextColor = null;
			Transformation_Visibility = null;
		}
		#endregion

		#region Обработчики событий
		/// <summary>
		/// Recomputes Client.Text from the current text and Value. Client.Text is assigned only
		/// after the algorithm returns, so a thrown exception leaves the old text in place.
		/// </summary>
		private void OnOnTransformationText(Object sender, EventArgs e)
		{
			try
			{
				InOutValuePairCollection TransformationArguments = new InOutValuePairCollection();
				// No pairs are added to the argument list here. The algorithm gets the current
				// text, the Value binding itself (not a read value), the client and a fixed Guid.
				String __Преобразователь = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Value, TransformationArguments, Client, new Guid("2556c9a1-e74d-4a9f-b143-1fbf7013ed0f"));
				Client.Text = __Преобразователь.ToString();
				return;
			}
			catch (Exception Error)
			{
				// Every failure in this handler, including a cast or a null inside the algorithm,
				// is swallowed and logged at Warning level with event id 0.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, (Int32)(0), Error);
			}
		}
		private void OnOnTransformationTextColor(Object sender, EventArgs e)
		{
			try
			{
				// Builds ten pairs in order. Each in value is a boxed Int32 from 1 to 10, and its
				// out value is that number minus one, so the pair with in value 3 carries out
				// value 2.
				InOutValuePairCollection TransformationArguments = new InOutValuePairCollection();
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)1}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)2}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)3}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)2}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)4}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)3}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)5}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)4}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)6}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)5}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)7}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)6}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)8}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)7}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)9}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)8}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)10}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)9}));
				// Only the discrete colour algorithm sees these pairs, together with the current
				// TextColor and the Status_32Color binding. TextColor changes only if the call
				// returns.
				Color __Преобразователь = AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.TextColor, _Status_32Color, TransformationArguments, Client, new Guid("c0277ac7-4878-4caf-8d5b-0db56f682ded"));
				Client.TextColor = __Преобразователь;
				return;
			}
			catch (Exception Error)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, (Int32)(0), Error);
			}
		}
		private void OnOnTransformationVisibility(Object sender, EventArgs e)
		{
			try
			{
				// The same ten pairs, 1 to 10 mapped to 0 to 9, are rebuilt on every call for the
				// visibility transform.
				InOutValuePairCollection TransformationArguments = new InOutValuePairCollection();
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)1}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)2}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)3}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)2}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)4}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)3}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)5}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)4}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)6}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)5}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)7}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)6}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)8}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)7}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)9}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)8}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)10}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)9}));
				// This call uses FunctionExpression rather than the Discret variant. Client is
				// cast to Primitive to read and then assign Visibility.
				Krug.GraphicEngine.VisibilityX __Преобразователь = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)Client).Visibility, _Status_32Color, TransformationArguments, Client, new Guid("bd577732-5816-4e0b-961a-9094aebfcf5d"));
				((Krug.GraphicEngine.Primitive)Client).Visibility = __Преобразователь;
				return;
			}
			catch (Exception Error)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, (Int32)(0), Error);
			}
		}
		#endregion

		/// <summary>
		/// An empty try block for start-up code that can be added later. Anything placed there is
		/// logged as a warning instead of breaking the load.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
				// Пользовательский скрипт при запуске привязки
			}
			catch (Exception Error)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, (Int32)(0), Error);
			}
		}
		/// <summary>
		/// The counterpart hook for shutdown. Its exceptions are logged too, so _Stop still goes on
		/// to unsubscribe.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
				// Пользовательский скрипт при уничтожении привязки
			}
			catch (Exception Error)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, (Int32)(0), Error);
			}
		}
	}
}
#pragma warning restore 1591
