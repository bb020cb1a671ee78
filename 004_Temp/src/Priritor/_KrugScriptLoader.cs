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

namespace Priritor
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
		private EventProxy _OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy;
		private EventProxy _OnOnTransformationVisibility_Proxy;
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction0ed9bcc84cb54da39dcfacfcfa661bd4;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		#endregion

		#region Код клиента, вводимый в функции
		#endregion

		#region Свойства связанные с клиентом, получающие и устанавливающие некоторые его параметры(свойства, привязка которых динамическая) 
		private Krug.Tools.Binding.BoundValue _IsLightPenMode;
		private Krug.Tools.Binding.BoundValue _CurrentDrawTime;
		private Krug.Tools.Binding.BoundValue _TimeLength;
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public bool IsLightPenMode
		{
			get
			{
				if (_IsLightPenMode == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; 
				else return _IsLightPenMode.GetValue().AsBoolean;
			}
			set
			{				if (_IsLightPenMode != null) _IsLightPenMode.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public System.DateTime CurrentDrawTime
		{
			get
			{
				if (_CurrentDrawTime == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.DateTime).AsDateTime; 
				else return _CurrentDrawTime.GetValue().AsDateTime;
			}
			set
			{				if (_CurrentDrawTime != null) _CurrentDrawTime.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <value>Установка значения</value>        
		/// <returns>Получение значения</returns>        
		public long TimeLength
		{
			get
			{
				if (_TimeLength == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int64).AsInt64; 
				else return _TimeLength.GetValue().AsInt64;
			}
			set
			{				if (_TimeLength != null) _TimeLength.SetValue(new Krug.Tools.AttributeValue(value));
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
			_IsLightPenMode = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("90970350-0d16-405a-be22-e7174b1c4cb3"));
			_CurrentDrawTime = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("4d871a7a-08ca-4f4a-9734-b60b7929a75e"));
			_TimeLength = ((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("f9ff6870-c7f8-467b-813a-c974f951fd26"));
			_OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy = new EventProxy(OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4);
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			_primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction0ed9bcc84cb54da39dcfacfcfa661bd4");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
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
Krug.Tools.AttributeValue av110=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.DateTime);av110.AsDateTime = CurrentDrawTime.AddSeconds((TimeLength/2) * -1);CurrentDrawTime = av110.AsDateTime; }
			catch(Exception ex)
			{
#if TRACE
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
#endif
			}
		}
		private  void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
Krug.GraphicEngine.Algorithms.InOutValuePairCollection av111=new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();Krug.Tools.AttributeValue av112=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);av112.AsObject = 0;Krug.Tools.AttributeValue av113=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);av113.AsInt32 = 0;av111.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(av112,av113));Krug.Tools.AttributeValue av114=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);av114.AsObject = 1;Krug.Tools.AttributeValue av115=new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);av115.AsInt32 = 1;av111.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(av114,av115));Krug.GraphicEngine.VisibilityX av116=Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _IsLightPenMode, av111, Client, new Guid("a70fdce1-83c1-494a-9257-6a7b1c3d673c"));Client.Visibility=av116;}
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
