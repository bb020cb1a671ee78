/*
 * Flips a bound ShowFill flag each time a reaction on a VolumeRectangle client starts.
 * _KrugScriptLoad fetches the bound value from the argument engine by GUID and wraps the toggle
 * handler in an EventProxy. It resolves the primitive and the reaction by name, subscribes the
 * proxy to ReactionStart, and only then runs the start hook. _Stop runs the stop hook,
 * unsubscribes, and then drops the proxy and the references.
 */
using System;
using System.Diagnostics;
//Script imports 
using Krug.Tools.Logging;  

namespace Krugcf01f6729a4d43bba161de4efee4f2bb 
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		
		private Krug.GraphicEngine.Primitives.VolumeRectangle 
			Client ; 
		
		private Krug.Tools.Scripting.ScriptModule Module ; 
		
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy 
			_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy ; 
		
		private Krug.GraphicEngine.Primitives.VolumeRectangle  
			_primitive ;
		
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction  
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12 ;
		
		/// <summary>
		/// Stays null when no bound value comes back for the GUID. ShowFill then returns the
		/// default of a fresh Boolean AttributeValue and drops writes.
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
			Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client ;
			_ShowFill = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).
							GetBoundValue(new Guid("d140ac98-40e2-4853-9f61-25519e10e750")) ; 

			_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy = new 
				Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12));

			_primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive") ;
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactiona1cc621c795e4bc7adbcfe67a2ae4d12") ;

			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12.ReactionStart += 
				new EventHandler(_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy.OnEvent);

			
			_StartUserCode() ;
		}
		
		public void _Stop()
		{
			_StopUserCode() ;
			
			// Removal builds a new delegate over the same proxy and method, which equals the one
			// that was added. It has to run before the proxy field is cleared.
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12.ReactionStart -= 
				new EventHandler(_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy.OnEvent);

			_OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12_Proxy = null ; 

			_primitive = null ;
			Reactiona1cc621c795e4bc7adbcfe67a2ae4d12 = null ;
			
		}
	
		private void OnReactiona1cc621c795e4bc7adbcfe67a2ae4d12(object sender, EventArgs e)
		{
			try 
			{
	// Reads ShowFill and stores its negation, so true turns to false and false turns to true on
	// each start. When the flag is unbound the write is dropped and the value never changes.
	Krug.Tools.AttributeValue av = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean) ;  av.AsBoolean = ! ShowFill;
 ShowFill = av.AsBoolean;

			}
			catch(Exception exc)
			{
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
