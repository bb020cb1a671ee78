/*
 * Minimal loader for a report presentation. Load stores the module, casts its client to
 * ReportPresentation and runs an empty start hook, and stop runs an empty stop hook. No arguments
 * are bound and this class never calls Advise on itself.
 */
using System;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Clients.OPCClient;

namespace Krug6f42e125b73946b59787903d94779958 {
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, Krug.Tools.Scripting.IStandartScript {
		Krug.ObjectModel.Reports.ReportPresentation Client;
		ScriptModule Module;

		#region Скрипт
		public void _KrugScriptLoad(ScriptModule module) {
			Module = module;
			// Throws InvalidCastException if the host client is not a ReportPresentation.
			Client = (Krug.ObjectModel.Reports.ReportPresentation)module.Client;
			_StartUserCode();
		}

		public void _Stop() {
			_StopUserCode();
		}
		#endregion

		private void _StartUserCode() {
			// Код запуска скрипта

			try {

/* Код запуска */

			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		private void _StopUserCode() {
			// Код завершения работы скрипта

			try {

/* Код завершения работы */

			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		#region IValueChangedCallback
		public void OnAttributeChanged(BoundValue sender) {
			// Подключенный по связи параметр изменился

			try {

/* Код обработки */

			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);

			}
		}
		#endregion
	}
}
