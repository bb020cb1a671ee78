/*
 * Computes a numeric status color for one measured point from a set of bound script arguments.
 * _KrugScriptLoad resolves 38 bindings by GUID, subscribes this object to those whose argument is
 * flagged IsStartScript, and then runs a start hook. After that, each change notification calls
 * OnAttributeChanged, which recomputes the state from scratch and writes alarm flags and
 * Status_32Color back through the same bindings. The wrapper properties are the only path between
 * that logic and the bindings: a missing binding reads as a default and ignores writes. _Stop
 * undoes the subscriptions and needs the Module stored by the loader, so it must run after
 * _KrugScriptLoad.
 */
namespace Krug62f442c377644e37b20f10985e253b7c {
    using System;
    using System.Diagnostics;
    using Krug.Tools.Binding;
    using Krug.Tools.Scripting;
    using Krug.ObjectModel.Enums;
    using Krug.Tools.Scripting.ObjectModel;
    using Krug.Tools.Scripting.Attributes;
    using Krug.Tools.Scripting.ObjectModel.Collections;
    using Krug.ObjectModel.Scripting;
    using Krug.ObjectModel.Scripting.ObjectModel;
    using Krug.ObjectModel;
    using Krug.ObjectModel.ScriptManaging;
    using Krug.ObjectModel.SignalsProcessing;
    using Krug.Tools.Logging;

    /// <summary>
    /// Deriving from MarshalByRefObject lets a host in another application domain call this object
    /// through a proxy instead of a serialized copy. The instance passes itself to every Advise and
    /// Unadvise call as the receiver of change notifications, and those notifications arrive in
    /// OnAttributeChanged.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript, IValueChangedCallback {

        /// <summary>
        /// Set once in _KrugScriptLoad from module.Client with a direct cast, so a client object of
        /// any other type throws InvalidCastException at that point, before any binding is
        /// resolved.
        /// </summary>
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;

        /// <summary>
        /// Kept from _KrugScriptLoad because _Stop needs its ArgumentEngine again to repeat the
        /// IsStartScript tests; calling _Stop before the loader has run dereferences a null Module.
        /// </summary>
        private ScriptModule Module;

        /// <summary>
        /// Main group of bindings, one per script argument, each resolved by its own GUID in
        /// _KrugScriptLoad. Every use is preceded by a null test inside the matching property, so a
        /// missing binding never throws; it reads as a default and silently drops writes.
        /// </summary>
        private BoundValue _Quality;

        /// <summary>
        /// When this reads true, OnAttributeChanged sets code 1 and skips every other check,
        /// leaving the alarm flags and Valid_32Alm at their previous values.
        /// </summary>
        private BoundValue _StopOpros;

        /// <summary>
        /// Second in priority after StopOpros: when true, OnAttributeChanged sets code 2 and skips
        /// the quality and limit checks.
        /// </summary>
        private BoundValue _Alarm_32Inh;

        /// <summary>
        /// Output of the evaluation. OnAttributeChanged writes only codes 1 to 6 and 8 to 10; code
        /// 7 and code 0 are never produced here.
        /// </summary>
        private BoundValue _Status_32Color;

        /// <summary>
        /// Read to choose between codes 3 and 4 on the bad-quality path. This class only ever
        /// writes false to it, and only when the idle code 10 is set.
        /// </summary>
        private BoundValue _Valid_32Alm_32New;

        /// <summary>
        /// Written true on the bad-or-uncertain quality path and false on the good-quality path. It
        /// is not touched while StopOpros or Alarm_32Inh is set.
        /// </summary>
        private BoundValue _Valid_32Alm;

        /// <summary>
        /// The float measurement that the four limits are compared against, using inclusive
        /// comparisons at the HiHi and LoLo thresholds.
        /// </summary>
        private BoundValue _Value;

        /// <summary>
        /// Chooses between codes 5 and 8 when the HiHi band trips. This class reads it and clears
        /// it when the band is left, but never sets it true.
        /// </summary>
        private BoundValue _On_32Almhh_32New;

        private BoundValue _On_32Almhh;

        private BoundValue _On_32Almh_32New;

        private BoundValue _On_32Almh;

        private BoundValue _On_32Alml_32New;

        private BoundValue _On_32Alml;

        private BoundValue _On_32Almll_32New;

        private BoundValue _On_32Almll;

        /// <summary>
        /// Upper extreme threshold. A value of exactly 0 disables the HiHi check, and it also opens
        /// the Hi band upward, so 0 cannot serve as a real threshold.
        /// </summary>
        private BoundValue __95HiHi_32Limit;

