/*
 * Script bound to a Rectangle client. Loading stores the module and the client, caches the
 * "_primitive" event source, then runs the start hook. Stopping runs the stop hook and clears the
 * cached primitive. Both hooks catch any exception and log it as a warning, so a throwing hook
 * cannot abort load or stop.
 */
namespace Krug5451c5dae48c439e8afea637b0e52314
{
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Algorithms;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Scripting.EventsBasedScripting;
	using Krug.Tools.Logging;
	using System;

public sealed class _KrugScriptLoader: MarshalByRefObject , IStandartScript
{
	//Client
	Rectangle Client;
	//Module
	ScriptModule Module;

	#region KrugScript Internal Infrastructure

	public void _KrugScriptLoad( ScriptModule module )
	{
		Module = module;
		// The cast sits outside any try, so a client that is not a Rectangle makes the whole load
		// throw InvalidCastException.
		Client = ( Rectangle )module.Client;
		this._primitive = ( Rectangle )Module.Client.GetEventSourceInstance( "_primitive" );
		_StartUserCode();
	}

	public void _Stop()
	{
		_StopUserCode();
		this._primitive = null;
	}

	#endregion
	#region User code

	void _StartUserCode()
	{
		try
		{
			#region <user_defined_addon_code_start>

			#endregion
		}
		catch ( Exception e )
		{
			Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, e );
		}
	}
	void _StopUserCode()
	{
		try
		{
			#region <user_defined_addon_code_stop>

			#endregion
		}
		catch ( Exception e )
		{
			Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, e );
		}
	}
	#endregion
#region Events
private Rectangle _primitive;
#endregion
}

}
