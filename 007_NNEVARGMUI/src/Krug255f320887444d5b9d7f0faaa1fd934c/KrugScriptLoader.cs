/*
 * Binds a script to an RtfText client: load stores the module and client, fetches the "_primitive"
 * event source, then starts the user code; stop runs the stop code before clearing that reference.
 */
#pragma warning disable 1573
#pragma warning disable 1591

namespace Krug255f320887444d5b9d7f0faaa1fd934c
{
	using System;
	using System.Diagnostics;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools.Scripting;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private RtfText Client;
		private ScriptModule Module;

		private RtfText _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			this.Module = module;
			// The cast throws InvalidCastException unless the host's client is an RtfText or a
			// type derived from it.
			this.Client = (RtfText)module.Client;

			this._primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			this._StartUserCode();
		}

		public void _Stop()
		{
			this._StopUserCode();

			this._primitive = null;
		}

		void _StartUserCode()
		{
			try
			{
			}
			catch (Exception ExcInUserCode)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ExcInUserCode);
			}
		}

		void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ExcInUserCode)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ExcInUserCode);
			}
		}
	}
}
