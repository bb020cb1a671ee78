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

namespace Kruge5074704089f4b4ba0bb2ae0b2ba69f1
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
		/// Прокси обработчика события OnTransformationText.
		/// </summary>
		private EventProxy _OnOnTransformationText_Proxy;

		/// <summary>
		/// Ссылка на источник события _primitive.
		/// </summary>
		private RtfText _primitive;

		/// <summary>
		/// Ссылка на источник события Transformation_Text.
		/// </summary>
		private Transformation Transformation_Text;

		/// <summary>
		/// Объект типа BoundValue, который привязан к параметру Listanie скрипт-объекта.
		/// </summary>
		private BoundValue _Listanie;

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

		#endregion

		#region Public Members

		/// <summary>
		/// Инициализация внутреннего состояния объекта.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;

			Client = (RtfText)module.Client;

			_Listanie = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("35EDD354-915E-4A94-91D1-804F51CFB88A"));

			_OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);

			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Text = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");

			Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;

			_StartUserCode();
		}

		/// <summary>
		/// Отсоединение скрит-объекта.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();

			Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;

			_OnOnTransformationText_Proxy = null;

			_primitive = null;
			Transformation_Text = null;
		}

		#endregion

		#region Event Based Scripting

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

				String x_ResultString = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Listanie, x_InOutValuePairCollection, Client, new Guid("1B00C29E-F7DA-42AC-895E-E4D14A84880A"));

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
