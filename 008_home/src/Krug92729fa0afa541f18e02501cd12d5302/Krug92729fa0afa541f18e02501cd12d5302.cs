/*
 * Attaches a script loader to an Image client. _KrugScriptLoad records the module, casts its
 * client, fetches the "_primitive" source and runs the start hook. _Stop runs the stop hook before
 * it clears the primitive.
 */
using System;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.Tools.Logging;

namespace Krug92729fa0afa541f18e02501cd12d5302{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Image)module.Client;
			this._primitive = (Krug.GraphicEngine.Primitives.Image)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			this._primitive = null;
		}
		
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				// Any exception thrown in the try block is logged at Warning level with event id 0
				// and swallowed, so loading still completes.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
		private Krug.GraphicEngine.Primitives.Image Client;
		private ScriptModule Module;
		   private Krug.GraphicEngine.Primitives.Image _primitive;
	}
}
