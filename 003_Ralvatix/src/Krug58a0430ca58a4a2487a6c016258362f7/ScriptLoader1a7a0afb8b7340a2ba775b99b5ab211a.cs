/*
 * Connects a script object to an Image primitive. Loading stores the script module, casts its
 * client to Image, resolves the "_primitive" event source and then runs the start hook. Stopping
 * runs the stop hook and then drops the primitive reference.
 */
using System;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using ConvertUtility = Krug.Tools.Scripting.ConvertUtility;
using SM = Krug.Tools.Scripting.ScriptModule;

using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.Core.FigureViews;
using Krug.ObjectModel;
using Krug.ObjectModel.Visitors;
using Krug.ObjectModel.Alarms;
using Krug.ObjectModel.Alarms.Info;


namespace Krug58a0430ca58a4a2487a6c016258362f7
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Image Client;
		private ScriptModule Module;
		private Image _primitive;
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// The cast throws InvalidCastException if the module's client is not an Image, which
			// aborts the load before the start hook runs.
			Client = (Image)module.Client;

			_primitive = (Image)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		public void _Stop()
		{
			// The stop hook runs before _primitive is cleared, so it can still reach the
			// primitive.
			_StopUserCode();
			_primitive = null;
		}
		//////////////////////////////////////////////////////////////
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		////////////////////////////////////////////////////
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
