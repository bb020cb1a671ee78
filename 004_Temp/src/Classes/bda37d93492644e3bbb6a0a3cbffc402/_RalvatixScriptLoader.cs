using System;
using System.Diagnostics;
using Ralvatix.GraphicEngine.Primitives;
using Ralvatix.GraphicEngine.Algorithms.Reactions;
using Ralvatix.GraphicEngine.Algorithms.Checkers;
using System.Windows.Forms;
using Ralvatix.GraphicEngine;
using Ralvatix.Windows.Controls;
using Ralvatix.Windows;
using Ralvatix.Tools.Geometry.Primitives;
using Ralvatix.GraphicEngine.Algorithms;
using System.Reflection;
using Ralvatix.Tools.Scripting.EventsBasedScripting;
using Ralvatix.Tools.Scripting.Arguments;
using Ralvatix.Tools.Scripting.ARS.Expressions;
using Ralvatix.Tools.Scripting.ARS.Writers;
using Ralvatix.Tools.Scripting.Scriptable.Items;
using Ralvatix.Tools.Scripting.Scriptable;
using Ralvatix.Tools;
using Ralvatix.Tools.Scripting;
using Ralvatix.ObjectModel.HistoricalService.ServiceSecurityContext;

// Любые пользовательские using(а) необходимо
// указывать выше

namespace Belmeto
{
	/// <summary>
	/// Класс представляет скомпилированную среду исполнения подключаемого к схеме сценария, место для
	/// кода пользовательских сценариев. Изменение данного кода не рекомендуется, так как они будут утеряны при
	/// повторной компилляции скрипта.
	/// </summary>
	public sealed class _RalvatixScriptLoader : System.MarshalByRefObject, IStandartScript
	{
		#region Used Sources
		private Ralvatix.GraphicEngine.Primitives.StrightLine Client;
		private ScriptModule Module;
		private Ralvatix.GraphicEngine.Primitives.StrightLine _primitive;
		#endregion


		#region Используемые методы
		/// <summary>
		/// Метод будет вызван при инициализации сценария
		/// </summary>
		/// <param name="module">Среда исполнения</param>
		public void _RalvatixScriptLoad(Ralvatix.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Ralvatix.GraphicEngine.Primitives.StrightLine)module.Client;			
			_primitive = (Ralvatix.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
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
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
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
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
#endif
			}
		}
	}
}
