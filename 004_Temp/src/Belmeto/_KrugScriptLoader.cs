using System;
using System.Diagnostics;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.Algorithms.Checkers;
using System.Windows.Forms;
using Krug.GraphicEngine;
using Krug.Windows.Controls;
using Krug.Windows;
using Krug.Tools.Geometry.Primitives;
using Krug.GraphicEngine.Algorithms;
using System.Reflection;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.ARS.Expressions;
using Krug.Tools.Scripting.ARS.Writers;
using Krug.Tools.Scripting.Scriptable.Items;
using Krug.Tools.Scripting.Scriptable;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.ObjectModel.HistoricalService.ServiceSecurityContext;

// Любые пользовательские using(а) необходимо
// указывать выше

namespace Belmeto
{
	/// <summary>
	/// Класс представляет скомпилированную среду исполнения подключаемого к схеме сценария, место для
	/// кода пользовательских сценариев. Изменение данного кода не рекомендуется, так как они будут утеряны при
	/// повторной компилляции скрипта.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, IStandartScript
	{
		#region Used Sources
		private Krug.GraphicEngine.Primitives.StrightLine Client;
		private ScriptModule Module;
		private Krug.GraphicEngine.Primitives.StrightLine _primitive;
		#endregion


		#region Используемые методы
		/// <summary>
		/// Метод будет вызван при инициализации сценария
		/// </summary>
		/// <param name="module">Среда исполнения</param>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;			
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		/// <summary>
		/// Метод будет вызван при остановке сценария
		/// </summary>
		public void _Stop()
		{			
			_StopUserCode();
			_primitive = null;
		}
		#endregion


		/// <summary>
		/// Метод будет вызван при старте сценария
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
#if TRACE
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
#endif
			}
		}
		/// <summary>
		/// Метод будет вызван при выгрузке сценария
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
#if TRACE
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
#endif
			}
		}
	}
}
