/*
 * Binds a script to a Rectangle primitive whose fill brush follows one Boolean bound parameter. On
 * load it looks up the parameter by Guid, finds the Transformation_FillBrush event source on the
 * client and subscribes a proxy to it. Whenever that transformation fires, the handler passes the
 * current FillBrush, the binding and two fixed in/out pairs to a discrete brush algorithm, then
 * assigns the returned brush. _Stop detaches the same proxy and clears the references, so it needs
 * _KrugScriptLoad to have run first.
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

namespace Lorleren
{
	/// <summary>Класс, загружающий скрипт для графического примитива.</summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		/// <summary>
		/// The module's client cast to Rectangle. It is later cast to ClosedFigure to reach
		/// FillBrush.
		/// </summary>
		private P.Rectangle Client = null;
		private ScriptModule Module = null;

		#region События
		private EventProxy _OnOnTransformationFillBrush_Proxy = null;
		#endregion

		#region Элементы
		/// <summary>Графический примитив, к которому подключен скрипт.</summary>
		private P.Rectangle _primitive = null;
		/// <summary>Преобразование.</summary>
		private Transformation Transformation_FillBrush = null;
		#endregion

		#region Параметры
		private BoundValue _Value = null;
		/// <summary>параметр</summary>
		public Boolean Value
		{
			// The fallback when unbound is AsBoolean of a new Boolean-typed AttributeValue. Writes
			// while unbound are ignored.
			get { return (_Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean) : _Value.GetValue()).AsBoolean; }
			set { if (_Value != null) _Value.SetValue(new AttributeValue(value)); }
		}
		#endregion

		#region Реализация IStandartScript

		/// <summary>Метод, вызываемый при загрузке и запуске скрипта.</summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (P.Rectangle)module.Client;
			// The load throws here if the engine is not an ArgumentEngineWithBoundValues.
			_Value = (((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("123a6cca-2bc5-4b43-bff0-a277ba02d8a6")));

			_OnOnTransformationFillBrush_Proxy = new EventProxy(OnOnTransformationFillBrush);

			_primitive = (P.Rectangle)module.Client.GetEventSourceInstance("_primitive");
			Transformation_FillBrush = (Transformation)module.Client.GetEventSourceInstance("Transformation_FillBrush");

			// The handler can only run after this point, once Client and _Value are filled.
			Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;

			_StartUserCode();
		}
		#endregion

		#region Остановка скрипта

		/// <summary>Метод, вызываемый перед удалением привязки скрипта.</summary>
		public void _Stop()
		{
			_StopUserCode();

			// The unsubscribe goes through the stored proxy, so it must come before the proxy is
			// nulled.
			Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
			_OnOnTransformationFillBrush_Proxy = null;

			_primitive = null;
			Transformation_FillBrush = null;
		}
		#endregion

		#region Обработчики событий
		private void OnOnTransformationFillBrush(Object sender, EventArgs e)
		{
			try
			{
				InOutValuePairCollection TransformationArguments = new InOutValuePairCollection();
				// Two pairs are rebuilt on each call: boxed 0 paired with Int32 0, and boxed 1
				// paired with Int32 1.
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)0}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)0}));
				TransformationArguments.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (Object)1}, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (Int32)1}));
				// FillBrush is read and written through a ClosedFigure cast. The new brush is
				// assigned only if the algorithm returns without throwing.
				Krug.Tools.Colors.BrushX __Преобразователь = AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(((Krug.GraphicEngine.ClosedFigure)Client).FillBrush, _Value, TransformationArguments, Client, new Guid("1db71a4a-9995-4138-b0ad-03ffa1a1ae9c"));
				((Krug.GraphicEngine.ClosedFigure)Client).FillBrush = __Преобразователь;
				return;
			}
			catch (Exception Error)
			{
				// Failures are logged at Warning level with id 0. The brush keeps its previous
				// value.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, (Int32)(0), Error);
			}
		}
		#endregion

		private void _StartUserCode()
		{
			try
			{
				// Пользовательский скрипт при запуске привязки
			}
			catch (Exception Error)
			{
				// Empty user hooks. Any exception they raise is logged instead of aborting load or
				// stop.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, (Int32)(0), Error);
			}
		}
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
