/*
 * Handles two events for a volume rectangle. A named reaction advances a bound draw time by half
 * of a bound length, in seconds. A named transformation recomputes Client.Visibility from a bound
 * Boolean through AlgorithmBasicTransformVisibilityX.FunctionExpression. At load, three bound
 * values are resolved by Guid, two proxies are created, both event sources are looked up by name
 * and subscribed, and then the start hook runs. _Stop runs the stop hook, removes both
 * subscriptions and clears the proxies and source references. The two handlers touch different
 * bound values, so neither reads what the other writes.
 */
namespace Allaren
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
        /// Each proxy wraps one handler and is kept so that _Stop can remove exactly the delegate
        /// added at load.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        
		
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		
		private 
			Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction0ed9bcc84cb54da39dcfacfcfa661bd4;
		
		private 
			Krug.GraphicEngine.Transformation Transformation_Visibility;
		
		/// <summary>
		/// Any of the three bound values may be null if it was not resolved; the matching property
		/// then reads a default and ignores writes.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _IsLightPenMode;
		
		private Krug.Tools.Binding.BoundValue _CurrentDrawTime;
		
		private Krug.Tools.Binding.BoundValue _TimeLength;
public System.Boolean IsLightPenMode
        {
            get
            {
                if (_IsLightPenMode == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _IsLightPenMode.GetValue().AsBoolean;
            }
            set
            {
                if (_IsLightPenMode == null) return ;
                _IsLightPenMode.SetValue(new AttributeValue(value));
            }
        }
public System.DateTime CurrentDrawTime
        {
            get
            {
                // An unbound draw time reads as the AsDateTime of a fresh DateTime-typed
                // AttributeValue.
                if (_CurrentDrawTime == null) return new AttributeValue(AttributeValue.TypeCode.DateTime).AsDateTime;
                return _CurrentDrawTime.GetValue().AsDateTime;
            }
            set
            {
                if (_CurrentDrawTime == null) return ;
                _CurrentDrawTime.SetValue(new AttributeValue(value));
            }
        }
public System.Int64 TimeLength
        {
            get
            {
                // TimeLength is Int64, so the half taken in the reaction handler uses integer
                // division.
                if (_TimeLength == null) return new AttributeValue(AttributeValue.TypeCode.Int64).AsInt64;
                return _TimeLength.GetValue().AsInt64;
            }
            set
            {
                if (_TimeLength == null) return ;
                _TimeLength.SetValue(new AttributeValue(value));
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
            // Each Guid selects one bound value. All three lines cast the same argument engine, so
            // a wrong engine type throws here, before any proxy or subscription exists.
            _IsLightPenMode=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("90970350-0d16-405a-be22-e7174b1c4cb3"));
        	_CurrentDrawTime=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4d871a7a-08ca-4f4a-9734-b60b7929a75e"));
        	_TimeLength=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b1628f11-47a4-4ad2-8902-0824cdb3ebfd"));
        	
        	// Both proxies are created before the subscriptions that bind to their OnEvent
        	// methods.
        	_OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy = new EventProxy(new EventHandler(OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4));
        	_OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
            
			_primitive=(Krug.GraphicEngine.Primitives.VolumeRectangle) Module.Client.GetEventSourceInstance("_primitive");    
			
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4=
				(Krug.GraphicEngine.Algorithms.Reactions.Reaction) Module.Client.GetEventSourceInstance("Reaction0ed9bcc84cb54da39dcfacfcfa661bd4");
			Transformation_Visibility=
				(Krug.GraphicEngine.Transformation) Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// Both sources are looked up before either is subscribed. A wrong source type makes
			// its cast throw before any subscription is added.
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4.ReactionStart += new EventHandler 
				(_OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new EventHandler 
				(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
        }

        public void _Stop()
		{
			_StopUserCode();  
			
			// Fresh delegates over the same proxy methods match the ones added at load. Both
			// removals must run before the proxy fields are cleared below.
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4.ReactionStart -= new EventHandler(_OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
              
            _primitive = null;
			 
			Reaction0ed9bcc84cb54da39dcfacfcfa661bd4 = null;
			Transformation_Visibility = null;
        }
		
		void OnReaction0ed9bcc84cb54da39dcfacfcfa661bd4(System.Object sender, System.EventArgs e)
            {
			try 
			{
				// TimeLength / 2 is computed in Int64 before the cast to double, so it truncates
				// toward zero: 5 gives 2 seconds, not 2.5, and -3 gives -1, which moves the time
				// back. If the result falls outside the DateTime range, AddSeconds throws
				// ArgumentOutOfRangeException; the warning is logged and the draw time stays
				// unchanged. When the draw time is unbound, the default value is advanced and the
				// write is dropped.
				CurrentDrawTime 
				 = new AttributeValue(AttributeValue.TypeCode.DateTime ) {AsDateTime = CurrentDrawTime.AddSeconds ((double) (TimeLength / 2))  }.AsDateTime
				;
			}
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
            }
		
		void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
            {
			// Client is cast to Primitive to reach Visibility. The table pairs the boxed Int32 0
			// with Int32 0 and the boxed Int32 1 with Int32 1, and _IsLightPenMode is passed as
			// the bound value object. If the call or the cast throws, a warning is logged and
			// Visibility keeps its previous value.
			try 
			{
				((Krug.GraphicEngine.Primitive)Client).Visibility
				 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.
				FunctionExpression(((Krug.GraphicEngine.Primitive)Client).Visibility, 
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
				, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("a70fdce1-83c1-494a-9257-6a7b1c3d673c"));
			}
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
            }
        /// <summary>
        /// Start hook, run after both subscriptions exist; exceptions are logged as warnings, not
        /// rethrown.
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
        /// Stop hook, run first in _Stop while the source fields are still set.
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