        private BoundValue __95LoLo_32Limit;

        private BoundValue __95Hi_32Limit;

        private BoundValue __95Lo_32Limit;

        /// <summary>
        /// Second group of bindings, resolved by separate GUIDs and exposed through read-only
        /// properties. OnAttributeChanged never reads any of them. Each one is still advised when
        /// its argument is flagged IsStartScript, so a change to any of them reruns the same
        /// evaluation.
        /// </summary>
        private BoundValue _Quality_Start;

        private BoundValue _StopOpros_Start;

        private BoundValue _Alam_32Inh_Start;

        private BoundValue _Status_32Color_Start;

        private BoundValue _Valid_32Alm_32New_Start;

        private BoundValue _Valid_32Alm_Start;

        private BoundValue _Value_Start;

        private BoundValue _On_32Almhh_32New_Start;

        private BoundValue _On_32Almhh_Start;

        private BoundValue _On_32Almh_32New_Start;

        private BoundValue _On_32Almh_Start;

        private BoundValue _On_32Alml_32New_Start;

        private BoundValue _On_32Alml_Start;

        private BoundValue _On_32Almll_32New_Start;

        private BoundValue _On_32Almll_Start;

        private BoundValue __95HiHi_32Limit_Start;

        private BoundValue __95LoLo_32Limit_Start;

        private BoundValue __95Hi_32Limit_Start;

        private BoundValue __95Lo_32Limit_Start;

