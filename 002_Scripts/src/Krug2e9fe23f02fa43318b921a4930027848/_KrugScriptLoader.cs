/*
 * Binds one boolean input and four float outputs by fixed argument GUIDs and keeps the outputs in
 * step with the input. Loading resolves each bound value, subscribes this object to those whose
 * argument is marked IsStartScript, and then runs the start hook. Stopping runs the stop hook
 * first and then unsubscribes under the same conditions. On each notification, OnAttributeChanged
 * reads Value_osn and writes 1000 to all four floats when it is true, or -1000 when it is false.
 * An unbound value reads as the default of its AttributeValue type and ignores writes.
 */
using System;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Clients.OPCClient;

namespace Krug2e9fe23f02fa43318b921a4930027848 {
	/// <summary>
	/// The host drives load and stop through IStandartScript, and change notifications arrive
	/// through IValueChangedCallback. MarshalByRefObject lets the instance be called across an
	/// application domain boundary.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, Krug.Tools.Scripting.IStandartScript {
		Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
		ScriptModule Module;

		#region Внутренние реквизиты
		/// <summary>
		/// Each BoundValue stays null if the argument engine returns no binding for its GUID, and
		/// each accessor and subscription checks for that.
		/// </summary>
		BoundValue _Value_osn;

		BoundValue _Value_gr;

		BoundValue _Value_zona3;

		BoundValue _Value_zona2;

		BoundValue _Value_zona1;
		#endregion

		#region Внешние реквизиты
		/// <summary>
		/// Read-only: there is no setter, so this script never writes the input.
		/// </summary>
		public bool Value_osn {
			get {
				return _Value_osn == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value_osn.GetValue().AsBoolean;
			}
		}

		public float Value_gr {
			get {
				return _Value_gr == null ? new AttributeValue(AttributeValue.TypeCode.Single).AsSingle : _Value_gr.GetValue().AsSingle;
			}
			set {
				// A write does nothing when the value is unbound.
				if (_Value_gr != null) _Value_gr.SetValue(new AttributeValue(value));
			}
		}

		public float Value_zona3 {
			get {
				return _Value_zona3 == null ? new AttributeValue(AttributeValue.TypeCode.Single).AsSingle : _Value_zona3.GetValue().AsSingle;
			}
			set {
				if (_Value_zona3 != null) _Value_zona3.SetValue(new AttributeValue(value));
			}
		}

		public float Value_zona2 {
			get {
				return _Value_zona2 == null ? new AttributeValue(AttributeValue.TypeCode.Single).AsSingle : _Value_zona2.GetValue().AsSingle;
			}
			set {
				if (_Value_zona2 != null) _Value_zona2.SetValue(new AttributeValue(value));
			}
		}

		public float Value_zona1 {
			get {
				return _Value_zona1 == null ? new AttributeValue(AttributeValue.TypeCode.Single).AsSingle : _Value_zona1.GetValue().AsSingle;
			}
			set {
				if (_Value_zona1 != null) _Value_zona1.SetValue(new AttributeValue(value));
			}
		}
		#endregion

		#region Скрипт
		/// <summary>
		/// Order matters here. Module must be set before the bound values are resolved from its
		/// ArgumentEngine, and subscriptions are made before the start hook runs. The cast of
		/// Client throws if the host supplies a different client type.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module) {
			Module = module;
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			_Value_osn = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"81b530d2-3d96-47b3-8bcc-9fb25993a49e"));
			_Value_gr = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"42a59868-63a7-45c7-a211-8930d5e51fd7"));
			_Value_zona3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"cff9aa4a-811e-4648-ab7c-13d7d005cdeb"));
			_Value_zona2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"4636d482-1fd2-4ff6-894f-44827a24ed73"));
			_Value_zona1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"25eea646-b62c-493d-9995-5c558569e53d"));

			// Only arguments flagged IsStartScript lead to OnAttributeChanged calls. The same GUID
			// is looked up again here to get its argument metadata.
			if (Module.ArgumentEngine.GetArgument(new Guid(@"81b530d2-3d96-47b3-8bcc-9fb25993a49e")).IsStartScript && _Value_osn != null)
				_Value_osn.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"42a59868-63a7-45c7-a211-8930d5e51fd7")).IsStartScript && _Value_gr != null)
				_Value_gr.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"cff9aa4a-811e-4648-ab7c-13d7d005cdeb")).IsStartScript && _Value_zona3 != null)
				_Value_zona3.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"4636d482-1fd2-4ff6-894f-44827a24ed73")).IsStartScript && _Value_zona2 != null)
				_Value_zona2.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"25eea646-b62c-493d-9995-5c558569e53d")).IsStartScript && _Value_zona1 != null)
				_Value_zona1.Advise(this);

			_StartUserCode();
		}

		/// <summary>
		/// Unadvise uses the same conditions as load, so it matches each subscription made there.
		/// The stop hook runs while those subscriptions are still active.
		/// </summary>
		public void _Stop() {
			_StopUserCode();

			if (Module.ArgumentEngine.GetArgument(new Guid(@"81b530d2-3d96-47b3-8bcc-9fb25993a49e")).IsStartScript && _Value_osn != null)
				_Value_osn.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"42a59868-63a7-45c7-a211-8930d5e51fd7")).IsStartScript && _Value_gr != null)
				_Value_gr.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"cff9aa4a-811e-4648-ab7c-13d7d005cdeb")).IsStartScript && _Value_zona3 != null)
				_Value_zona3.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"4636d482-1fd2-4ff6-894f-44827a24ed73")).IsStartScript && _Value_zona2 != null)
				_Value_zona2.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"25eea646-b62c-493d-9995-5c558569e53d")).IsStartScript && _Value_zona1 != null)
				_Value_zona1.Unadvise(this);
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
		/// <summary>
		/// The handler ignores which value changed; any notification recomputes all four outputs
		/// from Value_osn. Exceptions are logged as warnings and not rethrown.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender) {
			// Подключенный по связи параметр изменился

			try {

/* Код обработки */
				
				if (Value_osn){
					Value_gr=1000;
					Value_zona1=1000;
					Value_zona2=1000;
					Value_zona3=1000;
				}
				// Value_osn is read again from the bound value here rather than reusing the result
				// of the first test.
				if (Value_osn==false){
					Value_gr=-1000;
					Value_zona1=-1000;
					Value_zona2=-1000;
					Value_zona3=-1000;
				}

			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		#endregion
	}
}
