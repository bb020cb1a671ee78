/*
 * Loads a script for a VolumeRectangle client and recomputes that client's Visibility each time
 * the linked Transformation_Visibility source raises OnTransformation. _KrugScriptLoad stores the
 * module and client, fetches the Value binding by a fixed GUID, resolves the "_primitive" and
 * "Transformation_Visibility" event sources, and subscribes through an EventProxy. _Stop runs user
 * stop code, unsubscribes and clears the references. _Stop uses the proxy and source that the load
 * sets, so it must come after _KrugScriptLoad.
 */
using System;
using System.Data;
using System.Reflection;
using System.Diagnostics;

using Krug.Tools.Scripting;


namespace Eltazo
{
	// Класс-загрузчик
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
		// Переменная, отображающая загружаемый примитив
		private Krug.GraphicEngine.Primitives.VolumeRectangle Client = null;
		
		// Переменная, хранящая ссылку на загрузчик скриптов
		private Krug.Tools.Scripting.ScriptModule Module = null;
		
		// Вспомогательные прокси-объекты обработки связанных событий
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy = null;
		
		// Связанные объекты
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive = null;
		/// <summary>
		/// Event source whose OnTransformation raises OnOnTransformationVisibility through the
		/// proxy.
		/// </summary>
		private Krug.GraphicEngine.Transformation Transformation_Visibility = null;

		
		
		// Значение привязки Value
		private Krug.Tools.Binding.BoundValue _Value = null;
		
 		public bool Value
		{
			get
			{ 
				// With no binding resolved, the getter does not read anything; it returns
				// AsBoolean of a fresh AttributeValue made with type code 7.
				return (_Value != null)? _Value.GetValue().AsBoolean: new Krug.Tools.AttributeValue ((Krug.Tools.AttributeValue.TypeCode) 7).AsBoolean;
			}
			set
			{
				// With no binding, the assignment is dropped without error.
				if (_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		

		// Скриптовая загрузка:
		// 1. Разрешение и / или инициализация элементов и данных,
		// 2. Подписка на события
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			// Сохраним переданное значение
			Module = module;
			
			// Ссылка на скриптуемый объект
			Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;
			
			// Инициализация привязок модели
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue (new System.Guid("d406f5c9-e2ae-4b3c-b185-346a5c9a8ba6"));
				
			
			// Подключение вспомогательных прокси-объектов
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
			
			// Инициализация связанных объектов
			_primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			// The next line subscribes to this object directly, so loading cannot finish unless
			// this source resolves to a Transformation.
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			
			// Подписка на события
			Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
	
			// Пользовательская инициализация
			_StartUserCode();
		}

		// Скриптовая выгрузка:
		// 1. Отписка от событий
		// 2. Освобождение ресурсов
		public void _Stop()
		{
			// Пользовательский останов
			_StopUserCode();
		
			// Отписка от событий
			Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
		
			// Освобождение ресурсов
			_OnOnTransformationVisibility_Proxy = null;

			_primitive = null;
			// Cleared only after the unsubscribe above, which still needs the reference.
			Transformation_Visibility = null;	
		}


		// Обработчик независимого события модели: при преобразовании примитива
		private void OnOnTransformationVisibility(object sender, System.EventArgs e)
		{
			// Any exception while building or assigning the result is logged as a warning and
			// swallowed, so Client.Visibility stays as it was.
			try
			{
				
				// Builds a two-entry lookup of in/out pairs: input object 1 maps to Int32 0 and
				// input object 0 maps to Int32 1.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection keys = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection ();
				Krug.Tools.AttributeValue attributeValue1 = new Krug.Tools.AttributeValue ((Krug.Tools.AttributeValue.TypeCode) 11); 
				attributeValue1.AsObject = 1;
				Krug.Tools.AttributeValue result1 = new Krug.Tools.AttributeValue ((Krug.Tools.AttributeValue.TypeCode) 3); 
				result1.AsInt32 = 0;
				keys.Add (new Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue1, result1));
				Krug.Tools.AttributeValue attributeValue2 = new Krug.Tools.AttributeValue ((Krug.Tools.AttributeValue.TypeCode) 11); 
				attributeValue2.AsObject = 0;
				Krug.Tools.AttributeValue result2 = new Krug.Tools.AttributeValue ((Krug.Tools.AttributeValue.TypeCode) 3); 
				result2.AsInt32 = 1;
				keys.Add (new Krug.GraphicEngine.Algorithms.InOutValuePair(attributeValue2, result2));
				// FunctionExpression receives the current Visibility, the raw binding (not the
				// Value property), the lookup, the client and a fixed GUID; its result replaces
				// the client's Visibility on the next line.
				Krug.GraphicEngine.VisibilityX visibility = (Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression((Client).Visibility, _Value, keys, Client, new System.Guid("4cb3eec7-ed3c-4011-a76c-0adb2457c317")));
				(Client).Visibility = visibility;
				
			}
			catch (System.Exception exception)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exception);
			}
		}
		

		// Пользовательская функция загрузки объекта
		private void _StartUserCode()
		{
			// Exceptions raised by user start code are logged with event id 0 and not rethrown, so
			// _KrugScriptLoad still returns normally.
			try
			{
				
			}
			catch (System.Exception exception)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exception);
			}
		}

		
		// Пользовательская функция выгрузки объекта
		private void _StopUserCode()
		{
			// As in start, a failure here is logged and _Stop still goes on to unsubscribe and
			// clear its references.
			try
			{
				
			}
			catch (System.Exception exception)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exception);
			}
		}
    }
}
