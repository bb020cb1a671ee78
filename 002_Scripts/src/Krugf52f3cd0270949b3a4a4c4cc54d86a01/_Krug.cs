/*
 * Runs alarm evaluation for one analog measurement whose inputs and outputs are host bound values.
 * _KrugScriptLoad first stores the module, then resolves every bound value by its argument Guid,
 * then subscribes this object to change notices for arguments flagged IsStartScript, and only then
 * runs the start hook. Each notice lands in OnAttributeChanged. That method reads the stop flag,
 * inhibit flag, quality, value and four limits through the properties, writes alarm flags and a
 * numeric Status_32Color code back through the same properties, and ends with an all-clear check.
 * _Stop runs the stop hook and then removes the subscriptions _KrugScriptLoad made, using the same
 * conditions.
 */
using System;

namespace Krugf52f3cd0270949b3a4a4c4cc54d86a01 {
	
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	
	/// <summary>
	/// Derives from MarshalByRefObject, so callers in another application domain reach this
	/// instance through a proxy rather than a copy. It is loaded through IStandartScript and is
	/// notified through IValueChangedCallback.OnAttributeChanged.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback,
	Krug.Tools.Scripting.IStandartScript
{
    /// <summary>
    /// Set in _KrugScriptLoad by casting module.Client, so a client of any other type throws
    /// InvalidCastException there.
    /// </summary>
    private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
    /// <summary>
    /// Set first in _KrugScriptLoad. Every Guid lookup in _KrugScriptLoad and _Stop goes through
    /// its ArgumentEngine, so _Stop must not run before a load has assigned it.
    /// </summary>
    private Krug.Tools.Scripting.ScriptModule Module;
    /// <summary>
    /// Live bindings that OnAttributeChanged reads and writes. Any of them stays null when
    /// GetBoundValue finds nothing for its Guid, and the matching property then falls back to a
    /// default read and ignores writes.
    /// </summary>
    Krug.Tools.Binding.BoundValue _Quality;
    Krug.Tools.Binding.BoundValue _StopOpros;
    Krug.Tools.Binding.BoundValue _Alarm_32Inh;
    Krug.Tools.Binding.BoundValue _Status_32Color;
    Krug.Tools.Binding.BoundValue _Valid_32Alm_32New;
    Krug.Tools.Binding.BoundValue _Valid_32Alm;
    Krug.Tools.Binding.BoundValue _Value;
    Krug.Tools.Binding.BoundValue _On_32Almhh_32New;
    Krug.Tools.Binding.BoundValue _On_32Almhh;
    Krug.Tools.Binding.BoundValue _On_32Almh_32New;
    Krug.Tools.Binding.BoundValue _On_32Almh;
    Krug.Tools.Binding.BoundValue _On_32Alml_32New;
    Krug.Tools.Binding.BoundValue _On_32Alml;
    Krug.Tools.Binding.BoundValue _On_32Almll_32New;
    Krug.Tools.Binding.BoundValue _On_32Almll;
    Krug.Tools.Binding.BoundValue __95HiHi_32Limit;
    Krug.Tools.Binding.BoundValue __95LoLo_32Limit;
    Krug.Tools.Binding.BoundValue __95Hi_32Limit;
    Krug.Tools.Binding.BoundValue __95Lo_32Limit;
    /// <summary>
    /// Bindings with the _Start suffix are resolved and subscribed like the live ones, but only
    /// read-only properties are exposed for them, and OnAttributeChanged never reads them.
    /// </summary>
    Krug.Tools.Binding.BoundValue _Quality_Start;
    Krug.Tools.Binding.BoundValue _StopOpros_Start;
    Krug.Tools.Binding.BoundValue _Alam_32Inh_Start;
    Krug.Tools.Binding.BoundValue _Status_32Color_Start;
    Krug.Tools.Binding.BoundValue _Valid_32Alm_32New_Start;
    Krug.Tools.Binding.BoundValue _Valid_32Alm_Start;
    Krug.Tools.Binding.BoundValue _Value_Start;
    Krug.Tools.Binding.BoundValue _On_32Almhh_32New_Start;
    Krug.Tools.Binding.BoundValue _On_32Almhh_Start;
    Krug.Tools.Binding.BoundValue _On_32Almh_32New_Start;
    Krug.Tools.Binding.BoundValue _On_32Almh_Start;
    Krug.Tools.Binding.BoundValue _On_32Alml_32New_Start;
    Krug.Tools.Binding.BoundValue _On_32Alml_Start;
    Krug.Tools.Binding.BoundValue _On_32Almll_32New_Start;
    Krug.Tools.Binding.BoundValue _On_32Almll_Start;
    Krug.Tools.Binding.BoundValue __95HiHi_32Limit_Start;
    Krug.Tools.Binding.BoundValue __95LoLo_32Limit_Start;
    Krug.Tools.Binding.BoundValue __95Hi_32Limit_Start;
    Krug.Tools.Binding.BoundValue __95Lo_32Limit_Start;
		
		/// <summary>
		/// Every read-write property below works the same way. With no binding, the getter returns
		/// the typed accessor of a fresh AttributeValue built for the matching TypeCode (Int32
		/// here). With a binding, it reads GetValue on each access, so nothing is cached. The
		/// setter wraps the value in an AttributeValue and does nothing when the binding is null.
		/// </summary>
		public int Quality {
			get {
				if (_Quality == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				return _Quality.GetValue().AsInt32;
			}
			set {
				if (_Quality != null)
					_Quality.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// OnAttributeChanged tests this flag first. When it is true, Status_32Color becomes 1 and
		/// no quality, limit or alarm flag is evaluated or changed.
		/// </summary>
		public bool StopOpros {
			get {
				if (_StopOpros == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _StopOpros.GetValue().AsBoolean;
			}
			set {
				if (_StopOpros != null)
					_StopOpros.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Checked second in OnAttributeChanged. It only takes effect when StopOpros is false, and
		/// it then sets Status_32Color to 2 and skips all limit checks.
		/// </summary>
		public bool Alarm_32Inh {
			get {
				if (_Alarm_32Inh == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Alarm_32Inh.GetValue().AsBoolean;
			}
			set {
				if (_Alarm_32Inh != null)
					_Alarm_32Inh.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Output code chosen by OnAttributeChanged: 1 stop, 2 inhibit, 3 or 4 bad or uncertain
		/// quality, 5 or 8 for the outer limits, 6 or 9 for the inner limits, 10 when everything is
		/// clear. When several limit branches match, the last one written wins.
		/// </summary>
		public byte Status_32Color {
			get {
				if (_Status_32Color == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte).AsByte;
				return _Status_32Color.GetValue().AsByte;
			}
			set {
				if (_Status_32Color != null)
					_Status_32Color.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// The setter exists, but OnAttributeChanged only ever writes false here, in the all-clear
		/// step. A true value can therefore only come from the binding, and it selects code 4
		/// instead of 3 on bad quality.
		/// </summary>
		public bool Valid_32Alm_32New {
			get {
				if (_Valid_32Alm_32New == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Valid_32Alm_32New.GetValue().AsBoolean;
			}
			set {
				if (_Valid_32Alm_32New != null)
					_Valid_32Alm_32New.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Set true on bad or uncertain quality and false on good quality. The final all-clear test
		/// reads it back, so a true value here blocks code 10.
		/// </summary>
		public bool Valid_32Alm {
			get {
				if (_Valid_32Alm == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Valid_32Alm.GetValue().AsBoolean;
			}
			set {
				if (_Valid_32Alm != null)
					_Valid_32Alm.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Measurement compared against the four limits. It is a float, so a NaN makes every
		/// comparison false, and a NaN value with good quality clears all four limit alarms.
		/// </summary>
		public float Value {
			get {
				if (_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return _Value.GetValue().AsSingle;
			}
			set {
				if (_Value != null)
					_Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Like the other four flags with the 32New suffix, OnAttributeChanged only writes false to
		/// this one, when its limit stops matching. While the limit matches, a true value read from
		/// the binding switches the code from the first-time variant to the second (5 to 8, or 6 to
		/// 9).
		/// </summary>
		public bool On_32Almhh_32New {
			get {
				if (_On_32Almhh_32New == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almhh_32New.GetValue().AsBoolean;
			}
			set {
				if (_On_32Almhh_32New != null)
					_On_32Almhh_32New.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool On_32Almhh {
			get {
				if (_On_32Almhh == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almhh.GetValue().AsBoolean;
			}
			set {
				if (_On_32Almhh != null)
					_On_32Almhh.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool On_32Almh_32New {
			get {
				if (_On_32Almh_32New == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almh_32New.GetValue().AsBoolean;
			}
			set {
				if (_On_32Almh_32New != null)
					_On_32Almh_32New.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool On_32Almh {
			get {
				if (_On_32Almh == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almh.GetValue().AsBoolean;
			}
			set {
				if (_On_32Almh != null)
					_On_32Almh.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool On_32Alml_32New {
			get {
				if (_On_32Alml_32New == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Alml_32New.GetValue().AsBoolean;
			}
			set {
				if (_On_32Alml_32New != null)
					_On_32Alml_32New.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool On_32Alml {
			get {
				if (_On_32Alml == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Alml.GetValue().AsBoolean;
			}
			set {
				if (_On_32Alml != null)
					_On_32Alml.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool On_32Almll_32New {
			get {
				if (_On_32Almll_32New == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almll_32New.GetValue().AsBoolean;
			}
			set {
				if (_On_32Almll_32New != null)
					_On_32Almll_32New.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public bool On_32Almll {
			get {
				if (_On_32Almll == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almll.GetValue().AsBoolean;
			}
			set {
				if (_On_32Almll != null)
					_On_32Almll.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Limits are single-precision floats. A limit equal to 0 switches off its own check in
		/// OnAttributeChanged. Because of that, a threshold of exactly zero cannot be used.
		/// </summary>
		public float _95HiHi_32Limit {
			get {
				if (__95HiHi_32Limit == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return __95HiHi_32Limit.GetValue().AsSingle;
			}
			set {
				if (__95HiHi_32Limit != null)
					__95HiHi_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public float _95LoLo_32Limit {
			get {
				if (__95LoLo_32Limit == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return __95LoLo_32Limit.GetValue().AsSingle;
			}
			set {
				if (__95LoLo_32Limit != null)
					__95LoLo_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public float _95Hi_32Limit {
			get {
				if (__95Hi_32Limit == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return __95Hi_32Limit.GetValue().AsSingle;
			}
			set {
				if (__95Hi_32Limit != null)
					__95Hi_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		public float _95Lo_32Limit {
			get {
				if (__95Lo_32Limit == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return __95Lo_32Limit.GetValue().AsSingle;
			}
			set {
				if (__95Lo_32Limit != null)
					__95Lo_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// The _Start properties are getters only, with the same null fallback as the read-write
		/// ones. No code in this class reads them.
		/// </summary>
		public int Quality_Start {
			get {
				if (_Quality_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				return _Quality_Start.GetValue().AsInt32;
			}
		}
		public bool StopOpros_Start {
			get {
				if (_StopOpros_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _StopOpros_Start.GetValue().AsBoolean;
			}
		}
		public bool Alam_32Inh_Start {
			get {
				if (_Alam_32Inh_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Alam_32Inh_Start.GetValue().AsBoolean;
			}
		}
		public byte Status_32Color_Start {
			get {
				if (_Status_32Color_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte).AsByte;
				return _Status_32Color_Start.GetValue().AsByte;
			}
		}
		public bool Valid_32Alm_32New_Start {
			get {
				if (_Valid_32Alm_32New_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Valid_32Alm_32New_Start.GetValue().AsBoolean;
			}
		}
		public bool Valid_32Alm_Start {
			get {
				if (_Valid_32Alm_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Valid_32Alm_Start.GetValue().AsBoolean;
			}
		}
		public float Value_Start {
			get {
				if (_Value_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return _Value_Start.GetValue().AsSingle;
			}
		}
		public bool On_32Almhh_32New_Start {
			get {
				if (_On_32Almhh_32New_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almhh_32New_Start.GetValue().AsBoolean;
			}
		}
		public bool On_32Almhh_Start {
			get {
				if (_On_32Almhh_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almhh_Start.GetValue().AsBoolean;
			}
		}
		public bool On_32Almh_32New_Start {
			get {
				if (_On_32Almh_32New_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almh_32New_Start.GetValue().AsBoolean;
			}
		}
		public bool On_32Almh_Start {
			get {
				if (_On_32Almh_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almh_Start.GetValue().AsBoolean;
			}
		}
		public bool On_32Alml_32New_Start {
			get {
				if (_On_32Alml_32New_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Alml_32New_Start.GetValue().AsBoolean;
			}
		}
		public bool On_32Alml_Start {
			get {
				if (_On_32Alml_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Alml_Start.GetValue().AsBoolean;
			}
		}
		public bool On_32Almll_32New_Start {
			get {
				if (_On_32Almll_32New_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almll_32New_Start.GetValue().AsBoolean;
			}
		}
		public bool On_32Almll_Start {
			get {
				if (_On_32Almll_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _On_32Almll_Start.GetValue().AsBoolean;
			}
		}
		public float _95HiHi_32Limit_Start {
			get {
				if (__95HiHi_32Limit_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return __95HiHi_32Limit_Start.GetValue().AsSingle;
			}
		}
		public float _95LoLo_32Limit_Start {
			get {
				if (__95LoLo_32Limit_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return __95LoLo_32Limit_Start.GetValue().AsSingle;
			}
		}
		public float _95Hi_32Limit_Start {
			get {
				if (__95Hi_32Limit_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return __95Hi_32Limit_Start.GetValue().AsSingle;
			}
		}
		public float _95Lo_32Limit_Start {
			get {
				if (__95Lo_32Limit_Start == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return __95Lo_32Limit_Start.GetValue().AsSingle;
			}
		}
		
		/// <summary>
		/// Called by the host to start the script. The order matters: Module must be set before any
		/// lookup, every binding must be resolved before Advise, and Advise must run before
		/// _StartUserCode so that notices can reach OnAttributeChanged once start code runs.
		/// </summary>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			// A Client that is not a ScriptDescriptor throws InvalidCastException here. That
			// happens before any binding is resolved, so no subscription is left behind.
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
						// Each lookup casts ArgumentEngine to ArgumentEngineWithBoundValues and
						// asks for one Guid. The same Guid appears again in the Advise block and
						// the Unadvise block, so changing a Guid means editing all three places to
						// keep them matched.
						_Quality = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022"));
			_StopOpros = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842"));
			_Alarm_32Inh = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c"));
			_Status_32Color = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f"));
			_Valid_32Alm_32New = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c"));
			_Valid_32Alm = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b"));
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6578855c-04fb-4b31-a789-55f508f0c3d6"));
			_On_32Almhh_32New = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3"));
			_On_32Almhh = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("144e9b93-e390-49aa-bb63-848ee0f8e336"));
			_On_32Almh_32New = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6db52f8d-a474-4016-befe-800283b9e809"));
			_On_32Almh = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9"));
			_On_32Alml_32New = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845"));
			_On_32Alml = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("86a0eaf6-c108-467d-8717-d8c4253465cd"));
			_On_32Almll_32New = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09"));
			_On_32Almll = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5"));
			__95HiHi_32Limit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12"));
			__95LoLo_32Limit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc"));
			__95Hi_32Limit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("29091dc7-51df-4557-bc03-b3ae100dfbde"));
			__95Lo_32Limit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb"));
			// The _Start bindings are resolved from their own Guids, separate from the live ones
			// above.
			_Quality_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e"));
			_StopOpros_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d"));
			_Alam_32Inh_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e"));
			_Status_32Color_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e"));
			_Valid_32Alm_32New_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739"));
			_Valid_32Alm_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1"));
			_Value_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7"));
			_On_32Almhh_32New_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("761d725f-9726-4b69-9422-996a7dbaf06c"));
			_On_32Almhh_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99"));
			_On_32Almh_32New_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("487ca91e-b58b-4738-9634-1aa9c996ba80"));
			_On_32Almh_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc"));
			_On_32Alml_32New_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc"));
			_On_32Alml_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4e49170f-3220-407e-9c02-48c1e1e3abba"));
			_On_32Almll_32New_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7"));
			_On_32Almll_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("026955fa-c8c4-4c63-87c6-43987b892d76"));
			__95HiHi_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5"));
			__95LoLo_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a3369213-baa0-4d1c-9589-c61547e43be8"));
			__95Hi_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e"));
			__95Lo_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("30bebf08-1712-485e-b57a-51061629a545"));
						// A binding is subscribed only when its argument is flagged IsStartScript
						// and the binding was found. Arguments without the flag are still
						// readable, but changing them does not run OnAttributeChanged.
						if ( Module.ArgumentEngine.GetArgument(new Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022")).IsStartScript && _Quality != null)
				_Quality.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842")).IsStartScript && _StopOpros != null)
				_StopOpros.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c")).IsStartScript && _Alarm_32Inh != null)
				_Alarm_32Inh.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f")).IsStartScript && _Status_32Color != null)
				_Status_32Color.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c")).IsStartScript && _Valid_32Alm_32New != null)
				_Valid_32Alm_32New.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b")).IsStartScript && _Valid_32Alm != null)
				_Valid_32Alm.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("6578855c-04fb-4b31-a789-55f508f0c3d6")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3")).IsStartScript && _On_32Almhh_32New != null)
				_On_32Almhh_32New.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("144e9b93-e390-49aa-bb63-848ee0f8e336")).IsStartScript && _On_32Almhh != null)
				_On_32Almhh.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("6db52f8d-a474-4016-befe-800283b9e809")).IsStartScript && _On_32Almh_32New != null)
				_On_32Almh_32New.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9")).IsStartScript && _On_32Almh != null)
				_On_32Almh.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845")).IsStartScript && _On_32Alml_32New != null)
				_On_32Alml_32New.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("86a0eaf6-c108-467d-8717-d8c4253465cd")).IsStartScript && _On_32Alml != null)
				_On_32Alml.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09")).IsStartScript && _On_32Almll_32New != null)
				_On_32Almll_32New.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5")).IsStartScript && _On_32Almll != null)
				_On_32Almll.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12")).IsStartScript && __95HiHi_32Limit != null)
				__95HiHi_32Limit.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc")).IsStartScript && __95LoLo_32Limit != null)
				__95LoLo_32Limit.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("29091dc7-51df-4557-bc03-b3ae100dfbde")).IsStartScript && __95Hi_32Limit != null)
				__95Hi_32Limit.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb")).IsStartScript && __95Lo_32Limit != null)
				__95Lo_32Limit.Advise(this);
			// The _Start bindings take part in subscription too, so a change to any of them that
			// is flagged IsStartScript also re-runs the full evaluation in OnAttributeChanged.
			if ( Module.ArgumentEngine.GetArgument(new Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e")).IsStartScript && _Quality_Start != null)
				_Quality_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d")).IsStartScript && _StopOpros_Start != null)
				_StopOpros_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e")).IsStartScript && _Alam_32Inh_Start != null)
				_Alam_32Inh_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e")).IsStartScript && _Status_32Color_Start != null)
				_Status_32Color_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739")).IsStartScript && _Valid_32Alm_32New_Start != null)
				_Valid_32Alm_32New_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1")).IsStartScript && _Valid_32Alm_Start != null)
				_Valid_32Alm_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7")).IsStartScript && _Value_Start != null)
				_Value_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("761d725f-9726-4b69-9422-996a7dbaf06c")).IsStartScript && _On_32Almhh_32New_Start != null)
				_On_32Almhh_32New_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99")).IsStartScript && _On_32Almhh_Start != null)
				_On_32Almhh_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("487ca91e-b58b-4738-9634-1aa9c996ba80")).IsStartScript && _On_32Almh_32New_Start != null)
				_On_32Almh_32New_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc")).IsStartScript && _On_32Almh_Start != null)
				_On_32Almh_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc")).IsStartScript && _On_32Alml_32New_Start != null)
				_On_32Alml_32New_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("4e49170f-3220-407e-9c02-48c1e1e3abba")).IsStartScript && _On_32Alml_Start != null)
				_On_32Alml_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7")).IsStartScript && _On_32Almll_32New_Start != null)
				_On_32Almll_32New_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("026955fa-c8c4-4c63-87c6-43987b892d76")).IsStartScript && _On_32Almll_Start != null)
				_On_32Almll_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5")).IsStartScript && __95HiHi_32Limit_Start != null)
				__95HiHi_32Limit_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("a3369213-baa0-4d1c-9589-c61547e43be8")).IsStartScript && __95LoLo_32Limit_Start != null)
				__95LoLo_32Limit_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e")).IsStartScript && __95Hi_32Limit_Start != null)
				__95Hi_32Limit_Start.Advise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("30bebf08-1712-485e-b57a-51061629a545")).IsStartScript && __95Lo_32Limit_Start != null)
				__95Lo_32Limit_Start.Advise(this);

			
			// Runs after every subscription is in place. Its exceptions are caught and logged
			// inside it, so a failure there does not undo the bindings.
			_StartUserCode();
		}		
		/// <summary>
		/// Mirrors _KrugScriptLoad in reverse. The stop hook runs while subscriptions are still
		/// active, and then each one is removed.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
						// Uses exactly the same IsStartScript and null test as the matching Advise
						// call, so only subscriptions that were made are removed. This relies on
						// each argument's IsStartScript flag staying the same between load and
						// stop.
						if ( Module.ArgumentEngine.GetArgument(new Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022")).IsStartScript && _Quality != null)
				_Quality.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842")).IsStartScript && _StopOpros != null)
				_StopOpros.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c")).IsStartScript && _Alarm_32Inh != null)
				_Alarm_32Inh.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f")).IsStartScript && _Status_32Color != null)
				_Status_32Color.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c")).IsStartScript && _Valid_32Alm_32New != null)
				_Valid_32Alm_32New.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b")).IsStartScript && _Valid_32Alm != null)
				_Valid_32Alm.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("6578855c-04fb-4b31-a789-55f508f0c3d6")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3")).IsStartScript && _On_32Almhh_32New != null)
				_On_32Almhh_32New.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("144e9b93-e390-49aa-bb63-848ee0f8e336")).IsStartScript && _On_32Almhh != null)
				_On_32Almhh.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("6db52f8d-a474-4016-befe-800283b9e809")).IsStartScript && _On_32Almh_32New != null)
				_On_32Almh_32New.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9")).IsStartScript && _On_32Almh != null)
				_On_32Almh.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845")).IsStartScript && _On_32Alml_32New != null)
				_On_32Alml_32New.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("86a0eaf6-c108-467d-8717-d8c4253465cd")).IsStartScript && _On_32Alml != null)
				_On_32Alml.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09")).IsStartScript && _On_32Almll_32New != null)
				_On_32Almll_32New.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5")).IsStartScript && _On_32Almll != null)
				_On_32Almll.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12")).IsStartScript && __95HiHi_32Limit != null)
				__95HiHi_32Limit.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc")).IsStartScript && __95LoLo_32Limit != null)
				__95LoLo_32Limit.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("29091dc7-51df-4557-bc03-b3ae100dfbde")).IsStartScript && __95Hi_32Limit != null)
				__95Hi_32Limit.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb")).IsStartScript && __95Lo_32Limit != null)
				__95Lo_32Limit.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e")).IsStartScript && _Quality_Start != null)
				_Quality_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d")).IsStartScript && _StopOpros_Start != null)
				_StopOpros_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e")).IsStartScript && _Alam_32Inh_Start != null)
				_Alam_32Inh_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e")).IsStartScript && _Status_32Color_Start != null)
				_Status_32Color_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739")).IsStartScript && _Valid_32Alm_32New_Start != null)
				_Valid_32Alm_32New_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1")).IsStartScript && _Valid_32Alm_Start != null)
				_Valid_32Alm_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7")).IsStartScript && _Value_Start != null)
				_Value_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("761d725f-9726-4b69-9422-996a7dbaf06c")).IsStartScript && _On_32Almhh_32New_Start != null)
				_On_32Almhh_32New_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99")).IsStartScript && _On_32Almhh_Start != null)
				_On_32Almhh_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("487ca91e-b58b-4738-9634-1aa9c996ba80")).IsStartScript && _On_32Almh_32New_Start != null)
				_On_32Almh_32New_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc")).IsStartScript && _On_32Almh_Start != null)
				_On_32Almh_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc")).IsStartScript && _On_32Alml_32New_Start != null)
				_On_32Alml_32New_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("4e49170f-3220-407e-9c02-48c1e1e3abba")).IsStartScript && _On_32Alml_Start != null)
				_On_32Alml_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7")).IsStartScript && _On_32Almll_32New_Start != null)
				_On_32Almll_32New_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("026955fa-c8c4-4c63-87c6-43987b892d76")).IsStartScript && _On_32Almll_Start != null)
				_On_32Almll_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5")).IsStartScript && __95HiHi_32Limit_Start != null)
				__95HiHi_32Limit_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("a3369213-baa0-4d1c-9589-c61547e43be8")).IsStartScript && __95LoLo_32Limit_Start != null)
				__95LoLo_32Limit_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e")).IsStartScript && __95Hi_32Limit_Start != null)
				__95Hi_32Limit_Start.Unadvise(this);
			if ( Module.ArgumentEngine.GetArgument(new Guid("30bebf08-1712-485e-b57a-51061629a545")).IsStartScript && __95Lo_32Limit_Start != null)
				__95Lo_32Limit_Start.Unadvise(this);

		}
				
		
		/// <summary>
		/// Start hook called at the end of _KrugScriptLoad.
		/// </summary>
		private void _StartUserCode()
		{
			// Any exception thrown inside this try block is caught below, so script start still
			// completes.
			try {
			}
			catch (System.Exception ex){
				// Logs the exception to the system log at Warning level with event id 0, then
				// swallows it.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		
		/// <summary>
		/// Stop hook called at the start of _Stop, before the subscriptions are removed.
		/// </summary>
		private void _StopUserCode()
		{
			try {
			}
			catch (System.Exception ex){
				// Logged at Warning level and swallowed, so _Stop goes on to remove the
				// subscriptions even when this code fails.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		
		/// <summary>
		/// Runs for every subscribed binding and ignores which one sent the notice. It recomputes
		/// everything from the current property values. Precedence is StopOpros, then Alarm_32Inh,
		/// then quality, then the four limits. A final all-clear step follows and applies in every
		/// case.
		/// </summary>
		public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) {
			// Any exception from a read or write is logged and swallowed. Writes made before the
			// failing step stay in place.
			try{
			// Stop takes priority over everything else. The alarm flags keep whatever values they
			// had before, and because StopOpros is true the closing all-clear test cannot set code
			// 10.
			if(StopOpros)
{
    // Only the color is written in this branch. The flags are not touched.
    Status_32Color = 1;
}
else if(Alarm_32Inh)
{
    // Reached only when StopOpros is false. As with stop, the alarm flags are left as they are,
    // and code 10 is blocked by the inhibit flag in the final test.
    Status_32Color = 2;
}
else if(Krug.Clients.OPCClient.OPCQualityUtilities.IsBadQuality(Quality) || Krug.Clients.OPCClient.OPCQualityUtilities.IsUncertainQuality(Quality))
{
    // Marks the value as invalid. The limit flags are not evaluated or reset here, so they keep
    // their previous state while quality is bad or uncertain.
    Valid_32Alm = true;
    // Chooses between 3 and 4 using a flag that this method only clears, in the all-clear step.
    if(!Valid_32Alm_32New)
    {
        Status_32Color = 3;
    }
    else
    {
        Status_32Color = 4;
    }
}
else
{
    // Good quality: validity is cleared first, then the four limits are checked in the order HiHi,
    // LoLo, Hi, Lo. Each one sets its color code in turn, so a later match replaces an earlier
    // code.
    Valid_32Alm = false;
    
    // High-high matches when Value is at or above a non-zero limit. Example: HiHi 90 and Value 95
    // sets On_32Almhh and code 5, or code 8 if On_32Almhh_32New reads true.
    if (Value >= _95HiHi_32Limit  && _95HiHi_32Limit !=0 )
    {
        On_32Almhh = true;
        
        // Code 5 is used while the second flag is false, code 8 once the binding reports it true.
        if(On_32Almhh_32New == false)
        {
            Status_32Color = 5;
        }
        else
        {
            Status_32Color = 8 ;
        }
        
    }
    else
    {
        // When high-high stops matching, both its flags are cleared, including the second one, so
        // the next time it matches it starts again from code 5.
        On_32Almhh = false;
        On_32Almhh_32New = false;
    }

   // Low-low mirrors high-high with <=. It is evaluated after high-high, so if limits are set so
   // that both match (for example a LoLo limit above the HiHi limit), the LoLo code is the one
   // that remains.
   if (Value <= _95LoLo_32Limit && _95LoLo_32Limit !=0)
    {
        On_32Almll = true;
        
        
        // Uses the same 5 and 8 codes as high-high, so the code alone does not tell which of the
        // two outer limits fired.
        if(On_32Almll_32New == false)
        {
            Status_32Color = 5;
        }
        else
        {
            Status_32Color = 8 ;
        }
        
    }
    else
    {
        // Clearing both low-low flags resets the second-stage state once the value is back above
        // the limit or the limit is 0.
        On_32Almll = false;
        On_32Almll_32New = false;
    }

    // High matches only below high-high, unless high-high is 0, so the two cannot both be set.
    // Example with Hi 80 and HiHi 90: Value 85 gives On_32Almh and code 6, Value 95 clears it.
    // With HiHi 0, Value 95 gives code 6.
    if (Value >= _95Hi_32Limit  && _95Hi_32Limit !=0 && (Value < _95HiHi_32Limit || _95HiHi_32Limit == 0))
    {
        On_32Almh = true;
        
        if(On_32Almh_32New == false)
        {
            Status_32Color = 6;
        }
        else
        {
            Status_32Color = 9 ;
        }
        
    }
    else
    {
        // Clears both high flags whenever the value is outside the high band, including when it
        // has moved up into high-high.
        On_32Almh = false;
        On_32Almh_32New = false;
    }

// Low matches only above low-low, unless low-low is 0. Example with Lo 20 and LoLo 10: Value 15
// gives On_32Alml and code 6 (or 9), and Value 5 clears it in favour of low-low.
if (Value <= _95Lo_32Limit  && _95Lo_32Limit !=0 && (Value > _95LoLo_32Limit || _95LoLo_32Limit == 0))
    {
        On_32Alml = true;
        
        if(On_32Alml_32New == false)
        {
            Status_32Color = 6;
        }
        else
        {
            Status_32Color = 9;
        }
        
    }
    else
    {
        // Clears both low flags when the value is outside the low band, so a value moving into
        // low-low leaves only On_32Almll set.
        On_32Alml = false;
        On_32Alml_32New = false;
    }
}

    // Runs after every branch and reads each flag back through its property, so the result depends
    // on what the bindings return after the writes above. Example: good quality, limits
    // 90/80/20/10, Value 50 means all four alarms are false, and with stop and inhibit off this
    // gives code 10.
    if ((On_32Almhh == false) && (On_32Almll == false) && (On_32Almh == false) && (On_32Alml == false) && (Valid_32Alm == false) && (StopOpros == false) && (Alarm_32Inh == false) )
    {
        // Code 10 replaces whatever color was set earlier. It only happens when every alarm,
        // validity, stop and inhibit flag reads false.
        Status_32Color = 10;
        // The all-clear step is the only place that resets the second validity flag, so after bad
        // quality it stays set until everything is clear again.
        Valid_32Alm_32New = false;
    }
			}
			catch (System.Exception ex){
				// Same logging as the hooks: Warning level, event id 0, exception swallowed, so a
				// failed evaluation does not stop later notices.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}

		}
	}
}
