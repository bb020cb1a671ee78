/*
 * Watches a set of bound process values (quality, reading, four limits and two suppression flags)
 * and sends alarm-service events when the reading's quality turns bad or uncertain, when the
 * reading enters a Hi/Lo warning band or a HiHi/LoLo alarm zone, and when all of these conditions
 * have cleared. _KrugScriptLoad resolves each bound value by Guid from the module's argument
 * engine, subscribes this object to those whose argument is flagged as a start-script argument,
 * then runs the start user code; _Stop undoes this in reverse. Every change notification lands in
 * OnAttributeChanged, which re-evaluates all conditions from the current property values. Integer
 * "Sent" latches shared across calls make each event fire once per entry into its state and re-arm
 * only when that condition clears.
 */
using System;

using System.Diagnostics;
using System.Windows.Forms;

using Krug.Tools.Data;
using Krug.Tools.MathUtils;
using Krug.Tools.Security;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Call;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Evaluation;
using Krug.Tools.Scripting.Invocation;
using Krug.Tools.Trees;
using Krug.Tools.Configuration;
using Krug.Tools.Instantiation;
using Krug.Tools.Ipc;
using Krug.Tools.RList;
using Krug.Tools.Threading;

using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.Common.Settings;
using Krug.ObjectModel.Connection;
using Krug.ObjectModel.Pages;
using Krug.ObjectModel.Pages.Utilities;
using Krug.ObjectModel.Shapes;
using Krug.ObjectModel.Data.ShapePropertyCatalog;
using Krug.ObjectModel.Data.View;
using Krug.ObjectModel.Reports;
using Krug.ObjectModel.Reports.Utilities.Excel;
using Krug.ObjectModel.AlarmReport;
using Krug.ObjectModel.Alerts;
using Krug.ObjectModel.LogDB;
using Krug.ObjectModel.Archives;
using Krug.ObjectModel.Archives.Utilities;
using Krug.ObjectModel.Validation;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.Clients.OPCClient;
using Krug.ObjectModel.Data.View.Config.Imp;

using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Container;
using Krug.Tools.DataLoader;
using Krug.Tools.Changes;
using Krug.Tools.Interception;
using Krug.Tools.Discovery;
using Krug.Tools.Xml;
using Krug.Tools.Logging;
using Krug.Tools.Net;
using Krug.Tools.Cryptography;
using Krug.Tools.Videos;
using Krug.ObjectModel;

using Krug.Clients.OPCClient;
using Krug.Clients.OPCClient.Data;
using Krug.Clients.OPCClient.OPCClientHelpers;

