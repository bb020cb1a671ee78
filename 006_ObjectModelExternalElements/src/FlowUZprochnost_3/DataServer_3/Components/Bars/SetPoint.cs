using System;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;

using Krug.Tools;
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

namespace Krug1d636a9f017b4bc3b69a9304286ba6c7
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
		/// Ссылка на источник события _primitive.
		/// </summary>
		private RtfText _primitive;

		#endregion

		#region Public Properties

		#endregion

		#region Public Members

		/// <summary>
		/// Инициализация внутреннего состояния объекта.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;

			Client = (RtfText)module.Client;

			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");

			_StartUserCode();
		}

		/// <summary>
		/// Отсоединение скрит-объекта.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();

			_primitive = null;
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
