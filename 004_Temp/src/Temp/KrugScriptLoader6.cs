/*
 * Drives a Polygon client's Visibility from a bound ShowFill value whenever the
 * Transformation_Visibility transformation raises OnTransformation. _KrugScriptLoad fetches the
 * bound value by GUID, wraps the handler in an EventProxy, resolves the primitive and the
 * transformation by name, and subscribes before the start hook runs. _Stop runs the stop hook,
 * unsubscribes through the same proxy and clears the references.
 */
using System;
using System.Diagnostics;
//Script imports 
using Krug.Tools.Logging;  

namespace Krug3c74fc39e5d342b7b0a79d3fe89bd02d 
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		
		private Krug.GraphicEngine.Primitives.Polygon 
			Client ; 
		
		private Krug.Tools.Scripting.ScriptModule Module ; 
		
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy 
			_OnOnTransformationVisibility_Proxy ; 
		
		private Krug.GraphicEngine.Primitives.Polygon  
			_primitive ;
		
		private Krug.GraphicEngine.Transformation  
			Transformation_Visibility ;
		
		/// <summary>
		/// May be null if the argument engine has no bound value for the GUID. The ShowFill
		/// property then yields the Boolean default and ignores writes.
		/// </summary>
		private Krug.Tools.Binding.BoundValue  
			_ShowFill ;	
		
		public bool ShowFill
		{
			get 
			{
				if(_ShowFill == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean ;
				else 
					return _ShowFill.GetValue().AsBoolean;
			}
			set
			{
				if(_ShowFill != null)
					_ShowFill.SetValue(new Krug.Tools.AttributeValue(value));  
			}
		}

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module ; 
			Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client ;
			_ShowFill = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).
							GetBoundValue(new Guid("15dc9a67-7833-42eb-8b48-dc765c9675ad")) ; 

			_OnOnTransformationVisibility_Proxy = new 
				Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationVisibility));

			_primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive") ;
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility") ;

			Transformation_Visibility.OnTransformation += 
				new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);

			
			_StartUserCode() ;
		}
		
		public void _Stop()
		{
			_StopUserCode() ;
			
			// Unsubscribing creates a delegate over the same proxy and method, which compares
			// equal to the one added, so the proxy must still be set here.
			Transformation_Visibility.OnTransformation -= 
				new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);

			_OnOnTransformationVisibility_Proxy = null ; 

			_primitive = null ;
			Transformation_Visibility = null ;
			
		}
	
		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try 
			{
				// Rebuilt on each event. Each pair joins an Object value to an Int32: false maps
				// to 0 and true maps to 1.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection 
					inOutCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection() ; 

				inOutCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(
					new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object){AsObject = false},
					new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32){AsInt32 = 0})) ;

inOutCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(
					new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object){AsObject = true},
					new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32){AsInt32 = 1})) ;
 
				
				// Passes the current Visibility, the raw bound value (not the ShowFill property),
				// the pairs, the client and a fixed GUID, and the result replaces
				// Client.Visibility.
				Krug.GraphicEngine.VisibilityX 
					v = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, 
					
_ShowFill,inOutCollection,Client,new Guid("83ead0cf-0d1e-412e-b9a1-cd77688df1fb")) ; 
				

				Client.Visibility = v ; 

			}
			catch(Exception exc)
			{
				// If the computation throws, the warning is logged and Visibility keeps its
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
