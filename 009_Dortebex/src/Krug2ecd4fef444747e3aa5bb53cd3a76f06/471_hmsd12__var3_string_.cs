/*
 * Attaches a script to an RtfText primitive that has no transformation handlers. _KrugScriptLoad
 * stores the module, casts its client to RtfText, looks up the "_primitive" event source and then
 * runs the user start hook. _Stop runs the user stop hook and releases that reference.
 */
#define TRACE

#region Usings
using System;
using System.Diagnostics;

using Krug.GraphicEngine.Algorithms;

using Krug.Objects;
using Krug.Objects.Templates;
using Krug.Objects.Complex;
using Krug.Objects.Historical;
using Krug.Objects.Events;
using Krug.Objects.Localization;
using Krug.Tools;
using Krug.Tools.Extensions;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Helpers;
using Krug.Tools.Interop;
using Krug.Tools.Security;
using Krug.Tools.Remoting;
using Krug.Tools.Mail;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.SCADA.Core.VisualClient;
using Krug.SCADA.Core;
#endregion

namespace Krug2ecd4fef444747e3aa5bb53cd3a76f06
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private ScriptModule Module;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// Throws InvalidCastException if the module's client is not an RtfText, so the start
			// hook never runs.
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");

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
			catch (Exception ex)
			{
				// Exceptions from the start hook are logged as warnings with event id 0 and are
				// not passed back to the loader.
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				// Stop-hook exceptions are logged the same way, so _Stop still goes on to clear
				// _primitive.
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}
	}
}
