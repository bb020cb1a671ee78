using System;
using System.Reflection;
using System.Diagnostics;

using Krug.Tools.Scripting;


namespace Gartalio
{
	// Класс-загрузчик
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
		// Переменная, отображающая загружаемый примитив
		private Krug.GraphicEngine.Primitives.Polygon Client = null;
		
		// Переменная, хранящая ссылку на загрузчик скриптов
		private Krug.Tools.Scripting.ScriptModule Module = null;
		
		// Связанные объекты
		private Krug.GraphicEngine.Primitives.Polygon _primitive = null;

		

		// Скриптовая загрузка:
		// 1. Разрешение и / или инициализация элементов и данных,
		// 2. Подписка на события
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			// Сохраним переданное значение
			Module = module;
			
			// Ссылка на скриптуемый объект
			Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;
			
			
			// Инициализация связанных объектов
			_primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
			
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
		
			// Освобождение ресурсов

			_primitive = null;
		}




		// Пользовательская функция загрузки объекта
		private void _StartUserCode()
		{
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
