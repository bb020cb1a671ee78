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

namespace Galrotor
{
	/// <summary>
	/// Класс представляет скомпилированную среду исполнения подключаемого к схеме сценария, место для
	/// кода пользовательских сценариев. Изменение данного кода не рекомендуется, так как они будут утеряны при
	/// повторной компилляции скрипта.
	/// </summary>
	public sealed class _RalvatixScriptLoader : System.MarshalByRefObject, IStandartScript
	{
		#region Used Sources
		private Ralvatix.GraphicEngine.Primitives.VolumeRectangle Client;
		private ScriptModule Module;
		/// <summary>
		/// Переменные для работы механизма событий
		/// </summary>
		private EventProxy _OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy;
		private Ralvatix.GraphicEngine.Primitives.VolumeRectangle _primitive;
		private Ralvatix.GraphicEngine.Algorithms.Reactions.Reaction Reactiona1cc621c795e4bc7adbcfe67a2ae4d12;
		#endregion

		#region Код клиента, вводимый в функции
		#endregion

		#region Свойства связанные с клиентом, получающие и устанавливающие некоторые его параметры(свойства, привязка которых динамическая) 
		private Ralvatix.Tools.Binding.BoundValue _ShowFill;
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public bool ShowFill
		{
			get
			{
				if (_ShowFill == null) return new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; 
				else return _ShowFill.GetValue().AsBoolean;
			}
			set
			{				if (_ShowFill != null) _ShowFill.SetValue(new Ralvatix.Tools.AttributeValue(value));
			}
		}
		#endregion


		#region Используемые методы
		/// <summary>
		/// Метод будет вызван при инициализации сценария
		/// </summary>
		/// <param name="module">Среда исполнения</param>
		public void _RalvatixScriptLoad(Ralvatix.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Ralvatix.GraphicEngine.Primitives.VolumeRectangle)module.Client;			
			_ShowFill = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("d140ac98-40e2-4853-9f61-25519e10e750"));
			_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy = new EventProxy(OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12);
			_primitive = (Ralvatix.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12 = (Ralvatix.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactiona1cc621c795e4bc7adbcfe67a2ae4d12");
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
Ralvatix.Tools.AttributeValue av110=new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Boolean);av110.AsBoolean = !ShowFill;ShowFill = av110.AsBoolean; }
			catch(Exception ex)
			{
#if TRACE
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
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
