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

namespace Evdetor
{
	/// <summary>
	/// Класс представляет скомпилированную среду исполнения подключаемого к схеме сценария, место для
	/// кода пользовательских сценариев. Изменение данного кода не рекомендуется, так как они будут утеряны при
	/// повторной компилляции скрипта.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, IStandartScript
	{
		#region Used Sources
		private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
		private ScriptModule Module;
		/// <summary>
		/// Переменные для работы механизма событий
		/// </summary>
		private EventProxy _OnReaction1ba2285be0834f7eb47076218b006adf_Proxy;
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction1ba2285be0834f7eb47076218b006adf;
		#endregion

		#region Код клиента, вводимый в функции
		#endregion



		#region Используемые методы
		/// <summary>
		/// Метод будет вызван при инициализации сценария
		/// </summary>
		/// <param name="module">Среда исполнения</param>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;			
			_OnReaction1ba2285be0834f7eb47076218b006adf_Proxy = new EventProxy(OnReaction1ba2285be0834f7eb47076218b006adf);
			_primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			Reaction1ba2285be0834f7eb47076218b006adf = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction1ba2285be0834f7eb47076218b006adf");
			Reaction1ba2285be0834f7eb47076218b006adf.ReactionStart +=new EventHandler(_OnReaction1ba2285be0834f7eb47076218b006adf_Proxy.OnEvent);
			_StartUserCode();
		}
		/// <summary>
		/// Метод будет вызван при остановке сценария
		/// </summary>
		public void _Stop()
		{			
			_StopUserCode();
			Reaction1ba2285be0834f7eb47076218b006adf.ReactionStart-=new EventHandler(_OnReaction1ba2285be0834f7eb47076218b006adf_Proxy.OnEvent);
			_OnReaction1ba2285be0834f7eb47076218b006adf_Proxy=null;
			_primitive = null;
			Reaction1ba2285be0834f7eb47076218b006adf = null;
		}
		#endregion

		#region Методы обслуживающие механизм событий
		private  void OnReaction1ba2285be0834f7eb47076218b006adf(object sender, EventArgs e)
		{
			try
			{
			}
			catch(Exception ex)
			{
#if TRACE
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
#endif
			}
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
