/*
 * Runs logic over five host-bound values looked up by Guid through the module's argument engine.
 * On load it resolves each bound value and subscribes for change callbacks on those whose argument
 * is marked as a start trigger. On stop it unsubscribes them under the same conditions. Each
 * callback sets Indikacia to true only when VklNadpisi is set and Number equals zero, and to false
 * otherwise. It then clears VklNadpisi when Pusk_tolk is set. Load must run before Stop, since
 * Stop reads Module.
 */
namespace Torsatia
{
    using System;

    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
    {
        Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        
        Krug.Tools.Scripting.ScriptModule Module;
        
        /// <summary>
        /// The bound-value fields are filled in _KrugScriptLoad and may stay null. Every accessor
        /// checks for null and treats it as an unbound value.
        /// </summary>
        Krug.Tools.Binding.BoundValue _VklNadpisi;
        
        Krug.Tools.Binding.BoundValue _Indikacia;
        
        Krug.Tools.Binding.BoundValue _Pusk_tolk;
        
        Krug.Tools.Binding.BoundValue _Number;
        
        Krug.Tools.Binding.BoundValue _VklNadpisi_Start;

        public bool VklNadpisi
        {
            get
            {
                // When unbound, the getter returns the AsBoolean of a freshly built Boolean-typed
                // AttributeValue instead of throwing.
                if (_VklNadpisi == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _VklNadpisi.GetValue().AsBoolean;
            }
            set
            {
                // When unbound, writes are silently dropped.
                if (_VklNadpisi != null) _VklNadpisi.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        public bool Indikacia
        {
            get
            {
                if (_Indikacia == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Indikacia.GetValue().AsBoolean;
            }
            set
            {
                if (_Indikacia != null) _Indikacia.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        /// <summary>
        /// Pusk_tolk, Number and VklNadpisi_Start are read-only here: the script reads them but
        /// never writes them.
        /// </summary>
        public bool Pusk_tolk
        {
            get
            {
                if (_Pusk_tolk == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Pusk_tolk.GetValue().AsBoolean;
            }
        }

        public float Number
        {
            get
            {
                if (_Number == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                else return _Number.GetValue().AsSingle;
            }
        }

        public bool VklNadpisi_Start
        {
            get
            {
                if (_VklNadpisi_Start == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _VklNadpisi_Start.GetValue().AsBoolean;
            }
        }

        /// <summary>
        /// The fields must be assigned before any Advise call, because the Advise guards and the
        /// callback both read them. User start code runs last, once all subscriptions are in place.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            _VklNadpisi = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bb9168cb-aba4-4867-b3a4-2bfcaf711d1b"));
            _Indikacia = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2e9bda86-e546-4811-8644-edd36c6811d5"));
            _Pusk_tolk = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3033a8ff-3806-4811-a866-6279496db70f"));
            _Number = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("19f765f3-19d0-4b90-b672-f9325975e8b6"));
            _VklNadpisi_Start = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d1014b96-1e98-465e-aca6-fbd3ba7296f8"));
            // A value is subscribed only if its argument is flagged IsStartScript and it was
            // bound, so changes to other arguments never reach OnAttributeChanged.
            if (Module.ArgumentEngine.GetArgument(new Guid("bb9168cb-aba4-4867-b3a4-2bfcaf711d1b")).IsStartScript && _VklNadpisi != null) _VklNadpisi.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("2e9bda86-e546-4811-8644-edd36c6811d5")).IsStartScript && _Indikacia != null) _Indikacia.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("3033a8ff-3806-4811-a866-6279496db70f")).IsStartScript && _Pusk_tolk != null) _Pusk_tolk.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("19f765f3-19d0-4b90-b672-f9325975e8b6")).IsStartScript && _Number != null) _Number.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("d1014b96-1e98-465e-aca6-fbd3ba7296f8")).IsStartScript && _VklNadpisi_Start != null) _VklNadpisi_Start.Advise(this);
            _StartUserCode();
        }

        /// <summary>
        /// User stop code runs first; then each Unadvise repeats the exact guard used for its
        /// Advise, so every subscription made at load is removed.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("bb9168cb-aba4-4867-b3a4-2bfcaf711d1b")).IsStartScript && _VklNadpisi != null) _VklNadpisi.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("2e9bda86-e546-4811-8644-edd36c6811d5")).IsStartScript && _Indikacia != null) _Indikacia.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("3033a8ff-3806-4811-a866-6279496db70f")).IsStartScript && _Pusk_tolk != null) _Pusk_tolk.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("19f765f3-19d0-4b90-b672-f9325975e8b6")).IsStartScript && _Number != null) _Number.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("d1014b96-1e98-465e-aca6-fbd3ba7296f8")).IsStartScript && _VklNadpisi_Start != null) _VklNadpisi_Start.Unadvise(this);
        }

        void _StartUserCode()
        {
            try
            {
            }
            catch (Exception _exc)
            {
                // Exceptions from user code are logged as warnings and swallowed, so a failure
                // never aborts loading or stopping.
                global::Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _exc);
            }
        }

        void _StopUserCode()
        {
            try
            {
            }
            catch (Exception _exc)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _exc);
            }
        }

        /// <summary>
        /// The sender is ignored, so the same rule runs whichever subscribed value changed, and it
        /// always reads the current values of all of them.
        /// </summary>
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
                    // Number is compared exactly with zero as a float. For example, VklNadpisi
                    // true with Number 0 sets Indikacia true, while Number 0.5 or VklNadpisi false
                    // sets it false.
                    if (VklNadpisi && Number==0){	Indikacia = true;	}
                    else {Indikacia = false;}
                    
                    // This runs after Indikacia is computed, so Indikacia reflects VklNadpisi as
                    // it was before being cleared here.
                    if (Pusk_tolk) VklNadpisi=false;
            }
            catch (Exception _exc)
            {
                // Errors in the change handler are logged as warnings and not rethrown to the
                // binding that raised the callback.
                global::Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _exc);
            }
        }
    }
}
