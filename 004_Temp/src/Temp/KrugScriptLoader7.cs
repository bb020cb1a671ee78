/*
 * Updates a Polyline client's LineColor from a bound LineColor value whenever the
 * Transformation_LineColor transformation raises OnTransformation. Loading fetches the bound value
 * by GUID, wraps the handler in an EventProxy, resolves the primitive and the transformation by
 * name, and subscribes before the start hook runs. _Stop runs the stop hook, unsubscribes through
 * the same proxy and then clears the references.
 */
using System;
using System.Diagnostics;
//Script imports 
using Krug.Tools.Logging;  

namespace Krug50e7e38c54b045569ad698f98983dcd1 
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		
		private Krug.GraphicEngine.Primitives.Polyline 
			Client ; 
		
		private Krug.Tools.Scripting.ScriptModule Module ; 
		
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy 
			_OnOnTransformationLineColor_Proxy ; 
		
		private Krug.GraphicEngine.Primitives.Polyline  
			_primitive ;
		
		private Krug.GraphicEngine.Transformation  
			Transformation_LineColor ;
		
		private Krug.Tools.Binding.BoundValue  
			_LineColor ;	
		
		/// <summary>
		/// When unbound, returns the AsObject default of a fresh Object AttributeValue, and setting
		/// the property is ignored.
		/// </summary>
		public object LineColor
		{
			get 
			{
				if(_LineColor == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject ;
				else 
					return _LineColor.GetValue().AsObject;
			}
			set
			{
				if(_LineColor != null)
					_LineColor.SetValue(new Krug.Tools.AttributeValue(value));  
			}
		}

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module ; 
			Client = (Krug.GraphicEngine.Primitives.Polyline)module.Client ;
			_LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).
							GetBoundValue(new Guid("68f08620-2730-41a6-9b11-c124067b426e")) ; 

			_OnOnTransformationLineColor_Proxy = new 
				Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationLineColor));

			_primitive = (Krug.GraphicEngine.Primitives.Polyline)Module.Client.GetEventSourceInstance("_primitive") ;
			Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor") ;

			Transformation_LineColor.OnTransformation += 
				new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);

			
			_StartUserCode() ;
		}
		
		public void _Stop()
		{
			_StopUserCode() ;
			
			Transformation_LineColor.OnTransformation -= 
				new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);

			_OnOnTransformationLineColor_Proxy = null ; 

			_primitive = null ;
			Transformation_LineColor = null ;
			
		}
	
		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try 
			{
				// The pair collection is left empty and is built anew on each event before it is
				// passed to FunctionExpressionDiscret.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection 
					inOutCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection() ; 
				// Also passes the current LineColor, the raw bound value, the client and a fixed
				// GUID, and the returned Color is written back to Client.LineColor.
				System.Drawing.Color
					c = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor,
					
_LineColor,inOutCollection,Client,new Guid("c01edcbe-d265-46eb-9f07-7f477060d27d")) ; 
				

				Client.LineColor = c ; 

			}
			catch(Exception exc)
			{
				// If computing the color throws, the warning is logged and LineColor keeps its
				// previous value.
				Log.System.TraceData(TraceEventType.Warning,0,exc) ;
			}	
		}
		
		
		
		private void _StartUserCode()
		{
			try
			{
				
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0,e);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
				
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0,e);
			}
		}
	}
}
