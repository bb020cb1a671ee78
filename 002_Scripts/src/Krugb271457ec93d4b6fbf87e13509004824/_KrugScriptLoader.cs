/*
 * Turns changes in bound platform arguments into alarm events sent through AlarmServiceHelper.
 * _KrugScriptLoad resolves each argument's BoundValue by GUID and subscribes this object to the
 * ones flagged as start-script arguments; the platform then calls OnAttributeChanged. That handler
 * reads the current quality, value and limits and sends an event each time a condition is entered.
 * The int flags carry state between calls, so a condition that stays true does not resend. _Stop
 * runs the user stop hook and then removes the same subscriptions.
 */
using System;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.TrendCommon;
using Krug.ObjectModel.Trends.Classes;
using Krug.ObjectModel.Plant;
using Krug.ObjectModel.Reports;
using Krug.ObjectModel.ReportCommon;
using Krug.ObjectModel.AlarmServiceInterfaces;

namespace Krugb271457ec93d4b6fbf87e13509004824 
{
	 /// <summary>
	 /// Deriving from MarshalByRefObject lets callers in another application domain reach the
	 /// instance through a proxy. IValueChangedCallback is the interface through which
	 /// BoundValue.Advise(this) routes change notifications to OnAttributeChanged.
	 /// </summary>
	 public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{ 
	
		/// <summary>
		/// Set in _KrugScriptLoad by casting module.Client. Its OwnerObject is passed as the source
		/// of every alarm event, so no event can be sent before loading.
		/// </summary>
		ScriptDescriptor Client;
		/// <summary>
		/// Kept so that _Stop can query the same ArgumentEngine that _KrugScriptLoad used for
		/// subscribing.
		/// </summary>
		ScriptModule Module;

	#region Переменные свойств и аргументов
	/// <summary>
	/// A null field means the argument is unbound. The matching property then returns the value of
	/// a freshly constructed AttributeValue of its type, and its setter does nothing.
	/// </summary>
	private BoundValue _Quality;
	private BoundValue _Tag;
	private BoundValue _StopOpros;
	private BoundValue _Alarm_32Inh;
	private BoundValue _Value;
	private BoundValue _Name;
	private BoundValue _HiHi;
	private BoundValue _Hi;
	private BoundValue _Lo;
	private BoundValue _LoLo;
	private BoundValue _Quality_Start;
	private BoundValue _Value_Start;
	private BoundValue __95HiHi_32Limit_Start;
	private BoundValue __95Hi_32Limit_Start;
	private BoundValue __95Lo_32Limit_Start;
	private BoundValue __95LoLo_32Limit_Start;
	#endregion
	
	#region Переменные скрипта

	/// <summary>
	/// Each flag is a one-shot latch holding 0 or 1. It becomes 1 after its event is sent and goes
	/// back to 0 when its condition is false on a later call. This allows one event per entry into
	/// a condition rather than one per notification.
	/// </summary>
	int BadQualitySent = 0;

	int UncertainQualitySent = 0;

	int HiSent = 0;

	int LoSent = 0;

	int HiHiSent = 0;

	int LoLoSent = 0;

	/// <summary>
	/// Covers the state where neither quality condition nor any limit condition is latched. It is
	/// cleared whenever any other flag is set.
	/// </summary>
	int NormalSent = 0;
	#endregion

	#region Свойства скрипта
	/// <summary>
	/// Every access reads through the BoundValue, so the handler always sees the argument's current
	/// value rather than a cached copy.
	/// </summary>
	public int Quality 
	{ get { if (_Quality == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32; else return _Quality.GetValue().AsInt32; }
		set { if (_Quality != null) _Quality.SetValue(new AttributeValue(value)); } }
	public string Tag 
	{ get { if (_Tag == null) return new AttributeValue(AttributeValue.TypeCode.String).AsString; else return _Tag.GetValue().AsString; }
		set { if (_Tag != null) _Tag.SetValue(new AttributeValue(value)); } }
	public bool StopOpros 
	{ get { if (_StopOpros == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _StopOpros.GetValue().AsBoolean; }
		set { if (_StopOpros != null) _StopOpros.SetValue(new AttributeValue(value)); } }
	public bool Alarm_32Inh 
	{ get { if (_Alarm_32Inh == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Alarm_32Inh.GetValue().AsBoolean; }
		set { if (_Alarm_32Inh != null) _Alarm_32Inh.SetValue(new AttributeValue(value)); } }
	public float Value 
	{ get { if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _Value.GetValue().AsSingle; }
		set { if (_Value != null) _Value.SetValue(new AttributeValue(value)); } }
	public string Name 
	{ get { if (_Name == null) return new AttributeValue(AttributeValue.TypeCode.String).AsString; else return _Name.GetValue().AsString; }
		set { if (_Name != null) _Name.SetValue(new AttributeValue(value)); } }
	public float HiHi 
	{ get { if (_HiHi == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _HiHi.GetValue().AsSingle; }
		set { if (_HiHi != null) _HiHi.SetValue(new AttributeValue(value)); } }
	public float Hi 
	{ get { if (_Hi == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _Hi.GetValue().AsSingle; }
		set { if (_Hi != null) _Hi.SetValue(new AttributeValue(value)); } }
	public float Lo 
	{ get { if (_Lo == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _Lo.GetValue().AsSingle; }
		set { if (_Lo != null) _Lo.SetValue(new AttributeValue(value)); } }
	public float LoLo 
	{ get { if (_LoLo == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _LoLo.GetValue().AsSingle; }
		set { if (_LoLo != null) _LoLo.SetValue(new AttributeValue(value)); } }
	#endregion

	#region Свойства аргументов сценария
	/// <summary>
	/// These argument properties are read-only wrappers with no setter. They follow the same
	/// null-means-default rule as the properties above.
	/// </summary>
	public int Quality_Start 
	{ get { if (_Quality_Start == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32; else return _Quality_Start.GetValue().AsInt32; }}
	public float Value_Start 
	{ get { if (_Value_Start == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _Value_Start.GetValue().AsSingle; }}
	public float _95HiHi_32Limit_Start 
	{ get { if (__95HiHi_32Limit_Start == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return __95HiHi_32Limit_Start.GetValue().AsSingle; }}
	public float _95Hi_32Limit_Start 
	{ get { if (__95Hi_32Limit_Start == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return __95Hi_32Limit_Start.GetValue().AsSingle; }}
	public float _95Lo_32Limit_Start 
	{ get { if (__95Lo_32Limit_Start == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return __95Lo_32Limit_Start.GetValue().AsSingle; }}
	public float _95LoLo_32Limit_Start 
	{ get { if (__95LoLo_32Limit_Start == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return __95LoLo_32Limit_Start.GetValue().AsSingle; }}
	#endregion

		
		/// <summary>
		/// Every field must be resolved before the Advise loop, because that loop checks each field
		/// for null. _StartUserCode runs only after all subscriptions exist.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module) 
		{ 
	// Both this cast and the ArgumentEngineWithBoundValues casts below throw InvalidCastException
	// if the runtime type differs, and loading then stops partway.
	Module = module; Client = (ScriptDescriptor)(module.Client); 
	//Аргументы
			_Quality = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("027d69e7-ad47-4020-9a6d-f4009696e0b3")); 
			_Tag = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("74b72289-4bb5-4c73-a168-866d85bc9475")); 
			_StopOpros = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2cb14f85-37c1-4e88-9fd9-7372609c4364")); 
			_Alarm_32Inh = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("da5bbc7d-9f64-4d24-8ea8-6a596624b20b")); 
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("245856b6-039d-4440-b217-c572f2e739b1")); 
			_Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("12d37f91-5d7a-4b66-aa3e-1779d2db9011")); 
			_HiHi = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("27185a0a-a353-45fa-87b2-66ca69e7cab8")); 
			_Hi = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("42f3e9c5-0223-4cd9-b62c-fc2162103dfe")); 
			_Lo = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c557f185-f6b8-481d-80ee-f26b4e5d8a7c")); 
			_LoLo = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("758a637e-f87a-4b9b-b81c-ce6f64da0399")); 
			_Quality_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2a35c784-0772-4b45-bcee-f99a88e98d32")); 
			_Value_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0c30d64d-d0e6-49cc-852e-face6a3b5dad")); 
			__95HiHi_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b71a15f5-a379-45a7-bd8d-931184038f99")); 
			__95Hi_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("585661cf-a4d1-438f-98f9-62c31d8cb6fb")); 
			__95Lo_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5f1414d0-0d32-4e51-81b8-c6d1a0cefebe")); 
			__95LoLo_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9f039fbf-d067-4d1e-a700-4dd33ccb20e2")); 
	// Only arguments marked IsStartScript and actually bound trigger OnAttributeChanged. Each GUID
	// here must match the one used in the GetBoundValue line above and in the matching Unadvise
	// line in _Stop.
	if (Module.ArgumentEngine.GetArgument(new Guid("027d69e7-ad47-4020-9a6d-f4009696e0b3")).IsStartScript && _Quality != null)_Quality.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("74b72289-4bb5-4c73-a168-866d85bc9475")).IsStartScript && _Tag != null)_Tag.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("2cb14f85-37c1-4e88-9fd9-7372609c4364")).IsStartScript && _StopOpros != null)_StopOpros.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("da5bbc7d-9f64-4d24-8ea8-6a596624b20b")).IsStartScript && _Alarm_32Inh != null)_Alarm_32Inh.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("245856b6-039d-4440-b217-c572f2e739b1")).IsStartScript && _Value != null)_Value.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("12d37f91-5d7a-4b66-aa3e-1779d2db9011")).IsStartScript && _Name != null)_Name.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("27185a0a-a353-45fa-87b2-66ca69e7cab8")).IsStartScript && _HiHi != null)_HiHi.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("42f3e9c5-0223-4cd9-b62c-fc2162103dfe")).IsStartScript && _Hi != null)_Hi.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("c557f185-f6b8-481d-80ee-f26b4e5d8a7c")).IsStartScript && _Lo != null)_Lo.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("758a637e-f87a-4b9b-b81c-ce6f64da0399")).IsStartScript && _LoLo != null)_LoLo.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("2a35c784-0772-4b45-bcee-f99a88e98d32")).IsStartScript && _Quality_Start != null)_Quality_Start.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("0c30d64d-d0e6-49cc-852e-face6a3b5dad")).IsStartScript && _Value_Start != null)_Value_Start.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("b71a15f5-a379-45a7-bd8d-931184038f99")).IsStartScript && __95HiHi_32Limit_Start != null)__95HiHi_32Limit_Start.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("585661cf-a4d1-438f-98f9-62c31d8cb6fb")).IsStartScript && __95Hi_32Limit_Start != null)__95Hi_32Limit_Start.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("5f1414d0-0d32-4e51-81b8-c6d1a0cefebe")).IsStartScript && __95Lo_32Limit_Start != null)__95Lo_32Limit_Start.Advise(this); 
	if (Module.ArgumentEngine.GetArgument(new Guid("9f039fbf-d067-4d1e-a700-4dd33ccb20e2")).IsStartScript && __95LoLo_32Limit_Start != null)__95LoLo_32Limit_Start.Advise(this); 
	_StartUserCode();}
		
		/// <summary>
		/// This is the reverse of loading: the user hook runs first, then the subscriptions are
		/// dropped. Each condition repeats the one used for Advise so that only what was subscribed
		/// is unsubscribed.
		/// </summary>
		public void _Stop() 
		{ 
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new Guid("027d69e7-ad47-4020-9a6d-f4009696e0b3")).IsStartScript && _Quality != null)_Quality.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("74b72289-4bb5-4c73-a168-866d85bc9475")).IsStartScript && _Tag != null)_Tag.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("2cb14f85-37c1-4e88-9fd9-7372609c4364")).IsStartScript && _StopOpros != null)_StopOpros.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("da5bbc7d-9f64-4d24-8ea8-6a596624b20b")).IsStartScript && _Alarm_32Inh != null)_Alarm_32Inh.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("245856b6-039d-4440-b217-c572f2e739b1")).IsStartScript && _Value != null)_Value.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("12d37f91-5d7a-4b66-aa3e-1779d2db9011")).IsStartScript && _Name != null)_Name.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("27185a0a-a353-45fa-87b2-66ca69e7cab8")).IsStartScript && _HiHi != null)_HiHi.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("42f3e9c5-0223-4cd9-b62c-fc2162103dfe")).IsStartScript && _Hi != null)_Hi.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("c557f185-f6b8-481d-80ee-f26b4e5d8a7c")).IsStartScript && _Lo != null)_Lo.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("758a637e-f87a-4b9b-b81c-ce6f64da0399")).IsStartScript && _LoLo != null)_LoLo.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("2a35c784-0772-4b45-bcee-f99a88e98d32")).IsStartScript && _Quality_Start != null)_Quality_Start.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("0c30d64d-d0e6-49cc-852e-face6a3b5dad")).IsStartScript && _Value_Start != null)_Value_Start.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("b71a15f5-a379-45a7-bd8d-931184038f99")).IsStartScript && __95HiHi_32Limit_Start != null)__95HiHi_32Limit_Start.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("585661cf-a4d1-438f-98f9-62c31d8cb6fb")).IsStartScript && __95Hi_32Limit_Start != null)__95Hi_32Limit_Start.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("5f1414d0-0d32-4e51-81b8-c6d1a0cefebe")).IsStartScript && __95Lo_32Limit_Start != null)__95Lo_32Limit_Start.Unadvise(this); 
			if (Module.ArgumentEngine.GetArgument(new Guid("9f039fbf-d067-4d1e-a700-4dd33ccb20e2")).IsStartScript && __95LoLo_32Limit_Start != null)__95LoLo_32Limit_Start.Unadvise(this); 		
		}

		/// <summary>
		/// The try body is empty. Any code added here has its exceptions logged as warnings with
		/// event id 0 instead of aborting the load.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			
			}
			catch(Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		/// <summary>
		/// Any code added here has its exceptions logged as warnings in the same way, so the
		/// Unadvise calls in _Stop still run.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			
			}
			catch(Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		/// <summary>
		/// The sender is ignored. Any subscribed change re-evaluates every condition from the
		/// current property values.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender) 
		{
		 	 try 
		 	 {
		 	 	// While StopOpros or Alarm_32Inh is true, nothing is evaluated and every flag
		 	 	// keeps its value. So when evaluation resumes, a condition that was already
		 	 	// latched does not send again.
		 	 	if (!(StopOpros || Alarm_32Inh))
		 	 	{
		 	 		// Code 6 is sent once on entering bad quality. Any non-bad reading re-arms it.
		 	 		if (Krug.Clients.OPCClient.OPCQualityUtilities.IsBadQuality(Quality))
		 	 		{
		 	 			if (BadQualitySent == 0)
		 	 			{
		 	 				AlarmServiceHelper.SendEvent(Client.OwnerObject, Name, "" , 6, Tag);
		 	 				BadQualitySent = 1;
		 	 			}
		 	 		}
		 	 		else
		 	 		{
		 	 			BadQualitySent = 0;
		 	 		};
		 	 		// Code 7 is sent once on entering uncertain quality, using the same latch
		 	 		// pattern as bad quality.
		 	 		if (Krug.Clients.OPCClient.OPCQualityUtilities.IsUncertainQuality(Quality))
		 	 		{
		 	 			if (UncertainQualitySent == 0)
		 	 			{
		 	 				AlarmServiceHelper.SendEvent(Client.OwnerObject, Name, "" , 7, Tag);
		 	 				UncertainQualitySent = 1;
		 	 			}
		 	 		}
		 	 		else
		 	 		{
		 	 			UncertainQualitySent = 0;
		 	 		};
		 	 		// Limits are checked only when neither quality flag is latched. While quality
		 	 		// is bad or uncertain, the limit flags keep their last values, and their
		 	 		// events are neither sent nor re-armed.
		 	 		if (BadQualitySent == 0 && UncertainQualitySent == 0)
		 	 		{
		 	 			// A limit equal to 0 counts as disabled. Hi band example with Hi=80 and
		 	 			// HiHi=95: Value 85 sends code 2 once; Value 97 fails the condition,
		 	 			// resets HiSent, and is handled by the HiHi check instead. If Hi equals
		 	 			// HiHi, only HiHi can fire.
		 	 			if (Value >= Hi && Hi != 0 && (Value < HiHi || HiHi == 0))
		 	 			{
		 	 				if (HiSent == 0)
		 	 				{
		 	 					AlarmServiceHelper.SendEvent(Client.OwnerObject, Name, "" , 2, Tag, Value);
		 	 					HiSent = 1;
		 	 				}
		 	 			}
		 	 			else
		 	 			{
		 	 				HiSent = 0;
		 	 			};
		 	 			// This mirrors the Hi band. Example with Lo=20 and LoLo=5: Value 10 sends
		 	 			// code 3; Value 3 resets LoSent and leaves the event to the LoLo check.
		 	 			// Lo=0 disables the band.
		 	 			if (Value <= Lo && Lo != 0 && (Value > LoLo || LoLo == 0))
		 	 			{
		 	 				if (LoSent == 0)
		 	 				{
		 	 					AlarmServiceHelper.SendEvent(Client.OwnerObject, Name, "" , 3, Tag, Value);
		 	 					LoSent = 1;
		 	 				}
		 	 			}
		 	 			else
		 	 			{
		 	 				LoSent = 0;
		 	 			};
		 	 			// This check does not depend on Hi. With Hi=0 and HiHi=95, Value 96 sends
		 	 			// only code 4. The limit value is passed along with the event.
		 	 			if (Value >= HiHi && HiHi != 0)
		 	 			{
		 	 				if (HiHiSent == 0)
		 	 				{
		 	 					AlarmServiceHelper.SendEvent(Client.OwnerObject, Name, "" , 4, Tag, Value);
		 	 					HiHiSent = 1;
		 	 				}
		 	 			}
		 	 			else
		 	 			{
		 	 				HiHiSent = 0;
		 	 			};
		 	 			// Code 5 is sent once when Value is at or below a nonzero LoLo. Example:
		 	 			// with LoLo=5, Value 5 fires and Value 5.1 re-arms.
		 	 			if (Value <= LoLo && LoLo != 0)
		 	 			{
		 	 				if (LoLoSent == 0)
		 	 				{
		 	 					AlarmServiceHelper.SendEvent(Client.OwnerObject, Name, "" , 5, Tag, Value);
		 	 					LoLoSent = 1;
		 	 				}
		 	 			}
		 	 			else
		 	 			{
		 	 				LoLoSent = 0;
		 	 			};
		 	 		};
		 	 		// This runs after every flag has been updated in the same call. Example: Value
		 	 		// moves from 85 (HiSent=1) to 50, HiSent resets above, and code 1 is sent in
		 	 		// this same notification.
		 	 		if (BadQualitySent == 0 && UncertainQualitySent == 0 && HiSent == 0 && LoSent == 0 && HiHiSent == 0 && LoLoSent == 0)
		 	 		{
		 	 			if (NormalSent == 0)
		 	 			{
		 	 				AlarmServiceHelper.SendEvent(Client.OwnerObject, Name, "" , 1, Tag, Value);
		 	 				NormalSent = 1;
		 	 			}
		 	 		}
		 	 		else
		 	 		{
		 	 			NormalSent = 0;
		 	 		};
		 	 	}
		 	 }
		 	 catch(Exception ex)
		 	 {
		 	 	Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
		 	 }
		}
	}
}
