/*
 * Computes a status code and alarm flags for one analog signal and writes them back to bound tag
 * values whenever a subscribed value changes. The host first calls _KrugScriptLoad, which resolves
 * every bound value by GUID from the module's argument engine and subscribes this object to those
 * whose argument is marked IsStartScript. _Stop later unsubscribes the same set under the same
 * test. Every change notification ends in OnAttributeChanged, which recomputes the whole state
 * from fresh reads through the typed properties; those properties are the only state the logic
 * shares, and they read and write the bound values directly without caching. Defining TRACE keeps
 * calls to methods marked Conditional("TRACE") compiled into this file.
 */
#define TRACE
namespace Renravex
{
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.AlarmSystem;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Scripting.NodeMap;
	using Krug.Tools.Scripting.Reports;
	using Krug.Tools.Scripting.Tasks;
	using Krug.Tools.Scripting.Trends;
	using Krug.ObjectModel;
	using Krug.ObjectModel.AlarmServiceInterfaces;
	using Krug.ObjectModel.Archiving;
	using Krug.ObjectModel.Configuration;
	using Krug.ObjectModel.Environment;
	using Krug.ObjectModel.History;
	using Krug.ObjectModel.NodeMap;
	using Krug.ObjectModel.Object;
	using Krug.ObjectModel.Reports;
	using Krug.ObjectModel.ScriptManaging;
	using Krug.ObjectModel.Services;
	using Krug.ObjectModel.TransferArguments;
	using Krug.Tools;
	using Krug.Tools.Logging;
	using System;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using System.Security.Permissions;
	using System.Windows.Forms;

