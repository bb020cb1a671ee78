/*
 * Toggles a bound Boolean each time a named reaction on the client starts. _KrugScriptLoad stores
 * the module and client, resolves the bound value by Guid, finds the reaction by name, hooks its
 * ReactionStart event through an EventProxy and then runs the start hook. _Stop undoes these steps
 * in reverse order. The handler reads and writes only through the ShowFill property, so all of its
 * state lives in the bound value held by the module's argument engine.
 */
namespace Dorleto
{
    using System;
    using Krug.GraphicEngine;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.Symbols;
    using primitives = Krug.GraphicEngine.Primitives;


    

    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain use an instance
    /// by reference rather than by copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
        private  Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy;
        
		
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		
		private 
			Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactiona1cc621c795e4bc7adbcfe67a2ae4d12;
		
		private Krug.Tools.Binding.BoundValue _ShowFill;
public System.Boolean ShowFill
        {
            get
            {
                // If no bound value was resolved at load, the getter returns the AsBoolean of a
                // fresh Boolean-typed AttributeValue instead of throwing.
                if (_ShowFill == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _ShowFill.GetValue().AsBoolean;
            }
            set
            {
                // While unbound, writes are silently dropped, so a toggle then changes nothing.
                if (_ShowFill == null) return ;
                _ShowFill.SetValue(new AttributeValue(value));
            }
        }

        /// <summary>Производит разметку локальной объектной схемы модуля 
        /// в соответствии со схемой элемента объектной схемы среды выполнения.
        /// </summary>
        /// <param name="module"></param>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;
            // This line reads Module, so Module must be assigned first; the cast throws
            // InvalidCastException if the argument engine is of another type.
            _ShowFill=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d140ac98-40e2-4853-9f61-25519e10e750"));
        	
        	// The proxy must exist before the subscription below, which binds to its OnEvent.
        	_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy = new EventProxy(new EventHandler(OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12));
            
			_primitive=(Krug.GraphicEngine.Primitives.VolumeRectangle) Module.Client.GetEventSourceInstance("_primitive");    
			
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12=
				(Krug.GraphicEngine.Algorithms.Reactions.Reaction) Module.Client.GetEventSourceInstance("Reactiona1cc621c795e4bc7adbcfe67a2ae4d12");
			// If the lookup returns null, this += throws and the load stops before the start hook
			// runs.
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12.ReactionStart += new EventHandler 
				(_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy.OnEvent);
			_StartUserCode();
        }

        public void _Stop()
		{
			_StopUserCode();  
			
			// A freshly built delegate removes the one added at load, because delegates compare
			// equal on target and method. The proxy must still be set here, and the reaction field
			// is null before a load or after a first _Stop, so calling _Stop then throws.
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12.ReactionStart -= new EventHandler(_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy.OnEvent);
            _OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy = null;
              
            _primitive = null;
			 
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12 = null;
        }
		
		void OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12(System.Object sender, System.EventArgs e)
            {
			try 
			{
				// Reads the current value, negates it and writes it back, so true becomes false
				// and false becomes true. Any exception is logged as a warning and does not reach
				// the event source.
				ShowFill 
				 = new AttributeValue(AttributeValue.TypeCode.Boolean ) {AsBoolean = !ShowFill  }.AsBoolean
				;
			}
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
            }
        private void _StartUserCode()
        {
            // Start hook, called last in the load; anything thrown inside is logged as a warning,
            // not rethrown.
            try
            {
				   
            }
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        private void _StopUserCode()
        {
            try
            {
               
            }
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
         
    }
}
