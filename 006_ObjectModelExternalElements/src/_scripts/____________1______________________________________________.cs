/*
 * Script loader for a Mnemoscheme client. Loading stores the module, casts its client and looks up
 * the "_primitive" event source before running the start hook. Stopping runs the stop hook before
 * dropping that reference, and exceptions in either hook are logged as warnings instead of
 * propagating.
 */
namespace Krug7ebc9813758345068124d68d9ee0f953
{
	using System;
	using System.Windows.Forms;
	using System.Diagnostics;
	
	using Krug.Tools;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.EventsBasedScripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.GraphicEngine.Algorithms;
	using Krug.GraphicEngine.Algorithms.Reactions;
	using Krug.Tools.Logging;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.GraphicEngine.Mnemoscheme  Client;
		private Krug.Tools.Scripting.ScriptModule  Module;
		private Krug.GraphicEngine.Mnemoscheme _primitive;

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Mnemoscheme) module.Client;
			// The cast throws if the source registered as "_primitive" has another type, so
			// loading ends before the start hook runs.
			_primitive = (Mnemoscheme) Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}
	}
}
