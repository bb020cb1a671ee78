/*
 * Raises alarm-service events for one measured value by checking its OPC quality and comparing it
 * with four limits. The host first calls _KrugScriptLoad, which resolves each argument GUID to a
 * bound value, subscribes this object to the bound values flagged as start-script arguments, and
 * then runs the start hook. _Stop reverses that order. Each change of a subscribed value calls
 * OnAttributeChanged, which reads every argument again through the typed properties. It sends each
 * numeric event code once per entry into its condition, using integer latch fields that keep their
 * values between calls.
 */
using System;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.ObjectModel;
using Krug.ObjectModel.Server;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;
using System.Diagnostics;
using Krug.Tools.Logging;
namespace Krug57d02398ae91455e9686bef1c0b1558d
{
	/// <summary>
	/// Deriving from MarshalByRefObject means callers in another application domain reach this
	/// instance through a proxy, not a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// These GUID keys are used for the lookups in _KrugScriptLoad and again in _Stop, so both
		/// methods address the same arguments.
		/// </summary>
		private static class ArgIDs
		{
			public static readonly Guid Quality = new Guid("027d69e7-ad47-4020-9a6d-f4009696e0b3");
			public static readonly Guid Tag = new Guid("74b72289-4bb5-4c73-a168-866d85bc9475");
			public static readonly Guid StopOpros = new Guid("2cb14f85-37c1-4e88-9fd9-7372609c4364");
			public static readonly Guid Alarm_32Inh = new Guid("da5bbc7d-9f64-4d24-8ea8-6a596624b20b");
			public static readonly Guid Value = new Guid("245856b6-039d-4440-b217-c572f2e739b1");
			public static readonly Guid Name = new Guid("12d37f91-5d7a-4b66-aa3e-1779d2db9011");
			public static readonly Guid HiHi = new Guid("27185a0a-a353-45fa-87b2-66ca69e7cab8");
			public static readonly Guid Hi = new Guid("42f3e9c5-0223-4cd9-b62c-fc2162103dfe");
			public static readonly Guid Lo = new Guid("c557f185-f6b8-481d-80ee-f26b4e5d8a7c");
			public static readonly Guid LoLo = new Guid("758a637e-f87a-4b9b-b81c-ce6f64da0399");
			public static readonly Guid Quality_Start = new Guid("2a35c784-0772-4b45-bcee-f99a88e98d32");
			public static readonly Guid Value_Start = new Guid("0c30d64d-d0e6-49cc-852e-face6a3b5dad");
			public static readonly Guid _95HiHi_32Limit_Start = new Guid("b71a15f5-a379-45a7-bd8d-931184038f99");
			public static readonly Guid _95Hi_32Limit_Start = new Guid("585661cf-a4d1-438f-98f9-62c31d8cb6fb");
			public static readonly Guid _95Lo_32Limit_Start = new Guid("5f1414d0-0d32-4e51-81b8-c6d1a0cefebe");
			public static readonly Guid _95LoLo_32Limit_Start = new Guid("9f039fbf-d067-4d1e-a700-4dd33ccb20e2");
		}
		/// <summary>
		/// Each getter converts the bound value to the stated type. When the argument is unbound
		/// (the field is null), it returns the same conversion of a fresh AttributeValue of that
		/// type. Each setter writes through, and it silently does nothing when the argument is
		/// unbound.
		/// </summary>
		public int Quality { get { return _Quality != null ? _Quality.GetValue().AsInt32 : new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32; } set { if(_Quality != null) _Quality.SetValue(new AttributeValue(value)); } }
		public string Tag { get { return _Tag != null ? _Tag.GetValue().AsString : new AttributeValue(AttributeValue.TypeCode.String).AsString; } set { if(_Tag != null) _Tag.SetValue(new AttributeValue(value)); } }
		public bool StopOpros { get { return _StopOpros != null ? _StopOpros.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if(_StopOpros != null) _StopOpros.SetValue(new AttributeValue(value)); } }
		public bool Alarm_32Inh { get { return _Alarm_32Inh != null ? _Alarm_32Inh.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if(_Alarm_32Inh != null) _Alarm_32Inh.SetValue(new AttributeValue(value)); } }
		public float Value { get { return _Value != null ? _Value.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if(_Value != null) _Value.SetValue(new AttributeValue(value)); } }
		public string Name { get { return _Name != null ? _Name.GetValue().AsString : new AttributeValue(AttributeValue.TypeCode.String).AsString; } set { if(_Name != null) _Name.SetValue(new AttributeValue(value)); } }
		public float HiHi { get { return _HiHi != null ? _HiHi.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if(_HiHi != null) _HiHi.SetValue(new AttributeValue(value)); } }
		public float Hi { get { return _Hi != null ? _Hi.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if(_Hi != null) _Hi.SetValue(new AttributeValue(value)); } }
		public float Lo { get { return _Lo != null ? _Lo.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if(_Lo != null) _Lo.SetValue(new AttributeValue(value)); } }
		public float LoLo { get { return _LoLo != null ? _LoLo.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if(_LoLo != null) _LoLo.SetValue(new AttributeValue(value)); } }
		/// <summary>
		/// The _Start arguments have getters only, so this class can read them but never writes
		/// them.
		/// </summary>
		public int Quality_Start { get { return _Quality_Start != null ? _Quality_Start.GetValue().AsInt32 : new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32; } }
		public float Value_Start { get { return _Value_Start != null ? _Value_Start.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } }
		public float _95HiHi_32Limit_Start { get { return __95HiHi_32Limit_Start != null ? __95HiHi_32Limit_Start.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } }
		public float _95Hi_32Limit_Start { get { return __95Hi_32Limit_Start != null ? __95Hi_32Limit_Start.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } }
		public float _95Lo_32Limit_Start { get { return __95Lo_32Limit_Start != null ? __95Lo_32Limit_Start.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } }
		public float _95LoLo_32Limit_Start { get { return __95LoLo_32Limit_Start != null ? __95LoLo_32Limit_Start.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } }
		/// <summary>
		/// Client supplies OwnerObject, the source passed to every SendEvent call. Module is kept
		/// so that _Stop can reach the same argument engine.
		/// </summary>
		ScriptDescriptor Client;
		ScriptModule Module;
		BoundValue _Quality;
		BoundValue _Tag;
		BoundValue _StopOpros;
		BoundValue _Alarm_32Inh;
		BoundValue _Value;
		BoundValue _Name;
		BoundValue _HiHi;
		BoundValue _Hi;
		BoundValue _Lo;
		BoundValue _LoLo;
		BoundValue _Quality_Start;
		BoundValue _Value_Start;
		BoundValue __95HiHi_32Limit_Start;
		BoundValue __95Hi_32Limit_Start;
		BoundValue __95Lo_32Limit_Start;
		BoundValue __95LoLo_32Limit_Start;
		/// <summary>
		/// This must run before _Stop or OnAttributeChanged, because both dereference Module and
		/// Client, which are set here. The cast throws InvalidCastException if the engine is not an
		/// ArgumentEngineWithBoundValues.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			// A null result is treated everywhere as an unbound argument. The properties then fall
			// back to a default value, and no subscription is made.
			_Quality = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Quality);
			_Tag = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Tag);
			_StopOpros = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.StopOpros);
			_Alarm_32Inh = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Alarm_32Inh);
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Value);
			_Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Name);
			_HiHi = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.HiHi);
			_Hi = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Hi);
			_Lo = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Lo);
			_LoLo = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.LoLo);
			_Quality_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Quality_Start);
			_Value_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs.Value_Start);
			__95HiHi_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs._95HiHi_32Limit_Start);
			__95Hi_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs._95Hi_32Limit_Start);
			__95Lo_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs._95Lo_32Limit_Start);
			__95LoLo_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(ArgIDs._95LoLo_32Limit_Start);
			// Only arguments that are flagged IsStartScript and actually bound are subscribed, so
			// only their changes trigger OnAttributeChanged. The other arguments are still read on
			// demand through the properties.
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Quality).IsStartScript && _Quality != null)
				_Quality.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Tag).IsStartScript && _Tag != null)
				_Tag.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.StopOpros).IsStartScript && _StopOpros != null)
				_StopOpros.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Alarm_32Inh).IsStartScript && _Alarm_32Inh != null)
				_Alarm_32Inh.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Value).IsStartScript && _Value != null)
				_Value.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Name).IsStartScript && _Name != null)
				_Name.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.HiHi).IsStartScript && _HiHi != null)
				_HiHi.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Hi).IsStartScript && _Hi != null)
				_Hi.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Lo).IsStartScript && _Lo != null)
				_Lo.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.LoLo).IsStartScript && _LoLo != null)
				_LoLo.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Quality_Start).IsStartScript && _Quality_Start != null)
				_Quality_Start.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Value_Start).IsStartScript && _Value_Start != null)
				_Value_Start.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs._95HiHi_32Limit_Start).IsStartScript && __95HiHi_32Limit_Start != null)
				__95HiHi_32Limit_Start.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs._95Hi_32Limit_Start).IsStartScript && __95Hi_32Limit_Start != null)
				__95Hi_32Limit_Start.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs._95Lo_32Limit_Start).IsStartScript && __95Lo_32Limit_Start != null)
				__95Lo_32Limit_Start.Advise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs._95LoLo_32Limit_Start).IsStartScript && __95LoLo_32Limit_Start != null)
				__95LoLo_32Limit_Start.Advise(this);
			// User start code runs only after every subscription is in place.
			_StartUserCode();
		}
		/// <summary>
		/// Stops user code first, then unsubscribes using the same IsStartScript and null tests as
		/// the load. Each Advise is therefore matched by one Unadvise, as long as those flags have
		/// not changed in the meantime.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Quality).IsStartScript && _Quality != null)
				_Quality.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Tag).IsStartScript && _Tag != null)
				_Tag.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.StopOpros).IsStartScript && _StopOpros != null)
				_StopOpros.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Alarm_32Inh).IsStartScript && _Alarm_32Inh != null)
				_Alarm_32Inh.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Value).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Name).IsStartScript && _Name != null)
				_Name.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.HiHi).IsStartScript && _HiHi != null)
				_HiHi.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Hi).IsStartScript && _Hi != null)
				_Hi.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Lo).IsStartScript && _Lo != null)
				_Lo.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.LoLo).IsStartScript && _LoLo != null)
				_LoLo.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Quality_Start).IsStartScript && _Quality_Start != null)
				_Quality_Start.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs.Value_Start).IsStartScript && _Value_Start != null)
				_Value_Start.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs._95HiHi_32Limit_Start).IsStartScript && __95HiHi_32Limit_Start != null)
				__95HiHi_32Limit_Start.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs._95Hi_32Limit_Start).IsStartScript && __95Hi_32Limit_Start != null)
				__95Hi_32Limit_Start.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs._95Lo_32Limit_Start).IsStartScript && __95Lo_32Limit_Start != null)
				__95Lo_32Limit_Start.Unadvise(this);
			if(Module.ArgumentEngine.GetArgument(ArgIDs._95LoLo_32Limit_Start).IsStartScript && __95LoLo_32Limit_Start != null)
				__95LoLo_32Limit_Start.Unadvise(this);
		}
		///<summary>
		///Пользовательский код запускается здесь.
		///</summary>
		void _StartUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				// Exceptions from user code are logged as warnings and not rethrown, so the load
				// still completes.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		///<summary>
		///Пользовательский код останавливается здесь.
		///</summary>
		void _StopUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				// As at start, a failure is logged, and _Stop goes on to unsubscribe.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		/// <summary>
		/// Each latch flag holds 0 or 1. A flag is set to 1 right after its event is sent and
		/// cleared to 0 when its condition no longer holds, so each event goes out once per entry
		/// into its condition. The flags are instance fields, so they start at 0 and persist across
		/// calls.
		/// </summary>
		int BadQualitySent = 0;
		int UncertainQualitySent = 0;
		int HiSent = 0;
		int LoSent = 0;
		int HiHiSent = 0;
		int LoLoSent = 0;
		int NormalSent = 0;
		/// <summary>
		/// The sender is not consulted, so every condition is evaluated again from the current
		/// property values, whichever subscribed argument changed.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// While StopOpros or Alarm_32Inh is true, nothing is evaluated and all latches
				// keep their values. No event repeats and none clears until both are false again.
				if((!(StopOpros || Alarm_32Inh)))
					{
					// Bad quality sends code 6 once, and the latch clears as soon as quality is no
					// longer bad.
					if((Krug.Clients.OPCClient.OPCQualityUtilities.IsBadQuality(Quality)))
						{
						if((BadQualitySent == 0))
							{
							 Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client.OwnerObject,  Name,  "",  6,  Tag);
								BadQualitySent = 1;
								}
							}
						else
							{
							BadQualitySent = 0;
							}
					// The uncertain check is independent of the bad check and runs on every call.
					// It sends code 7 once per entry.
					if((Krug.Clients.OPCClient.OPCQualityUtilities.IsUncertainQuality(Quality)))
						{
						if((UncertainQualitySent == 0))
							{
							 Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client.OwnerObject,  Name,  "",  7,  Tag);
								UncertainQualitySent = 1;
								}
							}
						else
							{
							UncertainQualitySent = 0;
							}
					// Limit checks run only while neither quality latch is set. Otherwise the Hi,
					// Lo, HiHi and LoLo latches stay frozen. A limit event already latched before
					// the quality problem is therefore not sent again when quality recovers with
					// the value still past that limit.
					if((!(BadQualitySent != 0 || UncertainQualitySent != 0)))
						{
						// A zero Hi disables this check, and a zero HiHi leaves the band
						// open-ended. Example: with Hi 80 and HiHi 100, Value 90 sends code 2.
						// Value 105 fails Value < HiHi, which clears HiSent, while the HiHi check
						// below fires.
						if(((((Value) >= (Hi)) && ((Hi) != 0)) && (((Value) < (HiHi)) || ((HiHi) == 0))))
							{
							if((HiSent == 0))
								{
								 Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client.OwnerObject,  Name,  "",  2,  Tag, Value);
									HiSent = 1;
									}
								}
							else
								{
								HiSent = 0;
								}
						// This mirrors the Hi band, and a zero Lo disables it. With Lo 20 and LoLo
						// 10, Value 15 sends code 3. Value 10 fails Value > LoLo, so it clears
						// LoSent and is left to the LoLo check.
						if(((((Value) <= (Lo)) && ((Lo) != 0)) && (((Value) > (LoLo)) || ((LoLo) == 0))))
							{
							if((LoSent == 0))
								{
								 Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client.OwnerObject,  Name,  "",  3,  Tag, Value);
									LoSent = 1;
									}
								}
							else
								{
								LoSent = 0;
								}
						// A zero HiHi disables this check. Like codes 2, 3 and 5, this event also
						// passes the current Value to SendEvent.
						if((((Value) >= (HiHi)) && ((HiHi) != 0)))
							{
							if((HiHiSent == 0))
								{
								 Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client.OwnerObject,  Name,  "",  4,  Tag, Value);
									HiHiSent = 1;
									}
								}
							else
								{
								HiHiSent = 0;
								}
						// A zero LoLo disables this check. The boundary value itself counts,
						// because the test is <=.
						if((((Value) <= (LoLo)) && ((LoLo) != 0)))
							{
							if((LoLoSent == 0))
								{
								 Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client.OwnerObject,  Name,  "",  5,  Tag, Value);
									LoLoSent = 1;
									}
								}
							else
								{
								LoLoSent = 0;
								}
						}
					// This runs after the limit checks, so latches cleared in this same call
					// already count. Code 1 is sent once when every other latch is 0, for example
					// on the first call with good quality and the value within limits. NormalSent
					// clears as soon as any other latch is set.
					if((BadQualitySent == 0 && UncertainQualitySent == 0 && HiSent == 0 && LoSent == 0 && HiHiSent == 0 && LoLoSent == 0))
						{
						if((NormalSent == 0))
							{
							 Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client.OwnerObject,  Name,  "",  1,  Tag, Value);
								NormalSent = 1;
								}
							}
						else
							{
							NormalSent = 0;
							}
					}
				}
			catch(Exception ex)
			{
				// Failures in the handler are logged and swallowed, and the checks after the
				// failing step are skipped for this call. Each latch is set only after its
				// SendEvent returns, so an event whose send threw is attempted again on the next
				// change.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
	}
}
