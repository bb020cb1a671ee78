/*
 * Binds a script to an RtfText primitive whose text colour follows one Boolean bound parameter.
 * _KrugScriptLoad looks up that parameter by Guid, finds the Transformation_TextColor event source
 * on the client and subscribes a proxy to it. Each time that transformation fires, the handler
 * passes the current TextColor, the binding and an empty argument list to a discrete colour
 * algorithm and assigns the result. _Stop detaches the same proxy, so it relies on _KrugScriptLoad
 * having run first.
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

namespace Lanbevio
{
	/// <summary>Класс, загружающий скрипт для графического примитива.</summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private P.RtfText Client = null;
		private ScriptModule Module = null;

		#region События
		/// <summary>
		/// Kept in a field so that _Stop removes the exact delegate it added.
		/// </summary>
		private EventProxy _OnOnTransformationTextColor_Proxy = null;
		#endregion

		#region Элементы
		/// <summary>Графический примитив, к которому подключен скрипт.</summary>
		private P.RtfText _primitive = null;
		/// <summary>Преобразование.</summary>
		private Transformation Transformation_TextColor = null;
		#endregion

		#region Параметры
		private BoundValue _Value = null;
		/// <summary>параметр</summary>
		public Boolean Value
		{
			// When nothing is bound, the getter reads AsBoolean from a fresh Boolean-typed
			// AttributeValue. The setter then does nothing.
			get { return (_Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean) : _Value.GetValue()).AsBoolean; }
			set { if (_Value != null) _Value.SetValue(new AttributeValue(value)); }
		}
		#endregion

		#region Реализация IStandartScript

		/// <summary>Метод, вызываемый при загрузке и запуске скрипта.</summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (P.RtfText)module.Client;
			// The cast to ArgumentEngineWithBoundValues throws if the module uses another kind of
			// engine, and then nothing is subscribed.
			_Value = (((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9ae4beb0-a66e-449e-8ebc-90b6744eb938")));

			_OnOnTransformationTextColor_Proxy = new EventProxy(OnOnTransformationTextColor);

			_primitive = (P.RtfText)module.Client.GetEventSourceInstance("_primitive");
			Transformation_TextColor = (Transformation)module.Client.GetEventSourceInstance("Transformation_TextColor");

			// Subscribing last means the handler can only fire once the Client and _Value fields
			// are set.
			Transformation_TextColor.OnTransformation += _OnOnTransformationTextColor_Proxy.OnEvent;

			_StartUserCode();
		}
		#endregion

		#region Остановка скрипта

		/// <summary>Метод, вызываемый перед удалением привязки скрипта.</summary>
		public void _Stop()
		{
			_StopUserCode();

			// This line must run before the proxy field is nulled, because it dereferences the
			// proxy.
			Transformation_TextColor.OnTransformation -= _OnOnTransformationTextColor_Proxy.OnEvent;
			_OnOnTransformationTextColor_Proxy = null;

			_primitive = null;
			Transformation_TextColor = null;
		}
		#endregion

		#region Обработчики событий
		private void OnOnTransformationTextColor(Object sender, EventArgs e)
		{
			try
			{
				InOutValuePairCollection TransformationArguments = new InOutValuePairCollection();
				// The argument list stays empty. If the algorithm throws, the assignment below is
				// skipped and the old colour remains.
				Color __Преобразователь = AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.TextColor, _Value, TransformationArguments, Client, new Guid("9ad5a4b0-d591-4657-b29c-f9ae1fd55021"));
				Client.TextColor = __Преобразователь;
				return;
			}
			catch (Exception Error)
			{
				// Errors are logged at Warning level with id 0 and not rethrown.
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
				// Empty hooks for user code. Their exceptions are logged so that load and stop
				// carry on.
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
