/*
 * Exposes five boolean script arguments (State, OutL, OutH, OutL_Start, OutH_Start), each resolved
 * by Guid to a BoundValue when the host loads the script. The host calls _KrugScriptLoad first: it
 * binds the values, subscribes this object to those arguments marked as start-script, and then
 * runs the start hook. Each subscribed change calls OnAttributeChanged, which sets or clears State
 * from OutL and OutH. _Stop runs the stop hook and then removes the same subscriptions.
 */
using System;

namespace Krugf8c69af29d0d48b7820d60cafbe48fff
{
	/// <summary>
	/// Load User Script, accessor to script assembly
	/// </summary>
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    using Krug.ObjectModel;
    using Krug.ObjectModel.Reports;
    using Krug.ObjectModel.ScriptManaging;
    using Krug.ObjectModel.Alarm;
    using Krug.ObjectModel.Trends;
    using Krug.ObjectModel.StateMachine;
    using Krug.ObjectModel.Visual;

    using Krug.Tools;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scada;
    using Krug.Tools.Scada.Alarming;
    using Krug.Tools.Binding;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Virtual.Elements.Trends;
    using Krug.Tools.Logging;

	/// <summary>
	/// Deriving from MarshalByRefObject lets a host in another application domain call this object
	/// through a proxy rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
        /// <summary>
        /// Set only in _KrugScriptLoad, so members that use it must not run before the host has
        /// loaded the script.
        /// </summary>
        private ScriptDescriptor Client;
        private ScriptModule Module;
		
        private BoundValue _State;
        /// <summary>
        /// When the argument is unbound, the getter returns the AsBoolean of a freshly built
        /// AttributeValue of a fixed type code, and the setter does nothing.
        /// </summary>
        public bool State { get { if(_State == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.DiscreteAssemblyDataObjectsAttribute).AsBoolean; else return _State.GetValue().AsBoolean;  } set { if(_State != null ) _State.SetValue(new AttributeValue(value)); } }
		
        private BoundValue _OutL;
        public bool OutL { get { if(_OutL == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.DiscreteAssemblyDataObjectsAttribute).AsBoolean; else return _OutL.GetValue().AsBoolean;  } set { if(_OutL != null ) _OutL.SetValue(new AttributeValue(value)); } }
		
        private BoundValue _OutH;
        public bool OutH { get { if(_OutH == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.DiscreteAssemblyDataObjectsAttribute).AsBoolean; else return _OutH.GetValue().AsBoolean;  } set { if(_OutH != null ) _OutH.SetValue(new AttributeValue(value)); } }
		
        private BoundValue _OutL_Start;
        /// <summary>
        /// Read-only: the script can read this argument but gives no way to write it.
        /// </summary>
        public bool OutL_Start { get { if(_OutL_Start == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.DiscreteAssemblyDataObjectsAttribute).AsBoolean; else return _OutL_Start.GetValue().AsBoolean;  }  }
		
        private BoundValue _OutH_Start;
        public bool OutH_Start { get { if(_OutH_Start == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.DiscreteAssemblyDataObjectsAttribute).AsBoolean; else return _OutH_Start.GetValue().AsBoolean;  }  }
		
        public void _KrugScriptLoad(ScriptModule module)
		{
			this.Module = module;
			this.Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			
			// The code treats a null BoundValue as an unbound argument, and every property and
			// subscription below checks for it.
			this._State = Module.ArgumentEngine.GetBoundValue(new Guid("cb0b5da7-e49a-4f88-8038-caaa8b82db64"));
			this._OutL = Module.ArgumentEngine.GetBoundValue(new Guid("cbea9952-c7f3-4f0e-835a-59d039c7c674"));
			this._OutH = Module.ArgumentEngine.GetBoundValue(new Guid("513da81d-1f13-4e3d-bd41-0ed91188a4ee"));
			this._OutL_Start = Module.ArgumentEngine.GetBoundValue(new Guid("8e42a51f-2fed-4304-b463-2074bb91be41"));
			this._OutH_Start = Module.ArgumentEngine.GetBoundValue(new Guid("ad14a7c7-db7a-4ca6-9bae-884b82f02a98"));
		
 			// Only arguments flagged IsStartScript trigger OnAttributeChanged; any other bound
 			// argument is read only when a callback runs.
 			if(Module.ArgumentEngine.GetArgument(new Guid("cb0b5da7-e49a-4f88-8038-caaa8b82db64")).IsStartScript && _State != null) _State.Advise(this); 
			if(Module.ArgumentEngine.GetArgument(new Guid("cbea9952-c7f3-4f0e-835a-59d039c7c674")).IsStartScript && _OutL != null) _OutL.Advise(this); 
			if(Module.ArgumentEngine.GetArgument(new Guid("513da81d-1f13-4e3d-bd41-0ed91188a4ee")).IsStartScript && _OutH != null) _OutH.Advise(this); 
			if(Module.ArgumentEngine.GetArgument(new Guid("8e42a51f-2fed-4304-b463-2074bb91be41")).IsStartScript && _OutL_Start != null) _OutL_Start.Advise(this); 
			if(Module.ArgumentEngine.GetArgument(new Guid("ad14a7c7-db7a-4ca6-9bae-884b82f02a98")).IsStartScript && _OutH_Start != null) _OutH_Start.Advise(this); 
 
			// Runs after the subscriptions, so the start hook can already be interrupted by change
			// callbacks.
			_StartUserCode();
		}
		
		public void _Stop()
		{
			// The stop hook runs while the subscriptions are still active, before they are removed
			// below.
			_StopUserCode();
			
 			// The same IsStartScript and null checks as at load time, so exactly the subscriptions
 			// added there are removed.
 			if(Module.ArgumentEngine.GetArgument(new Guid("cb0b5da7-e49a-4f88-8038-caaa8b82db64")).IsStartScript && _State != null) _State.Unadvise(this); 
			if(Module.ArgumentEngine.GetArgument(new Guid("cbea9952-c7f3-4f0e-835a-59d039c7c674")).IsStartScript && _OutL != null) _OutL.Unadvise(this); 
			if(Module.ArgumentEngine.GetArgument(new Guid("513da81d-1f13-4e3d-bd41-0ed91188a4ee")).IsStartScript && _OutH != null) _OutH.Unadvise(this); 
			if(Module.ArgumentEngine.GetArgument(new Guid("8e42a51f-2fed-4304-b463-2074bb91be41")).IsStartScript && _OutL_Start != null) _OutL_Start.Unadvise(this); 
			if(Module.ArgumentEngine.GetArgument(new Guid("ad14a7c7-db7a-4ca6-9bae-884b82f02a98")).IsStartScript && _OutH_Start != null) _OutH_Start.Unadvise(this); 
		}

        private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				// The exception is logged as a warning and not rethrown, so a failing hook does
				// not stop the load.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
			
		}

        /// <summary>
        /// Runs on a change to any subscribed argument; the sender is ignored and all values are
        /// read again.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
    			// Sets State when OutL is on. If OutL and OutH are both on, this line writes true
    			// and the next line may write false. Whether it does depends on the second read of
    			// State returning the new value.
    			if(OutL && !State) State = true;
    			if(OutH && State) State = false;
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
	}
}
