	/*
	 * Runs a set/reset latch over bound Boolean values: when an advised value changes, a true OutL
	 * sets State and a true OutH clears it. _KrugScriptLoad finds the five bound values by fixed
	 * GUIDs. It then subscribes this object to those whose argument is a start script and runs the
	 * start user code. _Stop undoes these steps in reverse. The properties wrap the bound values,
	 * so each read goes to the bound value and each write is dropped when the value was not found.
	 * _KrugScriptLoad must run before _Stop, because _Stop reads Module.
	 */
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Diagnostics;
	using Krug.ObjectModel;
	using Krug.ObjectModel.Trends;
	using Krug.Tools;
	using Krug.Tools.Logging;
	using Krug.Tools.Binding;
	using Krug.Tools.Loaders;
	using Krug.Tools.CrossThreading;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.ObjectModel.ScriptManaging;



	namespace Krugb13735c86c2b4e85aa1b4494752e8045
	{

		public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
		{

			ScriptDescriptor Client;
			ScriptModule Module;

			/// <summary>
			/// With no bound value, the getter returns the default of a new Boolean AttributeValue
			/// and the setter does nothing; the other properties follow the same pattern.
			/// </summary>
			public bool State
			{
				get
				{
					if (_State == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
					return _State.GetValue().AsBoolean;
				}
				set { if (_State != null) _State.SetValue(new AttributeValue(value)); }
			}
			public bool OutL
			{
				get
				{
					if (_OutL == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
					return _OutL.GetValue().AsBoolean;
				}
				set { if (_OutL != null) _OutL.SetValue(new AttributeValue(value)); }
			}
			public bool OutH
			{
				get
				{
					if (_OutH == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
					return _OutH.GetValue().AsBoolean;
				}
				set { if (_OutH != null) _OutH.SetValue(new AttributeValue(value)); }
			}
			public bool OutL_Start
			{
				get
				{
					if (_OutL_Start == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
					return _OutL_Start.GetValue().AsBoolean;
				}
			}
			public bool OutH_Start
			{
				get
				{
					if (_OutH_Start == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
					return _OutH_Start.GetValue().AsBoolean;
				}
			}
			/// <summary>
			/// These stay null until _KrugScriptLoad runs; a null field makes its property fall
			/// back as described on State.
			/// </summary>
			BoundValue _State;
			BoundValue _OutL;
			BoundValue _OutH;
			BoundValue _OutL_Start;
			BoundValue _OutH_Start;

			public void _KrugScriptLoad(ScriptModule module)
			{
				Module = module;
				Client = (ScriptDescriptor)module.Client;
				// Each GUID here must match the one used in the matching Advise and Unadvise
				// checks below, or a value could be subscribed without being released.
				_State = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("cb0b5da7-e49a-4f88-8038-caaa8b82db64"));
				_OutL = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("cbea9952-c7f3-4f0e-835a-59d039c7c674"));
				_OutH = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("513da81d-1f13-4e3d-bd41-0ed91188a4ee"));
				_OutL_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8e42a51f-2fed-4304-b463-2074bb91be41"));
				_OutH_Start = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ad14a7c7-db7a-4ca6-9bae-884b82f02a98"));
				// Only values whose argument is flagged IsStartScript are subscribed, so changes
				// to the other values never call OnAttributeChanged.
				if (Module.ArgumentEngine.GetArgument(new Guid("cb0b5da7-e49a-4f88-8038-caaa8b82db64")).IsStartScript && _State != null) _State.Advise(this);
				if (Module.ArgumentEngine.GetArgument(new Guid("cbea9952-c7f3-4f0e-835a-59d039c7c674")).IsStartScript && _OutL != null) _OutL.Advise(this);
				if (Module.ArgumentEngine.GetArgument(new Guid("513da81d-1f13-4e3d-bd41-0ed91188a4ee")).IsStartScript && _OutH != null) _OutH.Advise(this);
				if (Module.ArgumentEngine.GetArgument(new Guid("8e42a51f-2fed-4304-b463-2074bb91be41")).IsStartScript && _OutL_Start != null) _OutL_Start.Advise(this);
				if (Module.ArgumentEngine.GetArgument(new Guid("ad14a7c7-db7a-4ca6-9bae-884b82f02a98")).IsStartScript && _OutH_Start != null) _OutH_Start.Advise(this);
				// User code starts only after the subscriptions are in place.
				_StartUserCode();
			}
			public void _Stop()
			{
				// User code stops before the subscriptions are removed. Each Unadvise repeats the
				// exact condition of its Advise, so only subscribed values are released.
				_StopUserCode();
				if (Module.ArgumentEngine.GetArgument(new Guid("cb0b5da7-e49a-4f88-8038-caaa8b82db64")).IsStartScript && _State != null) _State.Unadvise(this);
				if (Module.ArgumentEngine.GetArgument(new Guid("cbea9952-c7f3-4f0e-835a-59d039c7c674")).IsStartScript && _OutL != null) _OutL.Unadvise(this);
				if (Module.ArgumentEngine.GetArgument(new Guid("513da81d-1f13-4e3d-bd41-0ed91188a4ee")).IsStartScript && _OutH != null) _OutH.Unadvise(this);
				if (Module.ArgumentEngine.GetArgument(new Guid("8e42a51f-2fed-4304-b463-2074bb91be41")).IsStartScript && _OutL_Start != null) _OutL_Start.Unadvise(this);
				if (Module.ArgumentEngine.GetArgument(new Guid("ad14a7c7-db7a-4ca6-9bae-884b82f02a98")).IsStartScript && _OutH_Start != null) _OutH_Start.Unadvise(this);
			}

			private void _StartUserCode()
			{
				try
				{

				}
				catch (Exception ex)
				{
					// Failures are logged as warnings and swallowed, so loading still completes.
					Log.System.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
			private void _StopUserCode()
			{
				try
				{

				}
				catch (Exception ex)
				{
					Log.System.TraceData(TraceEventType.Warning, 0, ex);
				}
			}

			/// <summary>
			/// The sender is ignored; both inputs and State are read again on every notification.
			/// </summary>
			public void OnAttributeChanged(BoundValue sender)
			{
				try
				{
					// State is written only when it is not already true, which avoids a redundant
					// write.
					if (OutL == true && State != true) State = true;
					// This check reads State again after the line above. If OutL and OutH are both
					// true, State is set and then cleared, so reset wins, provided the bound value
					// returns the written value at once.
					if (OutH == true && State == true) State = false;
				}
				catch (Exception ex)
				{
					// Exceptions are logged and swallowed, so one failing notification does not
					// stop later ones.
					Log.System.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}
	}
