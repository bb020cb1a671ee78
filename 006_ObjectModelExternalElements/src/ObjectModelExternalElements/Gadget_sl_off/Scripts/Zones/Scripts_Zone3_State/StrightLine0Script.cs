/*
 * Binds a script to a straight-line primitive. Loading stores the module, casts its client, looks
 * up the "_primitive" event source and then runs the start hook. Stopping runs the stop hook and
 * drops that reference.
 */
using System;

namespace Krugdee52b44f14d451c91c848beeba9fde0
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Primitives.StrightLine Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.GraphicEngine.Primitives.StrightLine _primitive;

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			// A client of any other type throws InvalidCastException here, so the start hook is
			// never reached.
			Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance(@"_primitive");
			_StartUserCode();
		}

		public void _Stop()
		{
			// The stop hook runs before _primitive is cleared, so it can still use the primitive.
			_StopUserCode();
			_primitive = null;
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
	}
}
