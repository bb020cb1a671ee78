/*
 * Recomputes a polyline's LineColor each time a named transformation fires. Loading resolves the
 * LineColor bound value by Guid, looks up the transformation by name, hooks OnTransformation
 * through an EventProxy and then runs the start hook. _Stop runs the stop hook, unhooks and clears
 * the references. The handler passes the current colour, the bound value object and an empty value
 * table to AlgorithmBasicTransformColor.FunctionExpressionDiscret, then writes back the result.
 */
namespace Fenvatro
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
        private Krug.GraphicEngine.Primitives.Polyline Client;
        private  Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        
		
		private Krug.GraphicEngine.Primitives.Polyline _primitive;
		
		private 
			Krug.GraphicEngine.Transformation Transformation_LineColor;
		
		private Krug.Tools.Binding.BoundValue _LineColor;
public System.Object LineColor
        {
            get
            {
                // The value is typed as Object, so an unbound value reads as the AsObject of a
                // fresh Object-typed AttributeValue; writes are then ignored.
                if (_LineColor == null) return new AttributeValue(AttributeValue.TypeCode.Object).AsObject;
                return _LineColor.GetValue().AsObject;
            }
            set
            {
                if (_LineColor == null) return ;
                _LineColor.SetValue(new AttributeValue(value));
            }
        }

        /// <summary>Производит разметку локальной объектной схемы модуля 
        /// в соответствии со схемой элемента объектной схемы среды выполнения.
        /// </summary>
        /// <param name="module"></param>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Krug.GraphicEngine.Primitives.Polyline)module.Client;
            // The Guid selects which bound value this module uses. If the argument engine is of
            // another type, the cast throws and the load stops.
            _LineColor=((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("68f08620-2730-41a6-9b11-c124067b426e"));
        	
        	_OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
            
			// This source is looked up by name separately from Client, and _Stop clears it.
			_primitive=(Krug.GraphicEngine.Primitives.Polyline) Module.Client.GetEventSourceInstance("_primitive");    
			
			Transformation_LineColor=
				(Krug.GraphicEngine.Transformation) Module.Client.GetEventSourceInstance("Transformation_LineColor");
			// The proxy was created above, so its OnEvent is available here. A null lookup result
			// makes this line throw before the start hook runs.
			Transformation_LineColor.OnTransformation += new EventHandler 
				(_OnOnTransformationLineColor_Proxy.OnEvent);
			_StartUserCode();
        }

        public void _Stop()
		{
			_StopUserCode();  
			
			// This matches the delegate added at load because delegates compare on target and
			// method. It must run while the proxy field is still set.
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            _OnOnTransformationLineColor_Proxy = null;
              
            _primitive = null;
			 
			Transformation_LineColor = null;
        }
		
		void OnOnTransformationLineColor(System.Object sender, System.EventArgs e)
            {
			// Client is cast to Figure to reach LineColor, and the value table is passed with no
			// entries. If the call throws, a warning is logged and LineColor keeps its old value.
			try 
			{
				((Krug.GraphicEngine.Figure)Client).LineColor
				 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.
				FunctionExpressionDiscret(((Krug.GraphicEngine.Figure)Client).LineColor, 
				_LineColor, 
				
				 
				 
				
				 new Krug.GraphicEngine.Algorithms.InOutValuePairCollection  
				{
				}
				
				
				, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("c01edcbe-d265-46eb-9f07-7f477060d27d"));
			}
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
            }
        /// <summary>
        /// Start hook, called last in the load; exceptions are logged as warnings, not rethrown.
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
