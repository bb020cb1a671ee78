/*
 * Subtracts one from a float bound argument each time a reaction on a group starts, stopping once
 * the value is no longer above 1. Loading resolves the argument by Guid, fetches the named
 * reaction from the client and subscribes a proxied handler to ReactionStart. _Stop unsubscribes
 * through that same proxy and clears the fields, so it assumes a prior load. Exceptions raised by
 * the handler are logged as warnings and not rethrown.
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
namespace Krug4a875e9c84f14741b80cf8af948af9be
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
	    private Group Client;
	    ScriptModule Module;
		EventProxy _OnReaction3ed75e8257524ffeaf14d283241ee5db_Proxy;
		Group _primitive;
        Reaction Reaction3ed75e8257524ffeaf14d283241ee5db;
	
		BoundValue _Listanie;
		/// <summary>
		/// Reads 0 if the Guid matched no bound value, and a write in that state is dropped.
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
			_Listanie = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("91ef9eb3-fab4-402d-80d8-d89df3493017"));
			// The proxy is kept so that _Stop can remove this exact delegate from ReactionStart.
			_OnReaction3ed75e8257524ffeaf14d283241ee5db_Proxy = new EventProxy(OnReaction3ed75e8257524ffeaf14d283241ee5db);
			_primitive = (Group)Module.Client.GetEventSourceInstance("_primitive");
            Reaction3ed75e8257524ffeaf14d283241ee5db = (Reaction)Module.Client.GetEventSourceInstance("Reaction3ed75e8257524ffeaf14d283241ee5db");
            Reaction3ed75e8257524ffeaf14d283241ee5db.ReactionStart += _OnReaction3ed75e8257524ffeaf14d283241ee5db_Proxy.OnEvent;
			_StartUserCode();
		}
	
	    public void _Stop()
	    {	
	        _StopUserCode();
            // The handler must be removed before the proxy field is cleared below.
            Reaction3ed75e8257524ffeaf14d283241ee5db.ReactionStart -= _OnReaction3ed75e8257524ffeaf14d283241ee5db_Proxy.OnEvent;
            _OnReaction3ed75e8257524ffeaf14d283241ee5db_Proxy = null;
            _primitive = null;
            Reaction3ed75e8257524ffeaf14d283241ee5db = null;
	    }
	
    
	    
		private void OnReaction3ed75e8257524ffeaf14d283241ee5db(object sender, EventArgs e) {
			try {
				
			// The test looks only at the value before the step. From 3 the value goes 2, then 1,
			// and stops; from 1.5 it drops once to 0.5.
			if ((Listanie > 1f)) {
			Listanie = (Listanie - 1f);

			}
			} catch(Exception ex)
			{
				// Logged as a warning with event id 0; the exception does not propagate to the
				// reaction.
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
