/*
 * Binds a script to a RoundRect element: loading stores the module, casts its client and the
 * "_primitive" event source to RoundRect, then runs the start hook. Stopping runs the stop hook
 * and clears the primitive reference.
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
namespace Krug3099bac7f9aa4dea88b242ba720595b7
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
	    private RoundRect Client;
	    ScriptModule Module;
		RoundRect _primitive;
	
	    public void _KrugScriptLoad(ScriptModule module)
	    {
	        Module = module;
	        this.Client = (RoundRect) module.Client;
			_primitive = (RoundRect)Module.Client.GetEventSourceInstance("_primitive");
			// Runs only after every field is set, so user code sees them.
			_StartUserCode();
		}
	
	    public void _Stop()
	    {	
	        _StopUserCode();
            // Cleared after the stop hook, so that code can still use the primitive.
            _primitive = null;
	    }
	
    
	    
		private void _StartUserCode()
		{
			try
			{
	
			}
			catch(Exception e) 
			{
				// The exception is logged but not rethrown, so loading still completes.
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