namespace Krugf694aac622b24908bcee0224f2248ef6
{
	 /// <summary>
	 /// Derives from MarshalByRefObject so the host can call it through a proxy across
	 /// application-domain boundaries; IValueChangedCallback is the interface that Advise/Unadvise
	 /// register for change notifications.
	 /// </summary>
	 public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{ int BadQualitySent;
        int UncertainQualitySent;
        int HiSent;
        int LoSent;
        int HiHiSent;
        int LoLoSent;
        int NormalSent;
        /// <summary>
        /// Event codes passed as the fourth argument of AlarmServiceHelper.SendEvent; each branch
        /// of OnAttributeChanged picks exactly one of them.
        /// </summary>
        const int NormalizationFromAnyState_and_Duration = 1;
        const int WarningOut_value_minus_Range_Hi = 2;
        const int WarningOut_value_minus_Range_Lo = 3;
        const int AlarmOut_value_minus_Range_HiHi = 4;
        const int AlarmOut_value_minus_Range_LoLo = 5;
        const int WarningInSystem_unknown_value = 6;
        const int WarningInSystem_uncertain_value = 7;
		/// <summary>
		/// Every bound property follows this pattern: with no binding, the getter returns a freshly
		/// typed AttributeValue of the matching type and the setter silently does nothing;
		/// otherwise both go through the BoundValue.
		/// </summary>
		public int Quality
		{
		    get {if(_Quality==null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32; else return _Quality.GetValue().AsInt32; }
		    set {if(_Quality!=null) _Quality.SetValue(new AttributeValue(value)); }
		}
		BoundValue _Quality;
		public string Tag
		{
		    get {if(_Tag==null) return new AttributeValue(AttributeValue.TypeCode.String).AsString; else return _Tag.GetValue().AsString; }
		    set {if(_Tag!=null) _Tag.SetValue(new AttributeValue(value)); }
		}
		BoundValue _Tag;
		public bool StopOpros
		{
		    get {if(_StopOpros==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _StopOpros.GetValue().AsBoolean; }
		    set {if(_StopOpros!=null) _StopOpros.SetValue(new AttributeValue(value)); }
		}
		BoundValue _StopOpros;
		public bool Alarm_32Inh
		{
		    get {if(_Alarm_32Inh==null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; else return _Alarm_32Inh.GetValue().AsBoolean; }
		    set {if(_Alarm_32Inh!=null) _Alarm_32Inh.SetValue(new AttributeValue(value)); }
		}
		BoundValue _Alarm_32Inh;
		public float Value
		{
		    get {if(_Value==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _Value.GetValue().AsSingle; }
		    set {if(_Value!=null) _Value.SetValue(new AttributeValue(value)); }
		}
		BoundValue _Value;
		public string Name
		{
		    get {if(_Name==null) return new AttributeValue(AttributeValue.TypeCode.String).AsString; else return _Name.GetValue().AsString; }
		    set {if(_Name!=null) _Name.SetValue(new AttributeValue(value)); }
		}
		BoundValue _Name;
		public float HiHi
		{
		    get {if(_HiHi==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _HiHi.GetValue().AsSingle; }
		    set {if(_HiHi!=null) _HiHi.SetValue(new AttributeValue(value)); }
		}
		BoundValue _HiHi;
		public float Hi
		{
		    get {if(_Hi==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _Hi.GetValue().AsSingle; }
		    set {if(_Hi!=null) _Hi.SetValue(new AttributeValue(value)); }
		}
		BoundValue _Hi;
		public float Lo
		{
		    get {if(_Lo==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _Lo.GetValue().AsSingle; }
		    set {if(_Lo!=null) _Lo.SetValue(new AttributeValue(value)); }
		}
		BoundValue _Lo;
		public float LoLo
		{
		    get {if(_LoLo==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _LoLo.GetValue().AsSingle; }
		    set {if(_LoLo!=null) _LoLo.SetValue(new AttributeValue(value)); }
		}
		BoundValue _LoLo;
		/// <summary>
		/// The Start-suffixed properties are get-only; apart from being advised and unadvised, they
		/// take no part in the alarm logic below.
		/// </summary>
		public int Quality_Start
		{
		    get {if(_Quality_Start==null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32; else return _Quality_Start.GetValue().AsInt32; }
		}
		BoundValue _Quality_Start;
		public float Value_Start
		{
		    get {if(_Value_Start==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return _Value_Start.GetValue().AsSingle; }
		}
		BoundValue _Value_Start;
		public float _95HiHi_32Limit_Start
		{
		    get {if(__95HiHi_32Limit_Start==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return __95HiHi_32Limit_Start.GetValue().AsSingle; }
		}
		BoundValue __95HiHi_32Limit_Start;
		public float _95Hi_32Limit_Start
		{
		    get {if(__95Hi_32Limit_Start==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return __95Hi_32Limit_Start.GetValue().AsSingle; }
		}
		BoundValue __95Hi_32Limit_Start;
		public float _95Lo_32Limit_Start
		{
		    get {if(__95Lo_32Limit_Start==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return __95Lo_32Limit_Start.GetValue().AsSingle; }
		}
		BoundValue __95Lo_32Limit_Start;
		public float _95LoLo_32Limit_Start
		{
		    get {if(__95LoLo_32Limit_Start==null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; else return __95LoLo_32Limit_Start.GetValue().AsSingle; }
		}
		BoundValue __95LoLo_32Limit_Start;
		/// <summary>
		/// Both are assigned in _KrugScriptLoad; Client.OwnerObject is passed as the source of
		/// every event sent by OnAttributeChanged.
		/// </summary>
		private ScriptModule Module;
		private ScriptDescriptor Client;
		/// <summary>
		/// Must run before any notification arrives, because OnAttributeChanged dereferences Client
		/// and reads every property.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
		    this.Module = module;
		    this.Client = (ScriptDescriptor)module.Client;
			// Each binding is looked up by its argument Guid. A null result is tolerated: the
			// Advise/Unadvise lines skip it, and the property falls back to its type default.
			this._Quality = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("027d69e7-ad47-4020-9a6d-f4009696e0b3"));
			this._Tag = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("74b72289-4bb5-4c73-a168-866d85bc9475"));
			this._StopOpros = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2cb14f85-37c1-4e88-9fd9-7372609c4364"));
			this._Alarm_32Inh = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("da5bbc7d-9f64-4d24-8ea8-6a596624b20b"));
			this._Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("245856b6-039d-4440-b217-c572f2e739b1"));
			this._Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("12d37f91-5d7a-4b66-aa3e-1779d2db9011"));
			this._HiHi = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("27185a0a-a353-45fa-87b2-66ca69e7cab8"));
			this._Hi = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("42f3e9c5-0223-4cd9-b62c-fc2162103dfe"));
			this._Lo = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c557f185-f6b8-481d-80ee-f26b4e5d8a7c"));
			this._LoLo = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("758a637e-f87a-4b9b-b81c-ce6f64da0399"));
			this._Quality_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2a35c784-0772-4b45-bcee-f99a88e98d32"));
			this._Value_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0c30d64d-d0e6-49cc-852e-face6a3b5dad"));
			this.__95HiHi_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b71a15f5-a379-45a7-bd8d-931184038f99"));
			this.__95Hi_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("585661cf-a4d1-438f-98f9-62c31d8cb6fb"));
			this.__95Lo_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5f1414d0-0d32-4e51-81b8-c6d1a0cefebe"));
			this.__95LoLo_32Limit_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9f039fbf-d067-4d1e-a700-4dd33ccb20e2"));
// Only arguments flagged IsStartScript are subscribed, so only their changes trigger an
// evaluation. The other bound values are still read at evaluation time, but changing them alone
// does not trigger one.
if((this.Module.ArgumentEngine.GetArgument(new Guid("027d69e7-ad47-4020-9a6d-f4009696e0b3")).IsStartScript)&&(this._Quality!=null)) this._Quality.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("74b72289-4bb5-4c73-a168-866d85bc9475")).IsStartScript)&&(this._Tag!=null)) this._Tag.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("2cb14f85-37c1-4e88-9fd9-7372609c4364")).IsStartScript)&&(this._StopOpros!=null)) this._StopOpros.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("da5bbc7d-9f64-4d24-8ea8-6a596624b20b")).IsStartScript)&&(this._Alarm_32Inh!=null)) this._Alarm_32Inh.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("245856b6-039d-4440-b217-c572f2e739b1")).IsStartScript)&&(this._Value!=null)) this._Value.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("12d37f91-5d7a-4b66-aa3e-1779d2db9011")).IsStartScript)&&(this._Name!=null)) this._Name.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("27185a0a-a353-45fa-87b2-66ca69e7cab8")).IsStartScript)&&(this._HiHi!=null)) this._HiHi.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("42f3e9c5-0223-4cd9-b62c-fc2162103dfe")).IsStartScript)&&(this._Hi!=null)) this._Hi.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("c557f185-f6b8-481d-80ee-f26b4e5d8a7c")).IsStartScript)&&(this._Lo!=null)) this._Lo.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("758a637e-f87a-4b9b-b81c-ce6f64da0399")).IsStartScript)&&(this._LoLo!=null)) this._LoLo.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("2a35c784-0772-4b45-bcee-f99a88e98d32")).IsStartScript)&&(this._Quality_Start!=null)) this._Quality_Start.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("0c30d64d-d0e6-49cc-852e-face6a3b5dad")).IsStartScript)&&(this._Value_Start!=null)) this._Value_Start.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("b71a15f5-a379-45a7-bd8d-931184038f99")).IsStartScript)&&(this.__95HiHi_32Limit_Start!=null)) this.__95HiHi_32Limit_Start.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("585661cf-a4d1-438f-98f9-62c31d8cb6fb")).IsStartScript)&&(this.__95Hi_32Limit_Start!=null)) this.__95Hi_32Limit_Start.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("5f1414d0-0d32-4e51-81b8-c6d1a0cefebe")).IsStartScript)&&(this.__95Lo_32Limit_Start!=null)) this.__95Lo_32Limit_Start.Advise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("9f039fbf-d067-4d1e-a700-4dd33ccb20e2")).IsStartScript)&&(this.__95LoLo_32Limit_Start!=null)) this.__95LoLo_32Limit_Start.Advise(this);

			// Called after all bindings are resolved and advised, so start code can read every
			// property and may already receive change callbacks.
			this._StartUserCode();

		}
		/// <summary>
		/// Stop user code runs first, while subscriptions are still live. Unadvise then repeats the
		/// same IsStartScript and null tests as the load, so it removes the same subscriptions,
		/// provided the flags have not changed in between.
		/// </summary>
		public void _Stop()
		{
		this._StopUserCode();
if((this.Module.ArgumentEngine.GetArgument(new Guid("027d69e7-ad47-4020-9a6d-f4009696e0b3")).IsStartScript)&&(this._Quality!=null)) this._Quality.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("74b72289-4bb5-4c73-a168-866d85bc9475")).IsStartScript)&&(this._Tag!=null)) this._Tag.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("2cb14f85-37c1-4e88-9fd9-7372609c4364")).IsStartScript)&&(this._StopOpros!=null)) this._StopOpros.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("da5bbc7d-9f64-4d24-8ea8-6a596624b20b")).IsStartScript)&&(this._Alarm_32Inh!=null)) this._Alarm_32Inh.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("245856b6-039d-4440-b217-c572f2e739b1")).IsStartScript)&&(this._Value!=null)) this._Value.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("12d37f91-5d7a-4b66-aa3e-1779d2db9011")).IsStartScript)&&(this._Name!=null)) this._Name.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("27185a0a-a353-45fa-87b2-66ca69e7cab8")).IsStartScript)&&(this._HiHi!=null)) this._HiHi.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("42f3e9c5-0223-4cd9-b62c-fc2162103dfe")).IsStartScript)&&(this._Hi!=null)) this._Hi.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("c557f185-f6b8-481d-80ee-f26b4e5d8a7c")).IsStartScript)&&(this._Lo!=null)) this._Lo.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("758a637e-f87a-4b9b-b81c-ce6f64da0399")).IsStartScript)&&(this._LoLo!=null)) this._LoLo.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("2a35c784-0772-4b45-bcee-f99a88e98d32")).IsStartScript)&&(this._Quality_Start!=null)) this._Quality_Start.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("0c30d64d-d0e6-49cc-852e-face6a3b5dad")).IsStartScript)&&(this._Value_Start!=null)) this._Value_Start.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("b71a15f5-a379-45a7-bd8d-931184038f99")).IsStartScript)&&(this.__95HiHi_32Limit_Start!=null)) this.__95HiHi_32Limit_Start.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("585661cf-a4d1-438f-98f9-62c31d8cb6fb")).IsStartScript)&&(this.__95Hi_32Limit_Start!=null)) this.__95Hi_32Limit_Start.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("5f1414d0-0d32-4e51-81b8-c6d1a0cefebe")).IsStartScript)&&(this.__95Lo_32Limit_Start!=null)) this.__95Lo_32Limit_Start.Unadvise(this);
if((this.Module.ArgumentEngine.GetArgument(new Guid("9f039fbf-d067-4d1e-a700-4dd33ccb20e2")).IsStartScript)&&(this.__95LoLo_32Limit_Start!=null)) this.__95LoLo_32Limit_Start.Unadvise(this);

		}
		 /// <summary>
		 /// Any exception from start code is logged as a warning and swallowed, so loading
		 /// continues.
		 /// </summary>
		 private void _StartUserCode() 
		  {
		   try 
			{
			}
		   catch(Exception exception) 
			{
			 Log.System.TraceData(TraceEventType.Warning,0,exception);
			}
		  }
		 /// <summary>
		 /// Exceptions are logged and swallowed, so the Unadvise calls in _Stop still run.
		 /// </summary>
		 private void _StopUserCode() 
		  {
		   try 
			{
			}
		   catch(Exception exception) 
			{
			 Log.System.TraceData(TraceEventType.Warning,0,exception);
			}
		  }
		#region Члены IValueChangedCallback
		/// <summary>
		/// The sender is ignored. Every notification re-checks all conditions against the current
		/// values, so the order in which bindings change does not matter.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender) 
		  {
		   try 
			{
// While StopOpros or Alarm_32Inh is true, nothing is evaluated and all latches keep their values.
// After release, a condition that was already reported is not resent; one that cleared meanwhile
// re-arms, and the normal event follows.
if((!(StopOpros||Alarm_32Inh)))
{if(OPCQualityUtilities.IsBadQuality(Quality))
		 { if(BadQualitySent==0) { AlarmServiceHelper.SendEvent(Client.OwnerObject,Name,string.Empty,WarningInSystem_unknown_value,Tag); BadQualitySent=1;}}
		else {BadQualitySent=0;}

// Checked independently of bad quality, with its own latch, so each quality state is reported
// separately.
if(OPCQualityUtilities.IsUncertainQuality(Quality))
		 { if(UncertainQualitySent==0) { AlarmServiceHelper.SendEvent(Client.OwnerObject,Name,string.Empty,WarningInSystem_uncertain_value,Tag); UncertainQualitySent=1;}}
		else {UncertainQualitySent=0;}
	// Limits are evaluated only while quality is good. During bad or uncertain quality, the limit
	// latches are frozen, so a limit event sent earlier is not repeated when quality recovers with
	// the value still beyond that limit.
	if(BadQualitySent==0&&UncertainQualitySent==0)
	 {
// Hi warning band: Value >= Hi and below HiHi. A limit of exactly 0 counts as disabled, so 0
// cannot serve as a real threshold. Example with Hi=80 and HiHi=95: 80 or 85 sends a Hi event; 96
// resets HiSent and the HiHi branch fires instead; with HiHi=0, every value from 80 upward stays
// in this band.
if(Value>=Hi&&Hi!=0&&(Value<HiHi||HiHi==0))
		 { if(HiSent==0) { AlarmServiceHelper.SendEvent(Client.OwnerObject,Name,string.Empty,WarningOut_value_minus_Range_Hi,Tag,Value); HiSent=1;}}
		else {HiSent=0;}

// Mirror of the Hi band. Example with Lo=20 and LoLo=5: 10 sends a Lo event; 5 fails Value > LoLo,
// so LoSent resets and the LoLo branch fires.
if(Value<=Lo&&Lo!=0&&(Value>LoLo||LoLo==0))
		 { if(LoSent==0) { AlarmServiceHelper.SendEvent(Client.OwnerObject,Name,string.Empty,WarningOut_value_minus_Range_Lo,Tag,Value); LoSent=1;}}
		else {LoSent=0;}

// The HiHi zone is open-ended upward and overlaps nothing else once Hi is excluded above. Value is
// included in the event, as in the other limit events.
if(Value>=HiHi&&HiHi!=0)
		 { if(HiHiSent==0) { AlarmServiceHelper.SendEvent(Client.OwnerObject,Name,string.Empty,AlarmOut_value_minus_Range_HiHi,Tag,Value); HiHiSent=1;}}
		else {HiHiSent=0;}

// The LoLo zone is open-ended downward; Value <= LoLo includes the limit itself.
if(Value<=LoLo&&LoLo!=0)
		 { if(LoLoSent==0) { AlarmServiceHelper.SendEvent(Client.OwnerObject,Name,string.Empty,AlarmOut_value_minus_Range_LoLo,Tag,Value); LoLoSent=1;}}
		else {LoLoSent=0;}
	 }

	// Normal is sent once, when all six condition latches are 0, and re-arms whenever any
	// condition is active. Because NormalSent starts at 0, the first evaluation with good quality
	// and an in-range value sends a normal event immediately. Example: HiSent=1, then the value
	// drops to 50: HiSent resets in the same pass and the normal event follows.
	if(BadQualitySent==0&&UncertainQualitySent==0&&HiSent==0&&LoSent==0&&HiHiSent==0&&LoLoSent==0)
	 { if(NormalSent==0) { AlarmServiceHelper.SendEvent(Client.OwnerObject,Name,string.Empty,NormalizationFromAnyState_and_Duration,Tag,Value); NormalSent=1;}}
	else {NormalSent=0;}
}			 
			}
		   catch(Exception exception) 
			{
			 // Each latch is set only after its SendEvent returns. If a send throws, that latch
			 // stays 0, later checks in this pass are skipped, and the event is retried on the
			 // next notification.
			 Log.System.TraceData(TraceEventType.Warning,0,exception);
			}
		  }
		#endregion
	}
}
