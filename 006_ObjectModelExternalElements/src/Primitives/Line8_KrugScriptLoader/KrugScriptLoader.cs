/*
 * Drives the client's visibility from a script module. Loading stores the module and its client
 * group, looks up a bound value by a fixed GUID, and subscribes to the OnTransformation event of
 * the "Transformation_Visibility" source through an EventProxy. Each time that event fires, the
 * handler builds a two-pair value table and assigns the visibility computed by
 * AlgorithmBasicTransformVisibilityX to the client, cast to Primitive. _Stop detaches the handler
 * and drops the references, so it must follow _KrugScriptLoad, because it dereferences fields set
 * there.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;


namespace Krug8b88da499b5046c3b7a990b0102bf5a5
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Group Client;
        private ScriptModule Module;
    
        private EventProxy _OnOnTransformationVisibility_Proxy;
    
        private Krug.GraphicEngine.Group _primitive;
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
    
        private Krug.Tools.Binding.BoundValue _Value;
    
    
        public bool Value
        {
            // With no bound value, the getter returns AsBoolean of a freshly built Boolean-typed
            // AttributeValue instead of failing, and the setter does nothing.
            get { return _Value == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
            set { if(_Value != null) _Value.SetValue(new Krug.Tools.AttributeValue(value)); }
        }
    
        
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Group)module.Client;

            // This cast throws if the module's argument engine is not the bound-values kind, which
            // aborts loading before any event is subscribed.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("cd2749ab-0a9a-4c38-a53d-82a51fbc2169"));


            // The proxy wraps the handler, and its OnEvent is what gets attached to the event, so
            // the same proxy instance is needed to detach later.
            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
         
            _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
            	
            Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            



            _StartUserCode();  
        }	
    
        public void _Stop()
        {
            _StopUserCode();
            // Removal with a new delegate works because delegates compare equal by target and
            // method, so the proxy must be nulled only after this line.
            Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
    
        }
    	
       
        

        
        
    
        private void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The table pairs input 1 with output 0 and input 0 with output 1. It goes to the
                // algorithm with the current visibility, the bound value and a fixed GUID.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection _kg_params = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue in_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                in_1.AsObject = 1;
                Krug.Tools.AttributeValue out_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                out_1.AsInt32 = 0;
                _kg_params.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(in_1, out_1));
                Krug.Tools.AttributeValue in_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                in_2.AsObject = 0;
                Krug.Tools.AttributeValue out_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                out_2.AsInt32 = 1;
                _kg_params.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(in_2, out_2));
                Krug.GraphicEngine.VisibilityX _visibility = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive)Client).Visibility, _Value, _kg_params, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("a774ddd2-8002-48b2-ba37-ba87991f1d54"));
                ((Krug.GraphicEngine.Primitive)Client).Visibility = _visibility;
            }
            catch (System.Exception exc)
            {
                // Any failure, including the casts of Client, is logged as a warning and leaves
                // Visibility unchanged.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
            }
        }
        #region user code
            
        /// <summary>
        /// Called last in loading, after the event subscription; exceptions are logged, not
        /// rethrown.
        /// </summary>
        private void _StartUserCode()
        {
            try{ 
	                    
	        }
            catch(Exception e)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    
        /// <summary>
        /// Runs first in _Stop, while the event is still attached.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {

            }
            catch (Exception e)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
    
        }
    
        #endregion
    }
}
