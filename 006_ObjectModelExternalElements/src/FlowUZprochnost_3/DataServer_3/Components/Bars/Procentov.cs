using System;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;

using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.GeometryMath;
using Krug.Tools.ExpressionParser;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Metafiles;
using Krug.GraphicEngine.Resizing;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Transformations;
using Krug.GraphicEngine.Algorithms;

using Krug.ObjectModel;
using Krug.ObjectModel.Configuration;
using Krug.ObjectModel.Processes;
using Krug.ObjectModel.Proxy;
using Krug.ObjectModel.Runtime;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.AlarmServiceInterfaces;

using Krug.ObjectModel.Reports;
using Krug.Reporting.Core;

namespace Krug0d301dccfcaf47dd9b0d14d126d3804a
{
	/// <summary>
	/// Данный класс обеспечивает выполнение заранее определённых алгоритмов на
	/// некотором примитиве. Данные алгоритмы вырабатываются в процессе разработки
	/// стандартных графических элементов и используют стандартные возможности
	/// графического редактора.
	/// Данный класс НЕЛЬЗЯ наследовать.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		#region Private Fields

		/// <summary>
		/// Владелец скрипт-объекта.
		/// </summary>
		private RtfText Client;

		/// <summary>
		/// Скрипт-модуль, содержащий данный стандартный скрит.
		/// </summary>
		private ScriptModule Module;

		/// <summary>
		/// Прокси обработчика события OnTransformationVisibility.
		/// </summary>
		private EventProxy _OnOnTransformationVisibility_Proxy;

		/// <summary>
		/// Прокси обработчика события OnTransformationText.
		/// </summary>
		private EventProxy _OnOnTransformationText_Proxy;

		/// <summary>
		/// Ссылка на источник события _primitive.
		/// </summary>
		private RtfText _primitive;

		/// <summary>
		/// Ссылка на источник события Transformation_Visibility.
		/// </summary>
		private Transformation Transformation_Visibility;

		/// <summary>
		/// Ссылка на источник события Transformation_Text.
		/// </summary>
		private Transformation Transformation_Text;

		/// <summary>
		/// Объект типа BoundValue, который привязан к параметру Listanie скрипт-объекта.
		/// </summary>
		private BoundValue _Listanie;

		/// <summary>
		/// Объект типа BoundValue, который привязан к параметру Value скрипт-объекта.
		/// </summary>
		private BoundValue _Value;

		#endregion

		#region Public Properties

		public float Listanie
		{
			get
			{
				if (_Listanie == null)
					return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle;

				return _Listanie.GetValue().AsSingle;
			}
			set
			{
				if (_Listanie != null)
					_Listanie.SetValue(new AttributeValue(value));
			}
		}

		public float Value
		{
			get
			{
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle;

				return _Value.GetValue().AsSingle;
			}
			set
			{
				if (_Value != null)
					_Value.SetValue(new AttributeValue(value));
			}
		}

		#endregion

		#region Public Members

		/// <summary>
		/// Инициализация внутреннего состояния объекта.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;

			Client = (RtfText)module.Client;

			_Listanie = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("BC30C445-FA2B-4FAA-8EF7-B654F774F299"));
			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("81B6A2BD-51AC-4AC2-9B8F-C044A62FCA9D"));

			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			_OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);

			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_Text = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");

			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;

			_StartUserCode();
		}

		/// <summary>
		/// Отсоединение скрит-объекта.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();

			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;

			_OnOnTransformationVisibility_Proxy = null;
			_OnOnTransformationText_Proxy = null;

			_primitive = null;
			Transformation_Visibility = null;
			Transformation_Text = null;
		}

		#endregion

		#region Event Based Scripting

		/// <summary>
		/// Метод-обработчик события OnTransformationVisibility.
		/// </summary>
		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
				// Structures and classes.

				InOutValuePairCollection x_InOutValuePairCollection = new InOutValuePairCollection();
				x_InOutValuePairCollection.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (int)1 }, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (int)0 }));
				x_InOutValuePairCollection.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (int)2 }, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (int)1 }));
				x_InOutValuePairCollection.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Object) { AsObject = (int)3 }, new AttributeValue(AttributeValue.TypeCode.Int32) { AsInt32 = (int)2 }));

				// Queries and calculations.

				VisibilityX x_ResultVisibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Listanie, x_InOutValuePairCollection, Client, new Guid("A5B74AB8-49B8-4D99-9FF8-4390ED6D9E8B"));

				// Setting the result.

				Client.Visibility = x_ResultVisibilityX;
			}
			catch (Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}

		/// <summary>
		/// Метод-обработчик события OnTransformationText.
		/// </summary>
		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try
			{
				// Structures and classes.

				InOutValuePairCollection x_InOutValuePairCollection = new InOutValuePairCollection();

				// Queries and calculations.

				String x_ResultString = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Value, x_InOutValuePairCollection, Client, new Guid("01F2410A-02BE-4C0F-B078-9FB9AE094705"));

				// Setting the result.

				Client.Text = x_ResultString.ToString();
			}
			catch (Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}

		#endregion

		#region User Code

		/// <summary>
		/// Вызывается после загрузки скрипта и связывания аргументов и свойств.
		/// Данный метод НЕ ДОЛЖЕН генерировать исключений, т.к. это критическая ошибка.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception exc)					
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}

		/// <summary>
		/// Вызывается перед отсоединением скрипта.
		/// Данный метод НЕ ДОЛЖЕН генерировать исключений, т.к. это критическая ошибка.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}

		#endregion
	}
}
