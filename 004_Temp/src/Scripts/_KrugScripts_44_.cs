/*
 * Recomputes a polygon's Visibility each time a named transformation on the client fires.
 * _KrugScriptLoad resolves one bound value by Guid, finds the transformation by name, hooks its
 * OnTransformation event through an EventProxy and then runs the start hook. _Stop runs the stop
 * hook, unhooks and clears the references. The handler passes the current Visibility, the bound
 * value object itself and a fixed value table to
 * AlgorithmBasicTransformVisibilityX.FunctionExpression, then stores the result.
 */
namespace Telnonix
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
        private Krug.GraphicEngine.Primitives.Polygon Client;
        private  Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        
		
		private Krug.GraphicEngine.Primitives.Polygon _primitive;
		
		private 
			Krug.GraphicEngine.Transformation Transformation_Visibility;
		
		private Krug.Tools.Binding.BoundValue _ShowFill;
public System.Boolean ShowFill
        {
            get
            {
                // While unbound, reads give the AsBoolean of a default Boolean AttributeValue and
                // writes are ignored. The handler does not use this property; it passes _ShowFill
                // directly.
                if (_ShowFill == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _ShowFill.GetValue().AsBoolean;
            }
            set
            {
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
            Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;
            // The cast throws if the argument engine is of another type. The field is set before
            // the subscription, so the handler never runs before the bound value has been looked
            // up.
            _ShowFill=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("15dc9a67-7833-42eb-8b48-dc765c9675ad"));
        	
        	_OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
            
			_primitive=(Krug.GraphicEngine.Primitives.Polygon) Module.Client.GetEventSourceInstance("_primitive");    
			
			Transformation_Visibility=
				(Krug.GraphicEngine.Transformation) Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// The subscription goes through the proxy, not directly to the handler. If the lookup
			// returns null, this line throws and the start hook is skipped.
			Transformation_Visibility.OnTransformation += new EventHandler 
				(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
        }

        public void _Stop()
		{
			_StopUserCode();  
			
			// A new delegate over the same proxy method matches the one added at load. This must
			// run before the proxy field is cleared on the next line.
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _OnOnTransformationVisibility_Proxy = null;
              
            _primitive = null;
			 
			Transformation_Visibility = null;
        }
		
		void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
            {
			// Client is cast to Primitive to reach Visibility. The table pairs the object false
			// with Int32 0 and the object true with Int32 1. The client and the fixed Guid are
			// passed along unchanged. If anything throws, including the cast, a warning is logged
			// and Visibility keeps its previous value.
			try 
			{
				((Krug.GraphicEngine.Primitive)Client).Visibility
				 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.
				FunctionExpression(((Krug.GraphicEngine.Primitive)Client).Visibility, 
				_ShowFill, 
				
				 new Krug.GraphicEngine.Algorithms.InOutValuePairCollection  
				{
				 new Krug.GraphicEngine.Algorithms.InOutValuePair(
				 
					new AttributeValue(AttributeValue.TypeCode.Object ) {AsObject = (object)false}
				
				,
				new AttributeValue(AttributeValue.TypeCode.Int32     ) {AsInt32 = 0})
				 ,new Krug.GraphicEngine.Algorithms.InOutValuePair(
				 
					new AttributeValue(AttributeValue.TypeCode.Object ) {AsObject = (object)true}
				
				,
				new AttributeValue(AttributeValue.TypeCode.Int32     ) {AsInt32 = 1})
				 }
				, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("83ead0cf-0d1e-412e-b9a1-cd77688df1fb"));
			}
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
            }
        /// <summary>
        /// Start hook, run only after the subscription is in place; exceptions are logged as
        /// warnings.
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
        /// Stop hook, run before unsubscribing, so the transformation field is still set while it
        /// executes.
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
