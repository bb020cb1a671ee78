/*
 * Resets a boolean output about one second after a change is seen. Loading binds Vux_telejka
 * (read/write) and Vux_telejka_Start (read-only), subscribes to those flagged IsStartScript and
 * attaches the timer handler. Each notification enables a 1000 ms System.Timers.Timer. When the
 * timer elapses, the handler disables it and writes false to Vux_telejka, so it fires once per
 * enabling. Stopping disables the timer, detaches the handler and then unsubscribes.
 */
using System;
using System.Threading;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Clients.OPCClient;

using System.Windows.Forms;

namespace Krugc6c7e5b7e2014cefb3bc7d4c5e0fd673 {
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, Krug.Tools.Scripting.IStandartScript {
		Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
		ScriptModule Module;

		#region Внутренние реквизиты
		BoundValue _Vux_telejka;

		BoundValue _Vux_telejka_Start;

		/// <summary>
		/// Created with the instance. Its interval and handler are set only in the start hook, and
		/// it stays disabled until the first notification.
		/// </summary>
		System.Timers.Timer timer = new System.Timers.Timer();
		#endregion

		#region Внешние реквизиты
		public bool Vux_telejka {
			get {
				return _Vux_telejka == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Vux_telejka.GetValue().AsBoolean;
			}
			set {
				if (_Vux_telejka != null) _Vux_telejka.SetValue(new AttributeValue(value));
			}
		}

		public bool Vux_telejka_Start {
			get {
				return _Vux_telejka_Start == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Vux_telejka_Start.GetValue().AsBoolean;
			}
		}
		#endregion

		#region Скрипт
		/// <summary>
		/// Runs on a thread-pool thread because no SynchronizingObject is set. Disabling the timer
		/// first turns the repeating timer into a one-shot.
		/// </summary>
		private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
		{
		   timer.Enabled = false;
		   Vux_telejka = false;
		}

		public void _KrugScriptLoad(ScriptModule module) {
			Module = module;
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			_Vux_telejka = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"e057c8ec-b1c3-4b81-9b0a-89f1df1c95ba"));
			_Vux_telejka_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"9c92e652-4363-422a-9cdd-7e9a9224c8a8"));

			if (Module.ArgumentEngine.GetArgument(new Guid(@"e057c8ec-b1c3-4b81-9b0a-89f1df1c95ba")).IsStartScript && _Vux_telejka != null)
				_Vux_telejka.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"9c92e652-4363-422a-9cdd-7e9a9224c8a8")).IsStartScript && _Vux_telejka_Start != null)
				_Vux_telejka_Start.Advise(this);

			_StartUserCode();
		}

		public void _Stop() {
			_StopUserCode();

			if (Module.ArgumentEngine.GetArgument(new Guid(@"e057c8ec-b1c3-4b81-9b0a-89f1df1c95ba")).IsStartScript && _Vux_telejka != null)
				_Vux_telejka.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"9c92e652-4363-422a-9cdd-7e9a9224c8a8")).IsStartScript && _Vux_telejka_Start != null)
				_Vux_telejka_Start.Unadvise(this);
		}
		#endregion

		/// <summary>
		/// The handler is attached once per load; OnAttributeChanged is what enables the timer.
		/// </summary>
		private void _StartUserCode() {
			// Код запуска скрипта

			try {

/* Код запуска */
				timer.Interval = 1000; // Вводим период, что будет тикать таймер
				// Подключаем в созданный таймер нашу функцию обратного вызова
				timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		private void _StopUserCode() {
			// Код завершения работы скрипта

			try {

/* Код завершения работы */
				timer.Enabled = false;
				// A new delegate for the same method and target compares equal, so this removes
				// the handler added at start.
				timer.Elapsed -= new System.Timers.ElapsedEventHandler(OnTimedEvent);
			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		#region IValueChangedCallback
		/// <summary>
		/// Enables the timer on any change of either watched value, whatever the new value is.
		/// Enabling a timer that is already running leaves it running.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender) {
			// Подключенный по связи параметр изменился

			try {

/* Код обработки */
				timer.Enabled = true;
			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		#endregion
	}
}