	/// <summary>
	/// Deriving from MarshalByRefObject means callers in another application domain hold a proxy to
	/// this instance rather than a copy; Advise(this) registers the instance as the
	/// IValueChangedCallback whose OnAttributeChanged receives change notifications.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
	private ScriptDescriptor Client;
	/// <summary>
	/// Module passed to _KrugScriptLoad; _Stop reads argument metadata through it again, so _Stop
	/// needs the load to have run first.
	/// </summary>
	private ScriptModule Module;
	/// <summary>
	/// Live bound values, one per script argument, resolved by GUID during load. Every use checks
	/// for null, and the wrapper properties below treat a null field as an unbound argument.
	/// </summary>
	private BoundValue _Quality;
	private BoundValue _StopOpros;
	private BoundValue _Alarm_32Inh;
	private BoundValue _Status_32Color;
	private BoundValue _Valid_32Alm_32New;
	private BoundValue _Valid_32Alm;
	private BoundValue _Value;
	private BoundValue _On_32Almhh_32New;
	private BoundValue _On_32Almhh;
	private BoundValue _On_32Almh_32New;
	private BoundValue _On_32Almh;
	private BoundValue _On_32Alml_32New;
	private BoundValue _On_32Alml;
	private BoundValue _On_32Almll_32New;
	private BoundValue _On_32Almll;
	private BoundValue __95HiHi_32Limit;
	private BoundValue __95LoLo_32Limit;
	private BoundValue __95Hi_32Limit;
	private BoundValue __95Lo_32Limit;
	/// <summary>
	/// Second set of bound values with _Start in their names, each resolved from its own GUID;
	/// their wrapper properties are read-only.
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
	/// Each getter calls GetValue on every access and converts with the matching As* accessor,
	/// falling back to the type's default (0 or false) when the field is null. Each setter wraps
	/// the value in a new AttributeValue and silently drops the write when the field is null.
	/// Because nothing is cached, two reads of Value in one pass can differ if the source changes
	/// in between.
	/// </summary>
	public Int32 Quality { get { return _Quality != null ? _Quality.GetValue().AsInt32 : default (Int32); } set { if (_Quality != null) _Quality.SetValue(new AttributeValue(value)); } }
	public Boolean StopOpros { get { return _StopOpros != null ? _StopOpros.GetValue().AsBoolean : default (Boolean); } set { if (_StopOpros != null) _StopOpros.SetValue(new AttributeValue(value)); } }
	public Boolean Alarm_32Inh { get { return _Alarm_32Inh != null ? _Alarm_32Inh.GetValue().AsBoolean : default (Boolean); } set { if (_Alarm_32Inh != null) _Alarm_32Inh.SetValue(new AttributeValue(value)); } }
	public Byte Status_32Color { get { return _Status_32Color != null ? _Status_32Color.GetValue().AsByte : default (Byte); } set { if (_Status_32Color != null) _Status_32Color.SetValue(new AttributeValue(value)); } }
	public Boolean Valid_32Alm_32New { get { return _Valid_32Alm_32New != null ? _Valid_32Alm_32New.GetValue().AsBoolean : default (Boolean); } set { if (_Valid_32Alm_32New != null) _Valid_32Alm_32New.SetValue(new AttributeValue(value)); } }
	public Boolean Valid_32Alm { get { return _Valid_32Alm != null ? _Valid_32Alm.GetValue().AsBoolean : default (Boolean); } set { if (_Valid_32Alm != null) _Valid_32Alm.SetValue(new AttributeValue(value)); } }
	public Single Value { get { return _Value != null ? _Value.GetValue().AsSingle : default (Single); } set { if (_Value != null) _Value.SetValue(new AttributeValue(value)); } }
	public Boolean On_32Almhh_32New { get { return _On_32Almhh_32New != null ? _On_32Almhh_32New.GetValue().AsBoolean : default (Boolean); } set { if (_On_32Almhh_32New != null) _On_32Almhh_32New.SetValue(new AttributeValue(value)); } }
	public Boolean On_32Almhh { get { return _On_32Almhh != null ? _On_32Almhh.GetValue().AsBoolean : default (Boolean); } set { if (_On_32Almhh != null) _On_32Almhh.SetValue(new AttributeValue(value)); } }
	public Boolean On_32Almh_32New { get { return _On_32Almh_32New != null ? _On_32Almh_32New.GetValue().AsBoolean : default (Boolean); } set { if (_On_32Almh_32New != null) _On_32Almh_32New.SetValue(new AttributeValue(value)); } }
	public Boolean On_32Almh { get { return _On_32Almh != null ? _On_32Almh.GetValue().AsBoolean : default (Boolean); } set { if (_On_32Almh != null) _On_32Almh.SetValue(new AttributeValue(value)); } }
	public Boolean On_32Alml_32New { get { return _On_32Alml_32New != null ? _On_32Alml_32New.GetValue().AsBoolean : default (Boolean); } set { if (_On_32Alml_32New != null) _On_32Alml_32New.SetValue(new AttributeValue(value)); } }
	public Boolean On_32Alml { get { return _On_32Alml != null ? _On_32Alml.GetValue().AsBoolean : default (Boolean); } set { if (_On_32Alml != null) _On_32Alml.SetValue(new AttributeValue(value)); } }
	public Boolean On_32Almll_32New { get { return _On_32Almll_32New != null ? _On_32Almll_32New.GetValue().AsBoolean : default (Boolean); } set { if (_On_32Almll_32New != null) _On_32Almll_32New.SetValue(new AttributeValue(value)); } }
	public Boolean On_32Almll { get { return _On_32Almll != null ? _On_32Almll.GetValue().AsBoolean : default (Boolean); } set { if (_On_32Almll != null) _On_32Almll.SetValue(new AttributeValue(value)); } }
	public Single _95HiHi_32Limit { get { return __95HiHi_32Limit != null ? __95HiHi_32Limit.GetValue().AsSingle : default (Single); } set { if (__95HiHi_32Limit != null) __95HiHi_32Limit.SetValue(new AttributeValue(value)); } }
	public Single _95LoLo_32Limit { get { return __95LoLo_32Limit != null ? __95LoLo_32Limit.GetValue().AsSingle : default (Single); } set { if (__95LoLo_32Limit != null) __95LoLo_32Limit.SetValue(new AttributeValue(value)); } }
	public Single _95Hi_32Limit { get { return __95Hi_32Limit != null ? __95Hi_32Limit.GetValue().AsSingle : default (Single); } set { if (__95Hi_32Limit != null) __95Hi_32Limit.SetValue(new AttributeValue(value)); } }
	public Single _95Lo_32Limit { get { return __95Lo_32Limit != null ? __95Lo_32Limit.GetValue().AsSingle : default (Single); } set { if (__95Lo_32Limit != null) __95Lo_32Limit.SetValue(new AttributeValue(value)); } }
	/// <summary>
	/// Read-only wrappers over the _Start bound values, with the same 0 or false fallback when a
	/// binding is null.
	/// </summary>
	public Int32 Quality_Start { get { return _Quality_Start != null ? _Quality_Start.GetValue().AsInt32 : default (Int32); } }
	public Boolean StopOpros_Start { get { return _StopOpros_Start != null ? _StopOpros_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean Alam_32Inh_Start { get { return _Alam_32Inh_Start != null ? _Alam_32Inh_Start.GetValue().AsBoolean : default (Boolean); } }
	public Byte Status_32Color_Start { get { return _Status_32Color_Start != null ? _Status_32Color_Start.GetValue().AsByte : default (Byte); } }
	public Boolean Valid_32Alm_32New_Start { get { return _Valid_32Alm_32New_Start != null ? _Valid_32Alm_32New_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean Valid_32Alm_Start { get { return _Valid_32Alm_Start != null ? _Valid_32Alm_Start.GetValue().AsBoolean : default (Boolean); } }
	public Single Value_Start { get { return _Value_Start != null ? _Value_Start.GetValue().AsSingle : default (Single); } }
	public Boolean On_32Almhh_32New_Start { get { return _On_32Almhh_32New_Start != null ? _On_32Almhh_32New_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean On_32Almhh_Start { get { return _On_32Almhh_Start != null ? _On_32Almhh_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean On_32Almh_32New_Start { get { return _On_32Almh_32New_Start != null ? _On_32Almh_32New_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean On_32Almh_Start { get { return _On_32Almh_Start != null ? _On_32Almh_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean On_32Alml_32New_Start { get { return _On_32Alml_32New_Start != null ? _On_32Alml_32New_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean On_32Alml_Start { get { return _On_32Alml_Start != null ? _On_32Alml_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean On_32Almll_32New_Start { get { return _On_32Almll_32New_Start != null ? _On_32Almll_32New_Start.GetValue().AsBoolean : default (Boolean); } }
	public Boolean On_32Almll_Start { get { return _On_32Almll_Start != null ? _On_32Almll_Start.GetValue().AsBoolean : default (Boolean); } }
	public Single _95HiHi_32Limit_Start { get { return __95HiHi_32Limit_Start != null ? __95HiHi_32Limit_Start.GetValue().AsSingle : default (Single); } }
	public Single _95LoLo_32Limit_Start { get { return __95LoLo_32Limit_Start != null ? __95LoLo_32Limit_Start.GetValue().AsSingle : default (Single); } }
	public Single _95Hi_32Limit_Start { get { return __95Hi_32Limit_Start != null ? __95Hi_32Limit_Start.GetValue().AsSingle : default (Single); } }
	public Single _95Lo_32Limit_Start { get { return __95Lo_32Limit_Start != null ? __95Lo_32Limit_Start.GetValue().AsSingle : default (Single); } }
	/// <summary>
	/// Host entry point. It stores the module, resolves every bound value, subscribes to the
	/// start-script arguments and then runs the start user code. An exception from a cast or lookup
	/// here ends the load before any subscription that would have followed it.
	/// </summary>
	public void _KrugScriptLoad(ScriptModule module)
	{
		Module = module;
		// The cast throws InvalidCastException if module.Client is not a ScriptDescriptor.
		Client = (ScriptDescriptor)module.Client;
		// The engine must be an ArgumentEngineWithBoundValues. Any other engine type makes this
		// cast throw, and nothing gets subscribed.
		var argumentEngine = (ArgumentEngineWithBoundValues)Module.ArgumentEngine;
		// Each field is tied to one GUID. The Advise test below and the Unadvise test in _Stop
		// must repeat that same GUID, so subscription and unsubscription refer to the same
		// argument.
		_Quality = argumentEngine.GetBoundValue(new Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022"));
		_StopOpros = argumentEngine.GetBoundValue(new Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842"));
		_Alarm_32Inh = argumentEngine.GetBoundValue(new Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c"));
		_Status_32Color = argumentEngine.GetBoundValue(new Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f"));
		_Valid_32Alm_32New = argumentEngine.GetBoundValue(new Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c"));
		_Valid_32Alm = argumentEngine.GetBoundValue(new Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b"));
		_Value = argumentEngine.GetBoundValue(new Guid("6578855c-04fb-4b31-a789-55f508f0c3d6"));
		_On_32Almhh_32New = argumentEngine.GetBoundValue(new Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3"));
		_On_32Almhh = argumentEngine.GetBoundValue(new Guid("144e9b93-e390-49aa-bb63-848ee0f8e336"));
		_On_32Almh_32New = argumentEngine.GetBoundValue(new Guid("6db52f8d-a474-4016-befe-800283b9e809"));
		_On_32Almh = argumentEngine.GetBoundValue(new Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9"));
		_On_32Alml_32New = argumentEngine.GetBoundValue(new Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845"));
		_On_32Alml = argumentEngine.GetBoundValue(new Guid("86a0eaf6-c108-467d-8717-d8c4253465cd"));
		_On_32Almll_32New = argumentEngine.GetBoundValue(new Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09"));
		_On_32Almll = argumentEngine.GetBoundValue(new Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5"));
		__95HiHi_32Limit = argumentEngine.GetBoundValue(new Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12"));
		__95LoLo_32Limit = argumentEngine.GetBoundValue(new Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc"));
		__95Hi_32Limit = argumentEngine.GetBoundValue(new Guid("29091dc7-51df-4557-bc03-b3ae100dfbde"));
		__95Lo_32Limit = argumentEngine.GetBoundValue(new Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb"));
		_Quality_Start = argumentEngine.GetBoundValue(new Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e"));
		_StopOpros_Start = argumentEngine.GetBoundValue(new Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d"));
		_Alam_32Inh_Start = argumentEngine.GetBoundValue(new Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e"));
		_Status_32Color_Start = argumentEngine.GetBoundValue(new Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e"));
		_Valid_32Alm_32New_Start = argumentEngine.GetBoundValue(new Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739"));
		_Valid_32Alm_Start = argumentEngine.GetBoundValue(new Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1"));
		_Value_Start = argumentEngine.GetBoundValue(new Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7"));
		_On_32Almhh_32New_Start = argumentEngine.GetBoundValue(new Guid("761d725f-9726-4b69-9422-996a7dbaf06c"));
		_On_32Almhh_Start = argumentEngine.GetBoundValue(new Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99"));
		_On_32Almh_32New_Start = argumentEngine.GetBoundValue(new Guid("487ca91e-b58b-4738-9634-1aa9c996ba80"));
		_On_32Almh_Start = argumentEngine.GetBoundValue(new Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc"));
		_On_32Alml_32New_Start = argumentEngine.GetBoundValue(new Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc"));
		_On_32Alml_Start = argumentEngine.GetBoundValue(new Guid("4e49170f-3220-407e-9c02-48c1e1e3abba"));
		_On_32Almll_32New_Start = argumentEngine.GetBoundValue(new Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7"));
		_On_32Almll_Start = argumentEngine.GetBoundValue(new Guid("026955fa-c8c4-4c63-87c6-43987b892d76"));
		__95HiHi_32Limit_Start = argumentEngine.GetBoundValue(new Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5"));
		__95LoLo_32Limit_Start = argumentEngine.GetBoundValue(new Guid("a3369213-baa0-4d1c-9589-c61547e43be8"));
		__95Hi_32Limit_Start = argumentEngine.GetBoundValue(new Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e"));
		__95Lo_32Limit_Start = argumentEngine.GetBoundValue(new Guid("30bebf08-1712-485e-b57a-51061629a545"));
		// A value is subscribed only when its argument has IsStartScript set and its binding
		// exists. An argument without that flag can still be read or written through its property,
		// but its changes never call OnAttributeChanged. GetArgument's result is used directly, so
		// each GUID must name an argument the engine knows.
		if (Module.ArgumentEngine.GetArgument(new Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022")).IsStartScript && _Quality != null) _Quality.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842")).IsStartScript && _StopOpros != null) _StopOpros.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c")).IsStartScript && _Alarm_32Inh != null) _Alarm_32Inh.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f")).IsStartScript && _Status_32Color != null) _Status_32Color.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c")).IsStartScript && _Valid_32Alm_32New != null) _Valid_32Alm_32New.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b")).IsStartScript && _Valid_32Alm != null) _Valid_32Alm.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("6578855c-04fb-4b31-a789-55f508f0c3d6")).IsStartScript && _Value != null) _Value.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3")).IsStartScript && _On_32Almhh_32New != null) _On_32Almhh_32New.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("144e9b93-e390-49aa-bb63-848ee0f8e336")).IsStartScript && _On_32Almhh != null) _On_32Almhh.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("6db52f8d-a474-4016-befe-800283b9e809")).IsStartScript && _On_32Almh_32New != null) _On_32Almh_32New.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9")).IsStartScript && _On_32Almh != null) _On_32Almh.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845")).IsStartScript && _On_32Alml_32New != null) _On_32Alml_32New.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("86a0eaf6-c108-467d-8717-d8c4253465cd")).IsStartScript && _On_32Alml != null) _On_32Alml.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09")).IsStartScript && _On_32Almll_32New != null) _On_32Almll_32New.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5")).IsStartScript && _On_32Almll != null) _On_32Almll.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12")).IsStartScript && __95HiHi_32Limit != null) __95HiHi_32Limit.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc")).IsStartScript && __95LoLo_32Limit != null) __95LoLo_32Limit.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("29091dc7-51df-4557-bc03-b3ae100dfbde")).IsStartScript && __95Hi_32Limit != null) __95Hi_32Limit.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb")).IsStartScript && __95Lo_32Limit != null) __95Lo_32Limit.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e")).IsStartScript && _Quality_Start != null) _Quality_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d")).IsStartScript && _StopOpros_Start != null) _StopOpros_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e")).IsStartScript && _Alam_32Inh_Start != null) _Alam_32Inh_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e")).IsStartScript && _Status_32Color_Start != null) _Status_32Color_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739")).IsStartScript && _Valid_32Alm_32New_Start != null) _Valid_32Alm_32New_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1")).IsStartScript && _Valid_32Alm_Start != null) _Valid_32Alm_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7")).IsStartScript && _Value_Start != null) _Value_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("761d725f-9726-4b69-9422-996a7dbaf06c")).IsStartScript && _On_32Almhh_32New_Start != null) _On_32Almhh_32New_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99")).IsStartScript && _On_32Almhh_Start != null) _On_32Almhh_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("487ca91e-b58b-4738-9634-1aa9c996ba80")).IsStartScript && _On_32Almh_32New_Start != null) _On_32Almh_32New_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc")).IsStartScript && _On_32Almh_Start != null) _On_32Almh_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc")).IsStartScript && _On_32Alml_32New_Start != null) _On_32Alml_32New_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("4e49170f-3220-407e-9c02-48c1e1e3abba")).IsStartScript && _On_32Alml_Start != null) _On_32Alml_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7")).IsStartScript && _On_32Almll_32New_Start != null) _On_32Almll_32New_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("026955fa-c8c4-4c63-87c6-43987b892d76")).IsStartScript && _On_32Almll_Start != null) _On_32Almll_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5")).IsStartScript && __95HiHi_32Limit_Start != null) __95HiHi_32Limit_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("a3369213-baa0-4d1c-9589-c61547e43be8")).IsStartScript && __95LoLo_32Limit_Start != null) __95LoLo_32Limit_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e")).IsStartScript && __95Hi_32Limit_Start != null) __95Hi_32Limit_Start.Advise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("30bebf08-1712-485e-b57a-51061629a545")).IsStartScript && __95Lo_32Limit_Start != null) __95Lo_32Limit_Start.Advise(this);
		// Runs only after every field is resolved and every subscription is made, so code placed
		// there can use any wrapper property.
		_StartUserCode();
	}
	/// <summary>
	/// Teardown that mirrors the load: it runs the stop user code, then unsubscribes each bound
	/// value under the same IsStartScript and null test used for Advise. It reads Module, so it
	/// must follow _KrugScriptLoad.
	/// </summary>
	public void _Stop()
	{
		_StopUserCode();
		// IsStartScript is read again at stop time, so this Unadvise matches the load-time Advise
		// only if that flag has not changed in between.
		if (Module.ArgumentEngine.GetArgument(new Guid("231653e0-b55a-4aa2-8f11-f3f2a8a38022")).IsStartScript && _Quality != null) _Quality.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("6dc5fc4a-aa1e-42c0-99a8-27f094a29842")).IsStartScript && _StopOpros != null) _StopOpros.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("a7df7d52-184e-4d41-b85a-6df3beb1245c")).IsStartScript && _Alarm_32Inh != null) _Alarm_32Inh.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("ee92f14e-1b71-4ae0-926c-8e94e204ab7f")).IsStartScript && _Status_32Color != null) _Status_32Color.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("1bda8e96-0c16-4ad0-a08d-12b7751e346c")).IsStartScript && _Valid_32Alm_32New != null) _Valid_32Alm_32New.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("bcbd0446-9271-4e1e-a7fc-ac16b815ee2b")).IsStartScript && _Valid_32Alm != null) _Valid_32Alm.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("6578855c-04fb-4b31-a789-55f508f0c3d6")).IsStartScript && _Value != null) _Value.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("82578c4f-af37-4fb4-92a4-8bb483c1daf3")).IsStartScript && _On_32Almhh_32New != null) _On_32Almhh_32New.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("144e9b93-e390-49aa-bb63-848ee0f8e336")).IsStartScript && _On_32Almhh != null) _On_32Almhh.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("6db52f8d-a474-4016-befe-800283b9e809")).IsStartScript && _On_32Almh_32New != null) _On_32Almh_32New.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("1b808d86-94c2-4b1d-aae2-fd2c267bbef9")).IsStartScript && _On_32Almh != null) _On_32Almh.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("a3f67d7d-35f3-4c4a-8f5a-a9488bc67845")).IsStartScript && _On_32Alml_32New != null) _On_32Alml_32New.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("86a0eaf6-c108-467d-8717-d8c4253465cd")).IsStartScript && _On_32Alml != null) _On_32Alml.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("2a273b65-6cdb-4f8a-94cb-0cb0bdecaa09")).IsStartScript && _On_32Almll_32New != null) _On_32Almll_32New.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("d18551a5-bf40-4d2e-857e-6d97d4a948d5")).IsStartScript && _On_32Almll != null) _On_32Almll.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("ce32e6b4-3f84-4256-a416-5e55e1204f12")).IsStartScript && __95HiHi_32Limit != null) __95HiHi_32Limit.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("ccec4dd5-5ec6-4bbc-a9f9-a155f7237cfc")).IsStartScript && __95LoLo_32Limit != null) __95LoLo_32Limit.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("29091dc7-51df-4557-bc03-b3ae100dfbde")).IsStartScript && __95Hi_32Limit != null) __95Hi_32Limit.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("8f2e94b4-5d7d-4d7f-9725-ef575d7c92bb")).IsStartScript && __95Lo_32Limit != null) __95Lo_32Limit.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("7c4fe043-a750-4ed7-a8af-5b9105f63e0e")).IsStartScript && _Quality_Start != null) _Quality_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("dc534f6e-487c-425b-9f01-bfda67a6e67d")).IsStartScript && _StopOpros_Start != null) _StopOpros_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("ac0dc3f5-7089-4d42-bfc8-1f6f0b969d5e")).IsStartScript && _Alam_32Inh_Start != null) _Alam_32Inh_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("5ba6ff16-5eca-4628-9925-ec19aaabc71e")).IsStartScript && _Status_32Color_Start != null) _Status_32Color_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("507c8eb2-ac7c-4bb1-b7d9-a61dd99b4739")).IsStartScript && _Valid_32Alm_32New_Start != null) _Valid_32Alm_32New_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("da30fa0f-92c8-42fe-be27-d2f188e722c1")).IsStartScript && _Valid_32Alm_Start != null) _Valid_32Alm_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("c1ca73fe-ac98-48b5-8a88-a1beaf6348e7")).IsStartScript && _Value_Start != null) _Value_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("761d725f-9726-4b69-9422-996a7dbaf06c")).IsStartScript && _On_32Almhh_32New_Start != null) _On_32Almhh_32New_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("de6cd8ed-bc92-4e9e-8842-abd8c1503b99")).IsStartScript && _On_32Almhh_Start != null) _On_32Almhh_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("487ca91e-b58b-4738-9634-1aa9c996ba80")).IsStartScript && _On_32Almh_32New_Start != null) _On_32Almh_32New_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("51ce4d3d-dfd7-4b47-896e-4386c0e37edc")).IsStartScript && _On_32Almh_Start != null) _On_32Almh_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("25bf1dee-f6f6-467c-8aa4-2d72731579cc")).IsStartScript && _On_32Alml_32New_Start != null) _On_32Alml_32New_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("4e49170f-3220-407e-9c02-48c1e1e3abba")).IsStartScript && _On_32Alml_Start != null) _On_32Alml_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("f7787d36-6cc2-4ea9-9298-c0d6902720e7")).IsStartScript && _On_32Almll_32New_Start != null) _On_32Almll_32New_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("026955fa-c8c4-4c63-87c6-43987b892d76")).IsStartScript && _On_32Almll_Start != null) _On_32Almll_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("82fe1cd1-b17a-4573-9fc6-354aae23caf5")).IsStartScript && __95HiHi_32Limit_Start != null) __95HiHi_32Limit_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("a3369213-baa0-4d1c-9589-c61547e43be8")).IsStartScript && __95LoLo_32Limit_Start != null) __95LoLo_32Limit_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("00b7d2cb-eccd-4437-b4d6-c3163529e79e")).IsStartScript && __95Hi_32Limit_Start != null) __95Hi_32Limit_Start.Unadvise(this);
		if (Module.ArgumentEngine.GetArgument(new Guid("30bebf08-1712-485e-b57a-51061629a545")).IsStartScript && __95Lo_32Limit_Start != null) __95Lo_32Limit_Start.Unadvise(this);
	}
	/// <summary>
	/// Hook for start-up user code. Any exception thrown in the try block is traced as a warning
	/// and does not escape into _KrugScriptLoad.
	/// </summary>
	private void _StartUserCode()
	{
	try
	{
	}
	catch(Exception __userCodeException)
	{
	// Logs the exception object at Warning level with event id 0 through the platform's system
	// log.
	Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, __userCodeException);
	}
	}
	/// <summary>
	/// Hook for shutdown user code, guarded the same way, so a failure here does not stop _Stop
	/// from going on to its Unadvise calls.
	/// </summary>
	private void _StopUserCode()
	{
	try
	{
	}
	catch(Exception __userCodeException)
	{
	Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, __userCodeException);
	}
	}
	/// <summary>
	/// Change callback for every subscribed bound value. The sender is never consulted. Each call
	/// works out Status_32Color and the alarm flags from the current bound values and the flags
	/// left by earlier passes, so the result does not depend on which input changed.
	/// </summary>
	public void OnAttributeChanged(BoundValue sender)
	{
	// An exception from any read, write or quality check is traced as a warning and swallowed.
	// Writes made before the exception stay in place, so the outputs can be left partly updated.
	try
	{
			// The first matching condition wins. StopOpros gives code 1; otherwise Alarm_32Inh
			// gives 2; otherwise bad or uncertain Quality gives 3 or 4. The limits are checked
			// only when none of these holds. In the first two cases no alarm flag is recalculated,
			// so each keeps its value from the previous pass.
			if (StopOpros)
			{
				Status_32Color = 1;
			}
			else if (Alarm_32Inh)
			{
				Status_32Color = 2;
			}
			else if (Krug.Clients.OPCClient.OPCQualityUtilities.IsBadQuality(Quality) || Krug.Clients.OPCClient.OPCQualityUtilities.IsUncertainQuality(Quality))
			{
				// Sets the quality alarm flag; the existing Valid_32Alm_32New value then picks the
				// code, 4 when set and 3 when clear. The four limit flags are not touched in this
				// branch and keep their previous values.
				Valid_32Alm = true;
				if (Valid_32Alm_32New)
				{
					Status_32Color = 4;
				}
				else
				{
					Status_32Color = 3;
				}
			}
			else
			{
				// Good quality clears the quality flag here. Valid_32Alm_32New is cleared only by
				// the final block, once no condition is active.
				Valid_32Alm = false;

				// A limit of exactly 0 turns its check off. The four limit blocks run in sequence
				// and each can overwrite Status_32Color, so the last active block decides the
				// code. With HiHi at 90 and Value at 95, this block sets 5, or 8 if
				// On_32Almhh_32New is already set. A NaN Value fails every comparison, so all four
				// bands are cleared.
				if (Value >= _95HiHi_32Limit && _95HiHi_32Limit != 0)
				{
					On_32Almhh = true;
					if (On_32Almhh_32New)
					{
						Status_32Color = 8;
					}
					else
					{
						Status_32Color = 5;
					}
				}
				else
				{
					// Leaving the band clears the active flag and its _New companion, so the next
					// entry into the band starts again with the plain code 5.
					On_32Almhh = false;
					On_32Almhh_32New = false;
				}

				// Mirrors the HiHi block with <=, so with LoLo at 10 a Value of exactly 10 is in
				// alarm. It uses the same codes 5 and 8, and because it runs second it overrides
				// the HiHi result when both hold; that can happen only when LoLo is at or above
				// HiHi.
				if (Value <= _95LoLo_32Limit && _95LoLo_32Limit != 0)
				{
					On_32Almll = true;
					if (On_32Almll_32New)
					{
						Status_32Color = 8;
					}
					else
					{
						Status_32Color = 5;
					}
				}
				else
				{
					On_32Almll = false;
					On_32Almll_32New = false;
				}

				// The high band is Hi <= Value < HiHi, or open-ended when HiHi is 0, so it never
				// fires together with the HiHi block. With Hi 70 and HiHi 90: Value 80 sets
				// On_32Almh and code 6, or 9 if On_32Almh_32New is set; Value 95 clears both flags
				// here and leaves the code 5 set by the HiHi block.
				if (Value >= _95Hi_32Limit && _95Hi_32Limit != 0 && (Value < _95HiHi_32Limit || _95HiHi_32Limit == 0))
				{
					On_32Almh = true;
					if (On_32Almh_32New)
					{
						Status_32Color = 9;
					}
					else
					{
						Status_32Color = 6;
					}
				}
				else
				{
					On_32Almh = false;
					On_32Almh_32New = false;
				}

				// The low band is LoLo < Value <= Lo, or open-ended when LoLo is 0. With Lo 20 and
				// LoLo 10: Value 15 sets On_32Alml and code 6, or 9 if On_32Alml_32New is set;
				// Value 10 fails the strict > test, so the LoLo result stands.
				if (Value <= _95Lo_32Limit && _95Lo_32Limit != 0 && (Value > _95LoLo_32Limit || _95LoLo_32Limit == 0))
				{
					On_32Alml = true;
					if (On_32Alml_32New)
					{
						Status_32Color = 9;
					}
					else
					{
						Status_32Color = 6;
					}
				}
				else
				{
					On_32Alml = false;
					On_32Alml_32New = false;
				}
			}

			// Idle check, reached after every branch and based on fresh reads. When no limit flag,
			// Valid_32Alm or StopOpros is set and Alarm_32Inh is clear, the code becomes 10 and
			// the quality _New flag is cleared. It therefore never fires in the StopOpros or
			// Alarm_32Inh branches. In the bad-quality branch it can fire only if Valid_32Alm is
			// unbound, because the dropped write then reads back as false. Example: Hi 70, Value
			// 50 and every other limit 0 clears all bands, and the code ends at 10.
			if (!(On_32Almhh
				|| On_32Almll
				|| On_32Almh
				|| On_32Alml
				|| Valid_32Alm
				|| StopOpros) && !Alarm_32Inh)
			{
				Status_32Color = 10;
				Valid_32Alm_32New = false;
			}
		}
	catch(Exception __userCodeException)
	{
	// Traced at the same Warning level and event id 0 as the user-code hooks; the callback then
	// returns normally to the bound value that raised it.
	Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, __userCodeException);
	}
	}
	}
}
