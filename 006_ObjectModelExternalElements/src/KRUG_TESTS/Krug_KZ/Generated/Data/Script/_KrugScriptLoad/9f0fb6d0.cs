/*
 * Adds one to a float bound argument each time a reaction on a group starts, stopping once the
 * value is no longer below 3. _KrugScriptLoad resolves the argument by Guid, gets the named
 * reaction from the client and attaches a proxied handler to its ReactionStart event. _Stop
 * detaches the handler through the same proxy and clears the references, so it must follow a load.
 * Exceptions in the handler are logged as warnings and swallowed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Plugins;
using Krug.Tools.Collections;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Controls;
using Krug.GraphicEngine.Reporting;
using Krug.GraphicEngine.Reporting.Natives;
using Krug.Tools.Enums;
using Krug.Tools.Documents;
using Krug.Tools.Times;
using Krug.Tools.Units;
using Krug.ObjectModel;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.Reports;
using Krug.Tools.Binding;
namespace Krugbf758723405841c7b5c9afa65fbf8143
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
	    private Group Client;
	    ScriptModule Module;
		EventProxy _OnReaction03ac2831d2e04ef6820b263e32b35e0c_Proxy;
		Group _primitive;
        Reaction Reaction03ac2831d2e04ef6820b263e32b35e0c;
	
		BoundValue _Listanie;
		/// <summary>
		/// Reads 0 while no bound value was resolved, and writes are then ignored, so the handler
		/// has no effect in that case.
		/// </summary>
		public float Listanie
		{
			get
			{
				if(_Listanie == null)
					return default(float);
				return _Listanie.GetValue().AsSingle;
			}
			set
			{
				if(_Listanie != null)
					_Listanie.SetValue(new AttributeValue(value));
			}
		}
	
		public void _KrugScriptLoad(ScriptModule module)
	    {
	        Module = module;
	        this.Client = (Group) module.Client;
			_Listanie = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0454347f-01af-41f7-baff-303f5468820e"));
			// The proxy is stored so that the -= in _Stop removes the delegate that is added on
			// the next lines.
			_OnReaction03ac2831d2e04ef6820b263e32b35e0c_Proxy = new EventProxy(OnReaction03ac2831d2e04ef6820b263e32b35e0c);
			_primitive = (Group)Module.Client.GetEventSourceInstance("_primitive");
            Reaction03ac2831d2e04ef6820b263e32b35e0c = (Reaction)Module.Client.GetEventSourceInstance("Reaction03ac2831d2e04ef6820b263e32b35e0c");
            Reaction03ac2831d2e04ef6820b263e32b35e0c.ReactionStart += _OnReaction03ac2831d2e04ef6820b263e32b35e0c_Proxy.OnEvent;
			_StartUserCode();
		}
	
	    public void _Stop()
	    {	
	        _StopUserCode();
            // The handler is detached first and the proxy is nulled afterwards; the reverse order
            // would leave it attached.
            Reaction03ac2831d2e04ef6820b263e32b35e0c.ReactionStart -= _OnReaction03ac2831d2e04ef6820b263e32b35e0c_Proxy.OnEvent;
            _OnReaction03ac2831d2e04ef6820b263e32b35e0c_Proxy = null;
            _primitive = null;
            Reaction03ac2831d2e04ef6820b263e32b35e0c = null;
	    }
	
    
	    
		private void OnReaction03ac2831d2e04ef6820b263e32b35e0c(object sender, EventArgs e) {
			try {
				
			// Only the value before the step is checked. Starting from 0, the value goes 1, 2, 3
			// and then stays; starting from 2.5, it goes to 3.5 once.
			if ((Listanie < 3f)) {
			Listanie = (Listanie + 1f);

			}
			} catch(Exception ex)
			{
				// Logged with event id 0 at warning level and not rethrown.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
	
		private void _StartUserCode()
		{
			try
			{
	
			}
			catch(Exception e) 
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	
		private void _StopUserCode()
		{
			try
			{
	
			}
			catch(Exception e) 
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}	
		}
		
	}
	
}