        /// <summary>
        /// Pattern shared by every wrapper property. With no binding, the getter returns what a
        /// newly constructed AttributeValue of the matching type code (Int32 here) reads as, and
        /// the setter does nothing, so writes to a missing argument are lost without error. With a
        /// binding, each get calls GetValue again instead of caching a value.
        /// </summary>
        public int Quality {
            get {
                if ((this._Quality == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
                }
                else {
                    return this._Quality.GetValue().AsInt32;
                }
            }
            set {
                if ((this._Quality != null)) {
                    // The int overload of the AttributeValue constructor is chosen by the argument
                    // type, so the stored value carries the Int32 type.
                    this._Quality.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Bool wrapper, read twice per evaluation: once at the top to select code 1, and again in
        /// the final idle test, which requires it to be false.
        /// </summary>
        public bool StopOpros {
            get {
                if ((this._StopOpros == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._StopOpros.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._StopOpros != null)) {
                    this._StopOpros.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Bool wrapper for the inhibit flag. It is only read by OnAttributeChanged, both to select
        /// code 2 and in the final idle test.
        /// </summary>
        public bool Alarm_32Inh {
            get {
                if ((this._Alarm_32Inh == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._Alarm_32Inh.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._Alarm_32Inh != null)) {
                    this._Alarm_32Inh.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Byte wrapper using the UInt8 type code. Assignments such as Status_32Color = 10 compile
        /// because constant ints in byte range convert implicitly; a computed int would need an
        /// explicit cast.
        /// </summary>
        public byte Status_32Color {
            get {
                if ((this._Status_32Color == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.UInt8).AsByte;
                }
                else {
                    return this._Status_32Color.GetValue().AsByte;
                }
            }
            set {
                if ((this._Status_32Color != null)) {
                    this._Status_32Color.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Bool wrapper that is read to pick code 3 or 4 and cleared only when code 10 is written.
        /// </summary>
        public bool Valid_32Alm_32New {
            get {
                if ((this._Valid_32Alm_32New == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._Valid_32Alm_32New.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._Valid_32Alm_32New != null)) {
                    this._Valid_32Alm_32New.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Bool wrapper that OnAttributeChanged writes and then reads back in the idle test, where
        /// a true value blocks code 10.
        /// </summary>
        public bool Valid_32Alm {
            get {
                if ((this._Valid_32Alm == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._Valid_32Alm.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._Valid_32Alm != null)) {
                    this._Valid_32Alm.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Single-precision wrapper for the measurement. The value is compared directly with the
        /// limits and is never range-checked or rounded.
        /// </summary>
        public float Value {
            get {
                if ((this._Value == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this._Value.GetValue().AsSingle;
                }
            }
            set {
                if ((this._Value != null)) {
                    this._Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// The four New flags follow one rule in OnAttributeChanged: false selects the lower code
        /// of a pair (5 or 6) and true selects the higher (8 or 9). Each flag is cleared when its
        /// band is not tripped.
        /// </summary>
        public bool On_32Almhh_32New {
            get {
                if ((this._On_32Almhh_32New == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almhh_32New.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._On_32Almhh_32New != null)) {
                    this._On_32Almhh_32New.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Alarm flag for the upper extreme band, set while Value &gt;= HiHi with a nonzero HiHi,
        /// and otherwise cleared on each good-quality evaluation.
        /// </summary>
        public bool On_32Almhh {
            get {
                if ((this._On_32Almhh == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almhh.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._On_32Almhh != null)) {
                    this._On_32Almhh.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// New flag for the upper warning band; it selects code 6 or 9 when that band trips.
        /// </summary>
        public bool On_32Almh_32New {
            get {
                if ((this._On_32Almh_32New == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almh_32New.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._On_32Almh_32New != null)) {
                    this._On_32Almh_32New.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Alarm flag for the upper warning band [Hi, HiHi), which is open-ended when HiHi is 0.
        /// </summary>
        public bool On_32Almh {
            get {
                if ((this._On_32Almh == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almh.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._On_32Almh != null)) {
                    this._On_32Almh.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// New flag for the lower warning band; it selects code 6 or 9 when that band trips.
        /// </summary>
        public bool On_32Alml_32New {
            get {
                if ((this._On_32Alml_32New == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Alml_32New.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._On_32Alml_32New != null)) {
                    this._On_32Alml_32New.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Alarm flag for the lower warning band (LoLo, Lo], which is open-ended downward when LoLo
        /// is 0.
        /// </summary>
        public bool On_32Alml {
            get {
                if ((this._On_32Alml == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Alml.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._On_32Alml != null)) {
                    this._On_32Alml.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// New flag for the lower extreme band; it selects code 5 or 8 when that band trips.
        /// </summary>
        public bool On_32Almll_32New {
            get {
                if ((this._On_32Almll_32New == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almll_32New.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._On_32Almll_32New != null)) {
                    this._On_32Almll_32New.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Alarm flag for the lower extreme band, set while Value &lt;= LoLo with a nonzero LoLo.
        /// </summary>
        public bool On_32Almll {
            get {
                if ((this._On_32Almll == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almll.GetValue().AsBoolean;
                }
            }
            set {
                if ((this._On_32Almll != null)) {
                    this._On_32Almll.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// Threshold wrappers are float, like Value, so every comparison in OnAttributeChanged is a
        /// float comparison with no conversion.
        /// </summary>
        public float _95HiHi_32Limit {
            get {
                if ((this.__95HiHi_32Limit == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this.__95HiHi_32Limit.GetValue().AsSingle;
                }
            }
            set {
                if ((this.__95HiHi_32Limit != null)) {
                    this.__95HiHi_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// A LoLo of exactly 0 disables the LoLo check and also removes the lower bound of the Lo
        /// band.
        /// </summary>
        public float _95LoLo_32Limit {
            get {
                if ((this.__95LoLo_32Limit == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this.__95LoLo_32Limit.GetValue().AsSingle;
                }
            }
            set {
                if ((this.__95LoLo_32Limit != null)) {
                    this.__95LoLo_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// A Hi of exactly 0 disables the Hi band entirely, whatever HiHi is.
        /// </summary>
        public float _95Hi_32Limit {
            get {
                if ((this.__95Hi_32Limit == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this.__95Hi_32Limit.GetValue().AsSingle;
                }
            }
            set {
                if ((this.__95Hi_32Limit != null)) {
                    this.__95Hi_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// A Lo of exactly 0 disables the Lo band entirely, whatever LoLo is.
        /// </summary>
        public float _95Lo_32Limit {
            get {
                if ((this.__95Lo_32Limit == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this.__95Lo_32Limit.GetValue().AsSingle;
                }
            }
            set {
                if ((this.__95Lo_32Limit != null)) {
                    this.__95Lo_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }

        /// <summary>
        /// The start-group properties have getters only, so this class can read these arguments but
        /// never writes them. The same null fallback to a fresh AttributeValue applies.
        /// </summary>
        public int Quality_Start {
            get {
                if ((this._Quality_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
                }
                else {
                    return this._Quality_Start.GetValue().AsInt32;
                }
            }
        }

        public bool StopOpros_Start {
            get {
                if ((this._StopOpros_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._StopOpros_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool Alam_32Inh_Start {
            get {
                if ((this._Alam_32Inh_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._Alam_32Inh_Start.GetValue().AsBoolean;
                }
            }
        }

        /// <summary>
        /// Byte getter using UInt8, matching the type of Status_32Color in the main group.
        /// </summary>
        public byte Status_32Color_Start {
            get {
                if ((this._Status_32Color_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.UInt8).AsByte;
                }
                else {
                    return this._Status_32Color_Start.GetValue().AsByte;
                }
            }
        }

        public bool Valid_32Alm_32New_Start {
            get {
                if ((this._Valid_32Alm_32New_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._Valid_32Alm_32New_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool Valid_32Alm_Start {
            get {
                if ((this._Valid_32Alm_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._Valid_32Alm_Start.GetValue().AsBoolean;
                }
            }
        }

        /// <summary>
        /// Float getter using Single, matching Value in the main group.
        /// </summary>
        public float Value_Start {
            get {
                if ((this._Value_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this._Value_Start.GetValue().AsSingle;
                }
            }
        }

        public bool On_32Almhh_32New_Start {
            get {
                if ((this._On_32Almhh_32New_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almhh_32New_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool On_32Almhh_Start {
            get {
                if ((this._On_32Almhh_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almhh_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool On_32Almh_32New_Start {
            get {
                if ((this._On_32Almh_32New_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almh_32New_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool On_32Almh_Start {
            get {
                if ((this._On_32Almh_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almh_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool On_32Alml_32New_Start {
            get {
                if ((this._On_32Alml_32New_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Alml_32New_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool On_32Alml_Start {
            get {
                if ((this._On_32Alml_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Alml_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool On_32Almll_32New_Start {
            get {
                if ((this._On_32Almll_32New_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almll_32New_Start.GetValue().AsBoolean;
                }
            }
        }

        public bool On_32Almll_Start {
            get {
                if ((this._On_32Almll_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Bool).AsBoolean;
                }
                else {
                    return this._On_32Almll_Start.GetValue().AsBoolean;
                }
            }
        }

        /// <summary>
        /// The four start-group limit getters return floats, with the same null fallback as the
        /// main-group limits.
        /// </summary>
        public float _95HiHi_32Limit_Start {
            get {
                if ((this.__95HiHi_32Limit_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this.__95HiHi_32Limit_Start.GetValue().AsSingle;
                }
            }
        }

        public float _95LoLo_32Limit_Start {
            get {
                if ((this.__95LoLo_32Limit_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this.__95LoLo_32Limit_Start.GetValue().AsSingle;
                }
            }
        }

        public float _95Hi_32Limit_Start {
            get {
                if ((this.__95Hi_32Limit_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this.__95Hi_32Limit_Start.GetValue().AsSingle;
                }
            }
        }

        public float _95Lo_32Limit_Start {
            get {
                if ((this.__95Lo_32Limit_Start == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                }
                else {
                    return this.__95Lo_32Limit_Start.GetValue().AsSingle;
                }
            }
        }

        /// <summary>
        /// Entry point called with the hosting module. It stores the module, resolves every
        /// binding, subscribes, and then runs the start hook. Each lookup casts ArgumentEngine to
        /// ArgumentEngineWithBoundValues with a direct cast, so an engine of another type throws
        /// InvalidCastException at the first lookup and leaves every binding field unset.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.ObjectModel.ScriptManaging.ScriptDescriptor)(module.Client));
            // Each GUID literal names one argument. The same literal appears again in this
            // method's IsStartScript test and in _Stop, so renaming or replacing an argument means
            // updating all three places consistently.
            this._Quality = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022"));
            this._StopOpros = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842"));
            this._Alarm_32Inh = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c"));
            this._Status_32Color = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f"));
            this._Valid_32Alm_32New = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c"));
            this._Valid_32Alm = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b"));
            this._Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("6578855c-04fb-4b31-a789-55f508f0c3d6"));
            this._On_32Almhh_32New = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3"));
            this._On_32Almhh = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("144e9b93-e390-49aa-bb63-848ee0f8e336"));
            this._On_32Almh_32New = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("6db52f8d-a474-4016-befe-800283b9e809"));
            this._On_32Almh = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9"));
            this._On_32Alml_32New = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845"));
            this._On_32Alml = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("86a0eaf6-c108-467d-8717-d8c4253465cd"));
            this._On_32Almll_32New = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09"));
            this._On_32Almll = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5"));
            this.__95HiHi_32Limit = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12"));
            this.__95LoLo_32Limit = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc"));
            this.__95Hi_32Limit = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("29091dc7-51df-4557-bc03-b3ae100dfbde"));
            this.__95Lo_32Limit = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb"));
            // The start-group bindings are resolved the same way, and every main-group field is
            // already set before any of them is looked up.
            this._Quality_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e"));
            this._StopOpros_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d"));
            this._Alam_32Inh_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e"));
            this._Status_32Color_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e"));
            this._Valid_32Alm_32New_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739"));
            this._Valid_32Alm_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1"));
            this._Value_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7"));
            this._On_32Almhh_32New_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("761d725f-9726-4b69-9422-996a7dbaf06c"));
            this._On_32Almhh_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99"));
            this._On_32Almh_32New_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("487ca91e-b58b-4738-9634-1aa9c996ba80"));
            this._On_32Almh_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc"));
            this._On_32Alml_32New_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc"));
            this._On_32Alml_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("4e49170f-3220-407e-9c02-48c1e1e3abba"));
            this._On_32Almll_32New_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7"));
            this._On_32Almll_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("026955fa-c8c4-4c63-87c6-43987b892d76"));
            this.__95HiHi_32Limit_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5"));
            this.__95LoLo_32Limit_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("a3369213-baa0-4d1c-9589-c61547e43be8"));
            this.__95Hi_32Limit_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e"));
            this.__95Lo_32Limit_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("30bebf08-1712-485e-b57a-51061629a545"));
            // Subscriptions start only after every field is resolved, so a notification cannot
            // find an unset field that a later line would fill. IsStartScript is evaluated before
            // the null test, so GetArgument is called for every GUID. An argument without the flag
            // is still readable and writable through its property, but changing it triggers no
            // evaluation.
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022")).IsStartScript && (this._Quality != null))) {
                this._Quality.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842")).IsStartScript && (this._StopOpros != null))) {
                this._StopOpros.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c")).IsStartScript && (this._Alarm_32Inh != null))) {
                this._Alarm_32Inh.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f")).IsStartScript && (this._Status_32Color != null))) {
                this._Status_32Color.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c")).IsStartScript && (this._Valid_32Alm_32New != null))) {
                this._Valid_32Alm_32New.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b")).IsStartScript && (this._Valid_32Alm != null))) {
                this._Valid_32Alm.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("6578855c-04fb-4b31-a789-55f508f0c3d6")).IsStartScript && (this._Value != null))) {
                this._Value.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3")).IsStartScript && (this._On_32Almhh_32New != null))) {
                this._On_32Almhh_32New.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("144e9b93-e390-49aa-bb63-848ee0f8e336")).IsStartScript && (this._On_32Almhh != null))) {
                this._On_32Almhh.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("6db52f8d-a474-4016-befe-800283b9e809")).IsStartScript && (this._On_32Almh_32New != null))) {
                this._On_32Almh_32New.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9")).IsStartScript && (this._On_32Almh != null))) {
                this._On_32Almh.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845")).IsStartScript && (this._On_32Alml_32New != null))) {
                this._On_32Alml_32New.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("86a0eaf6-c108-467d-8717-d8c4253465cd")).IsStartScript && (this._On_32Alml != null))) {
                this._On_32Alml.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09")).IsStartScript && (this._On_32Almll_32New != null))) {
                this._On_32Almll_32New.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5")).IsStartScript && (this._On_32Almll != null))) {
                this._On_32Almll.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12")).IsStartScript && (this.__95HiHi_32Limit != null))) {
                this.__95HiHi_32Limit.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc")).IsStartScript && (this.__95LoLo_32Limit != null))) {
                this.__95LoLo_32Limit.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("29091dc7-51df-4557-bc03-b3ae100dfbde")).IsStartScript && (this.__95Hi_32Limit != null))) {
                this.__95Hi_32Limit.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb")).IsStartScript && (this.__95Lo_32Limit != null))) {
                this.__95Lo_32Limit.Advise(this);
            }
            // Start-group arguments are subscribed under the same rule, so their changes also
            // reach OnAttributeChanged, even though that method reads none of them.
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e")).IsStartScript && (this._Quality_Start != null))) {
                this._Quality_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d")).IsStartScript && (this._StopOpros_Start != null))) {
                this._StopOpros_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e")).IsStartScript && (this._Alam_32Inh_Start != null))) {
                this._Alam_32Inh_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e")).IsStartScript && (this._Status_32Color_Start != null))) {
                this._Status_32Color_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739")).IsStartScript && (this._Valid_32Alm_32New_Start != null))) {
                this._Valid_32Alm_32New_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1")).IsStartScript && (this._Valid_32Alm_Start != null))) {
                this._Valid_32Alm_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7")).IsStartScript && (this._Value_Start != null))) {
                this._Value_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("761d725f-9726-4b69-9422-996a7dbaf06c")).IsStartScript && (this._On_32Almhh_32New_Start != null))) {
                this._On_32Almhh_32New_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99")).IsStartScript && (this._On_32Almhh_Start != null))) {
                this._On_32Almhh_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("487ca91e-b58b-4738-9634-1aa9c996ba80")).IsStartScript && (this._On_32Almh_32New_Start != null))) {
                this._On_32Almh_32New_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc")).IsStartScript && (this._On_32Almh_Start != null))) {
                this._On_32Almh_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc")).IsStartScript && (this._On_32Alml_32New_Start != null))) {
                this._On_32Alml_32New_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("4e49170f-3220-407e-9c02-48c1e1e3abba")).IsStartScript && (this._On_32Alml_Start != null))) {
                this._On_32Alml_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7")).IsStartScript && (this._On_32Almll_32New_Start != null))) {
                this._On_32Almll_32New_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("026955fa-c8c4-4c63-87c6-43987b892d76")).IsStartScript && (this._On_32Almll_Start != null))) {
                this._On_32Almll_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5")).IsStartScript && (this.__95HiHi_32Limit_Start != null))) {
                this.__95HiHi_32Limit_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a3369213-baa0-4d1c-9589-c61547e43be8")).IsStartScript && (this.__95LoLo_32Limit_Start != null))) {
                this.__95LoLo_32Limit_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e")).IsStartScript && (this.__95Hi_32Limit_Start != null))) {
                this.__95Hi_32Limit_Start.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("30bebf08-1712-485e-b57a-51061629a545")).IsStartScript && (this.__95Lo_32Limit_Start != null))) {
                this.__95Lo_32Limit_Start.Advise(this);
            }
            // Runs after all subscriptions exist. The loader itself never calls
            // OnAttributeChanged, so Status_32Color keeps its earlier value until the first change
            // notification.
            this._StartUserCode();
        }

        /// <summary>
        /// Reverse of the load. The stop hook runs first, while subscriptions are still live. Each
        /// Unadvise then repeats the exact condition used for Advise, so the same set is removed as
        /// long as each argument's IsStartScript reads the same as at load time. The fields are not
        /// cleared, so the properties still reach the bindings after stop.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022")).IsStartScript && (this._Quality != null))) {
                this._Quality.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842")).IsStartScript && (this._StopOpros != null))) {
                this._StopOpros.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c")).IsStartScript && (this._Alarm_32Inh != null))) {
                this._Alarm_32Inh.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f")).IsStartScript && (this._Status_32Color != null))) {
                this._Status_32Color.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c")).IsStartScript && (this._Valid_32Alm_32New != null))) {
                this._Valid_32Alm_32New.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b")).IsStartScript && (this._Valid_32Alm != null))) {
                this._Valid_32Alm.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("6578855c-04fb-4b31-a789-55f508f0c3d6")).IsStartScript && (this._Value != null))) {
                this._Value.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3")).IsStartScript && (this._On_32Almhh_32New != null))) {
                this._On_32Almhh_32New.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("144e9b93-e390-49aa-bb63-848ee0f8e336")).IsStartScript && (this._On_32Almhh != null))) {
                this._On_32Almhh.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("6db52f8d-a474-4016-befe-800283b9e809")).IsStartScript && (this._On_32Almh_32New != null))) {
                this._On_32Almh_32New.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9")).IsStartScript && (this._On_32Almh != null))) {
                this._On_32Almh.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845")).IsStartScript && (this._On_32Alml_32New != null))) {
                this._On_32Alml_32New.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("86a0eaf6-c108-467d-8717-d8c4253465cd")).IsStartScript && (this._On_32Alml != null))) {
                this._On_32Alml.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09")).IsStartScript && (this._On_32Almll_32New != null))) {
                this._On_32Almll_32New.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5")).IsStartScript && (this._On_32Almll != null))) {
                this._On_32Almll.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12")).IsStartScript && (this.__95HiHi_32Limit != null))) {
                this.__95HiHi_32Limit.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc")).IsStartScript && (this.__95LoLo_32Limit != null))) {
                this.__95LoLo_32Limit.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("29091dc7-51df-4557-bc03-b3ae100dfbde")).IsStartScript && (this.__95Hi_32Limit != null))) {
                this.__95Hi_32Limit.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb")).IsStartScript && (this.__95Lo_32Limit != null))) {
                this.__95Lo_32Limit.Unadvise(this);
            }
            // The start-group bindings are unadvised under the same per-argument condition as in
            // the loader.
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e")).IsStartScript && (this._Quality_Start != null))) {
                this._Quality_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d")).IsStartScript && (this._StopOpros_Start != null))) {
                this._StopOpros_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e")).IsStartScript && (this._Alam_32Inh_Start != null))) {
                this._Alam_32Inh_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e")).IsStartScript && (this._Status_32Color_Start != null))) {
                this._Status_32Color_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739")).IsStartScript && (this._Valid_32Alm_32New_Start != null))) {
                this._Valid_32Alm_32New_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1")).IsStartScript && (this._Valid_32Alm_Start != null))) {
                this._Valid_32Alm_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7")).IsStartScript && (this._Value_Start != null))) {
                this._Value_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("761d725f-9726-4b69-9422-996a7dbaf06c")).IsStartScript && (this._On_32Almhh_32New_Start != null))) {
                this._On_32Almhh_32New_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99")).IsStartScript && (this._On_32Almhh_Start != null))) {
                this._On_32Almhh_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("487ca91e-b58b-4738-9634-1aa9c996ba80")).IsStartScript && (this._On_32Almh_32New_Start != null))) {
                this._On_32Almh_32New_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc")).IsStartScript && (this._On_32Almh_Start != null))) {
                this._On_32Almh_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc")).IsStartScript && (this._On_32Alml_32New_Start != null))) {
                this._On_32Alml_32New_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("4e49170f-3220-407e-9c02-48c1e1e3abba")).IsStartScript && (this._On_32Alml_Start != null))) {
                this._On_32Alml_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7")).IsStartScript && (this._On_32Almll_32New_Start != null))) {
                this._On_32Almll_32New_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("026955fa-c8c4-4c63-87c6-43987b892d76")).IsStartScript && (this._On_32Almll_Start != null))) {
                this._On_32Almll_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5")).IsStartScript && (this.__95HiHi_32Limit_Start != null))) {
                this.__95HiHi_32Limit_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a3369213-baa0-4d1c-9589-c61547e43be8")).IsStartScript && (this.__95LoLo_32Limit_Start != null))) {
                this.__95LoLo_32Limit_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e")).IsStartScript && (this.__95Hi_32Limit_Start != null))) {
                this.__95Hi_32Limit_Start.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("30bebf08-1712-485e-b57a-51061629a545")).IsStartScript && (this.__95Lo_32Limit_Start != null))) {
                this.__95Lo_32Limit_Start.Unadvise(this);
            }
        }

        /// <summary>
        /// Hook run once at the end of _KrugScriptLoad. Any exception thrown inside the try block
        /// is logged through Log.System as a Warning with event id 0 and then swallowed, so it
        /// cannot fail the load.
        /// </summary>
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception e) {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }

        /// <summary>
        /// Hook run at the start of _Stop. A failure here is logged and swallowed in the same way,
        /// so unsubscription still proceeds.
        /// </summary>
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception e) {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }

        /// <summary>
        /// Change callback for every advised binding. sender is ignored, and each call recomputes
        /// the whole state from the current values, so the result does not depend on which argument
        /// changed. Priority is StopOpros (code 1), then Alarm_32Inh (2), then bad or uncertain
        /// quality (3 or 4), then the limit bands (5 or 8 for the extremes, 6 or 9 for the
        /// warnings), with 10 as the idle code.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender) {
            // Any exception is logged as a Warning and not rethrown. Writes made before the
            // exception stay in place, so a failure midway can leave the flags and the color
            // partly updated.
            try {
                // On this path and the inhibit path no alarm flag is written; the flags keep their
                // last values, and the final idle test cannot fire because it requires both
                // StopOpros and Alarm_32Inh to be false.
                if (StopOpros) {
                    this.Status_32Color = 1;
                }
                else {
                    if (this.Alarm_32Inh) {
                        this.Status_32Color = 2;
                    }
                    else {
                        // Quality is tested with the OPC client helpers, and bad and uncertain
                        // quality both count as invalid. On this path the limit flags are left
                        // unchanged, so an alarm raised before quality degraded stays set until a
                        // good-quality evaluation clears it.
                        if ((Krug.Clients.OPCClient.OPCQualityUtilities.IsBadQuality(this.Quality) 
                                    || Krug.Clients.OPCClient.OPCQualityUtilities.IsUncertainQuality(this.Quality))) {
                            // Setting Valid_32Alm true here also makes the final idle test fail,
                            // so code 3 or 4 is kept.
                            this.Valid_32Alm = true;
                            if ((this.Valid_32Alm_32New == false)) {
                                this.Status_32Color = 3;
                            }
                            else {
                                this.Status_32Color = 4;
                            }
                        }
                        else {
                            // Good-quality path. The four band checks below run in a fixed order,
                            // HiHi, LoLo, Hi, Lo, and each tripped band overwrites Status_32Color,
                            // so the last tripped band decides the code. A NaN Value fails every
                            // comparison, so no band trips and the evaluation ends at code 10.
                            this.Valid_32Alm = false;
                            // The check is inclusive. With HiHi 90 and Value 90, On_32Almhh
                            // becomes true and the code is 5 when On_32Almhh_32New is false, or 8
                            // when it is true. With HiHi 0, the check never trips.
                            if (((this.Value >= this._95HiHi_32Limit) 
                                        && (this._95HiHi_32Limit != 0))) {
                                this.On_32Almhh = true;
                                if ((this.On_32Almhh_32New == false)) {
                                    this.Status_32Color = 5;
                                }
                                else {
                                    this.Status_32Color = 8;
                                }
                            }
                            else {
                                // Leaving the band clears both the alarm flag and its New flag;
                                // this is the only write to On_32Almhh_32New in this class.
                                this.On_32Almhh = false;
                                this.On_32Almhh_32New = false;
                            }
                            // Uses the same codes as HiHi. Both extreme bands can trip together
                            // only when LoLo is at or above HiHi, and in that case this check runs
                            // later and its result stands. Example: with LoLo 10 and Value 10, the
                            // band trips.
                            if (((this.Value <= this._95LoLo_32Limit) 
                                        && (this._95LoLo_32Limit != 0))) {
                                this.On_32Almll = true;
                                if ((this.On_32Almll_32New == false)) {
                                    this.Status_32Color = 5;
                                }
                                else {
                                    this.Status_32Color = 8;
                                }
                            }
                            else {
                                this.On_32Almll = false;
                                this.On_32Almll_32New = false;
                            }
                            // Upper warning band [Hi, HiHi). The upper bound stops this band and
                            // HiHi from both being set, except that a HiHi of 0 leaves the band
                            // open-ended. Example: with Hi 80 and HiHi 90, Value 85 trips it (code
                            // 6) and 90 does not; with HiHi 0, Value 1000 trips it.
                            if ((((this.Value >= this._95Hi_32Limit) 
                                        && (this._95Hi_32Limit != 0)) 
                                        && ((this.Value < this._95HiHi_32Limit) || (this._95HiHi_32Limit == 0)))) {
                                this.On_32Almh = true;
                                if ((this.On_32Almh_32New == false)) {
                                    this.Status_32Color = 6;
                                }
                                else {
                                    this.Status_32Color = 9;
                                }
                            }
                            else {
                                this.On_32Almh = false;
                                this.On_32Almh_32New = false;
                            }
                            // Lower warning band (LoLo, Lo]. Example: with Lo 20 and LoLo 10,
                            // Value 15 trips it (code 6 or 9), while Value 10 is handled by LoLo
                            // instead. This check runs last, so its code wins whenever it trips.
                            if ((((this.Value <= this._95Lo_32Limit) 
                                        && (this._95Lo_32Limit != 0)) 
                                        && ((this.Value > this._95LoLo_32Limit) || (this._95LoLo_32Limit == 0)))) {
                                this.On_32Alml = true;
                                if ((this.On_32Alml_32New == false)) {
                                    this.Status_32Color = 6;
                                }
                                else {
                                    this.Status_32Color = 9;
                                }
                            }
                            else {
                                this.On_32Alml = false;
                                this.On_32Alml_32New = false;
                            }
                        }
                    }
                }
                // Idle test, reading every flag back through the bindings. It can pass only on the
                // good-quality path with all four bands clear. Example: limits LoLo 10, Lo 20, Hi
                // 80, HiHi 90 with Value 50 clear all four flags, which gives code 10.
                if ((((((((this.On_32Almhh == false) 
                            && (this.On_32Almll == false)) 
                            && (this.On_32Almh == false)) 
                            && (this.On_32Alml == false)) 
                            && (this.Valid_32Alm == false)) 
                            && (this.StopOpros == false)) 
                            && (this.Alarm_32Inh == false))) {
                    // Code 10 is also the only point where Valid_32Alm_32New is cleared.
                    this.Status_32Color = 10;
                    this.Valid_32Alm_32New = false;
                }
            }
            catch (System.Exception e) {
                // Logged with the same Warning level and event id 0 as the start and stop hooks.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
