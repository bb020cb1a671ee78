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

namespace Priritor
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
		private EventProxy _OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy;
		private EventProxy _OnOnTransformationVisibility_Proxy;
		private Ralvatix.GraphicEngine.Primitives.VolumeRectangle _primitive;
		private Ralvatix.GraphicEngine.Algorithms.Reactions.Reaction Reaction0ed9bcc84cb54da39dcfacfcfa661bd4;
		private Ralvatix.GraphicEngine.Transformation Transformation_Visibility;
		#endregion

		#region Код клиента, вводимый в функции
		#endregion

		#region Свойства связанные с клиентом, получающие и устанавливающие некоторые его параметры(свойства, привязка которых динамическая) 
		private Ralvatix.Tools.Binding.BoundValue _IsLightPenMode;
		private Ralvatix.Tools.Binding.BoundValue _CurrentDrawTime;
		private Ralvatix.Tools.Binding.BoundValue _TimeLength;
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public bool IsLightPenMode
		{
			get
			{
				if (_IsLightPenMode == null) return new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; 
				else return _IsLightPenMode.GetValue().AsBoolean;
			}
			set
			{				if (_IsLightPenMode != null) _IsLightPenMode.SetValue(new Ralvatix.Tools.AttributeValue(value));
			}
		}
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public System.DateTime CurrentDrawTime
		{
			get
			{
				if (_CurrentDrawTime == null) return new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.DateTime).AsDateTime; 
				else return _CurrentDrawTime.GetValue().AsDateTime;
			}
			set
			{				if (_CurrentDrawTime != null) _CurrentDrawTime.SetValue(new Ralvatix.Tools.AttributeValue(value));
			}
		}
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public long TimeLength
		{
			get
			{
				if (_TimeLength == null) return new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int64).AsInt64; 
				else return _TimeLength.GetValue().AsInt64;
			}
			set
			{				if (_TimeLength != null) _TimeLength.SetValue(new Ralvatix.Tools.AttributeValue(value));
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
			_IsLightPenMode = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("90970350-0d16-405a-be22-e7174b1c4cb3"));
			_CurrentDrawTime = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("4d871a7a-08ca-4f4a-9734-b60b7929a75e"));
			_TimeLength = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("f9ff6870-c7f8-467b-813a-c974f951fd26"));
			_OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy = new EventProxy(OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4);
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			_primitive = (Ralvatix.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4 = (Ralvatix.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction0ed9bcc84cb54da39dcfacfcfa661bd4");
			Transformation_Visibility = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4.ReactionStart +=new EventHandler(_OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation +=new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}
		/// <summary>
		/// Метод будет вызван при остановке сценария
		/// </summary>
		public void _Stop()
		{			
			_StopUserCode();
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4.ReactionStart-=new EventHandler(_OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation-=new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy=null;
			_OnOnTransformationVisibility_Proxy=null;
			_primitive = null;
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4 = null;
			Transformation_Visibility = null;
		}
		#endregion

		#region Методы обслуживающие механизм событий
		private  void OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4(object sender, EventArgs e)
		{
			try
			{
Ralvatix.Tools.AttributeValue av110=new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.DateTime);av110.AsDateTime = CurrentDrawTime.AddSeconds((TimeLength/2) * -1);CurrentDrawTime = av110.AsDateTime; }
			catch(Exception ex)
			{
#if TRACE
				Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
#endif
			}
		}
		private  void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection av111=new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();Ralvatix.Tools.AttributeValue av112=new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object);av112.AsObject = 0;Ralvatix.Tools.AttributeValue av113=new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32);av113.AsInt32 = 0;av111.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(av112,av113));Ralvatix.Tools.AttributeValue av114=new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object);av114.AsObject = 1;Ralvatix.Tools.AttributeValue av115=new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32);av115.AsInt32 = 1;av111.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(av114,av115));Ralvatix.GraphicEngine.VisibilityX av116=Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _IsLightPenMode, av111, Client, new Guid("a70fdce1-83c1-494a-9257-6a7b1c3d673c"));Client.Visibility=av116;}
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
