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

namespace Galrotor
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
		private EventProxy _OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy;
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactiona1cc621c795e4bc7adbcfe67a2ae4d12;
		#endregion

		#region Код клиента, вводимый в функции
		#endregion

		#region Свойства связанные с клиентом, получающие и устанавливающие некоторые его параметры(свойства, привязка которых динамическая) 
		private Krug.Tools.Binding.BoundValue _ShowFill;
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public bool ShowFill
		{
			get
			{
				if (_ShowFill == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; 
				else return _ShowFill.GetValue().AsBoolean;
			}
			set
			{				if (_ShowFill != null) _ShowFill.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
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
			_ShowFill = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("d140ac98-40e2-4853-9f61-25519e10e750"));
			_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy = new EventProxy(OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12);
			_primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactiona1cc621c795e4bc7adbcfe67a2ae4d12");
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12.ReactionStart +=new EventHandler(_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy.OnEvent);
			_StartUserCode();
		}
		/// <summary>
		/// Метод будет вызван при остановке сценария
		/// </summary>
		public void _Stop()
		{			
			_StopUserCode();
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12.ReactionStart-=new EventHandler(_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy.OnEvent);
			_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy=null;
			_primitive = null;
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12 = null;
		}
		#endregion

		#region Методы обслуживающие механизм событий
		private  void OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12(object sender, EventArgs e)
		{
			try
			{
Krug.Tools.AttributeValue av110=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean);av110.AsBoolean = !ShowFill;ShowFill = av110.AsBoolean; }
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
