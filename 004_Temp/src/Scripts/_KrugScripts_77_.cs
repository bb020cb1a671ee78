/*
 * Drives an inversion flag on a volume rectangle from a bound Boolean. A named reaction flips the
 * bound value on each start. A named transformation passes that same bound value to
 * AlgorithmBasicTransformBool.FunctionExpression to recompute Client.IsInversion, so the two
 * handlers share state only through the bound value. _KrugScriptLoad creates both proxies, looks
 * up both event sources by name, subscribes both and then runs the start hook. _Stop runs the stop
 * hook, then unsubscribes both in the same order.
 */
namespace Meltelor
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


    

    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
        private  Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Each proxy wraps one handler and is kept so that _Stop can remove the matching delegate.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactioneb878c20fdd748108e235548406a89a2_Proxy;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationIsInversion_Proxy;
        
		
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		
		private 
			Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactioneb878c20fdd748108e235548406a89a2;
		
		private 
			Krug.GraphicEngine.Transformation Transformation_IsInversion;
		
		private Krug.Tools.Binding.BoundValue _IsLightPenMode;
public System.Boolean IsLightPenMode
        {
            get
            {
                // While unbound, the AsBoolean of a fresh Boolean AttributeValue is returned, and
                // the setter below ignores writes.
                if (_IsLightPenMode == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _IsLightPenMode.GetValue().AsBoolean;
            }
            set
            {
                if (_IsLightPenMode == null) return ;
                _IsLightPenMode.SetValue(new AttributeValue(value));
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
            // The reaction handler writes through this bound value and the transformation handler
            // reads it, so both depend on this one lookup.
            _IsLightPenMode=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3b4beefb-3919-4d06-952b-aab60b8c4b27"));
        	
        	// Both proxies are created before either subscription, because each += binds to a
        	// proxy's OnEvent.
        	_OnReactioneb878c20fdd748108e235548406a89a2_Proxy = new EventProxy(new EventHandler(OnReactioneb878c20fdd748108e235548406a89a2));
        	_OnOnTransformationIsInversion_Proxy = new EventProxy(new EventHandler(OnOnTransformationIsInversion));
            
			_primitive=(Krug.GraphicEngine.Primitives.VolumeRectangle) Module.Client.GetEventSourceInstance("_primitive");    
			
			Reactioneb878c20fdd748108e235548406a89a2=
				(Krug.GraphicEngine.Algorithms.Reactions.Reaction) Module.Client.GetEventSourceInstance("Reactioneb878c20fdd748108e235548406a89a2");
			Transformation_IsInversion=
				(Krug.GraphicEngine.Transformation) Module.Client.GetEventSourceInstance("Transformation_IsInversion");
			// Both sources are looked up before either is subscribed. A source of the wrong type
			// makes its cast throw before any subscription is added.
			Reactioneb878c20fdd748108e235548406a89a2.ReactionStart += new EventHandler 
				(_OnReactioneb878c20fdd748108e235548406a89a2_Proxy.OnEvent);
			Transformation_IsInversion.OnTransformation += new EventHandler 
				(_OnOnTransformationIsInversion_Proxy.OnEvent);
			_StartUserCode();
        }

        public void _Stop()
		{
			_StopUserCode();  
			
			// Fresh delegates match the ones added at load. Both removals must run before the
			// proxy fields are cleared below.
			Reactioneb878c20fdd748108e235548406a89a2.ReactionStart -= new EventHandler(_OnReactioneb878c20fdd748108e235548406a89a2_Proxy.OnEvent);
			Transformation_IsInversion.OnTransformation -= new EventHandler(_OnOnTransformationIsInversion_Proxy.OnEvent);
            _OnReactioneb878c20fdd748108e235548406a89a2_Proxy = null;
            _OnOnTransformationIsInversion_Proxy = null;
              
            _primitive = null;
			 
			Reactioneb878c20fdd748108e235548406a89a2 = null;
			Transformation_IsInversion = null;
        }
		
		void OnReactioneb878c20fdd748108e235548406a89a2(System.Object sender, System.EventArgs e)
            {
			try 
			{
				// Negates the current flag and writes it back: false becomes true, true becomes
				// false. While unbound, the default value is negated and the write is dropped.
				// Exceptions are logged as warnings.
				IsLightPenMode 
				 = new AttributeValue(AttributeValue.TypeCode.Boolean ) {AsBoolean = !IsLightPenMode  }.AsBoolean
				;
			}
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
            }
		
		void OnOnTransformationIsInversion(System.Object sender, System.EventArgs e)
            {
			try 
			{
				// IsInversion is read and written on Client directly, with no cast to a base type.
				// The table pairs the boxed Int32 0 with Int32 0 and the boxed Int32 1 with Int32
				// 1, so its inputs are integers, not Boolean objects. A failing call is logged and
				// IsInversion keeps its previous value.
				Client.IsInversion
				 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBool.
				FunctionExpression(Client.IsInversion, 
				_IsLightPenMode, 
				
				 new Krug.GraphicEngine.Algorithms.InOutValuePairCollection  
				{
				 new Krug.GraphicEngine.Algorithms.InOutValuePair(
				 
					new AttributeValue(AttributeValue.TypeCode.Object ) {AsObject = (object)0}
				
				,
				new AttributeValue(AttributeValue.TypeCode.Int32     ) {AsInt32 = 0})
				 ,new Krug.GraphicEngine.Algorithms.InOutValuePair(
				 
					new AttributeValue(AttributeValue.TypeCode.Object ) {AsObject = (object)1}
				
				,
				new AttributeValue(AttributeValue.TypeCode.Int32     ) {AsInt32 = 1})
				 }
				, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("98319a6e-c923-4e2e-8ce8-4c8c0dcd0ebe"));
			}
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
            }
        /// <summary>
        /// Start hook, run after both subscriptions exist; exceptions are logged as warnings.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
				   
            }
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Stop hook, run before any unsubscription, while both source fields are still set.
        /// </summary>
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
