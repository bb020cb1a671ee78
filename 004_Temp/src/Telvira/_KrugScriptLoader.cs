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

namespace Telvira
{
	/// <summary>
	/// Класс представляет скомпилированную среду исполнения подключаемого к схеме сценария, место для
	/// кода пользовательских сценариев. Изменение данного кода не рекомендуется, так как они будут утеряны при
	/// повторной компилляции скрипта.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, IStandartScript
	{
		#region Used Sources
		private Krug.GraphicEngine.Primitives.Rectangle Client;
		private ScriptModule Module;
		/// <summary>
		/// Переменные для работы механизма событий
		/// </summary>
		private EventProxy _OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy;
		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction3cf0c3f2a3064fcca36f7dc9c3963002;
		#endregion

		#region Код клиента, вводимый в функции
		#endregion

		#region Свойства связанные с клиентом, получающие и устанавливающие некоторые его параметры(свойства, привязка которых динамическая) 
		private Krug.Tools.Binding.BoundValue _UpperValue;
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public double UpperValue
		{
			get
			{
				if (_UpperValue == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Double).AsDouble; 
				else return _UpperValue.GetValue().AsDouble;
			}
			set
			{				if (_UpperValue != null) _UpperValue.SetValue(new Krug.Tools.AttributeValue(value));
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
			Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;			
			_UpperValue = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("0462744f-c078-4ad2-9a88-8818f4b6f0e3"));
			_OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy = new EventProxy(OnReaction3cf0c3f2a3064fcca36f7dc9c3963002);
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			Reaction3cf0c3f2a3064fcca36f7dc9c3963002 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction3cf0c3f2a3064fcca36f7dc9c3963002");
			Reaction3cf0c3f2a3064fcca36f7dc9c3963002.ReactionStart +=new EventHandler(_OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy.OnEvent);
			_StartUserCode();
		}
		/// <summary>
		/// Метод будет вызван при остановке сценария
		/// </summary>
		public void _Stop()
		{			
			_StopUserCode();
			Reaction3cf0c3f2a3064fcca36f7dc9c3963002.ReactionStart-=new EventHandler(_OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy.OnEvent);
			_OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy=null;
			_primitive = null;
			Reaction3cf0c3f2a3064fcca36f7dc9c3963002 = null;
		}
		#endregion

		#region Методы обслуживающие механизм событий
		private  void OnReaction3cf0c3f2a3064fcca36f7dc9c3963002(object sender, EventArgs e)
		{
			try
			{
Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("3b6059f6-3153-481c-af21-97d8201e87c6")); }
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
