/*
 * Attaches a script loader to an RtfText client. The module is stored, its client is cast and the
 * "_primitive" source is fetched before the start hook runs. On stop, the stop hook runs before
 * the primitive is released.
 */
using System;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.Tools.Logging;

namespace Krugea274bb6ea2d47358da7aae79abaebba{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			this._primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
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
				// A failure here is only traced as a warning with id 0, so _Stop still goes on to
				// clear the primitive.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private ScriptModule Module;
		   private Krug.GraphicEngine.Primitives.RtfText _primitive;
	}
}
