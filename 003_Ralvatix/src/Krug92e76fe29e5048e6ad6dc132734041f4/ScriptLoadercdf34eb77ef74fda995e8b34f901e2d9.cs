/*
 * Connects a script object to a VolumeRectangle and opens a folder when a named Reaction fires.
 * Loading resolves the primitive and the Reaction by name, then subscribes an EventProxy that
 * forwards ReactionStart to the handler. The handler builds a reports path from the project file's
 * folder and starts it as a process. Stopping runs the stop hook, unsubscribes through the same
 * proxy and clears every reference.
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


namespace Krug92e76fe29e5048e6ad6dc132734041f4
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private VolumeRectangle Client;
		private ScriptModule Module;
		/// <summary>
		/// Kept in a field because the unsubscribe in _Stop needs this same proxy instance for the
		/// delegate to match.
		/// </summary>
		private EventProxy _OnReactioned4a668a778d410fb9573ff4dc0155f3_Proxy;
		private VolumeRectangle _primitive;
		private Reaction Reactioned4a668a778d410fb9573ff4dc0155f3;
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (VolumeRectangle)module.Client;
			_OnReactioned4a668a778d410fb9573ff4dc0155f3_Proxy = new EventProxy(OnReactioned4a668a778d410fb9573ff4dc0155f3);

			_primitive = (VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			Reactioned4a668a778d410fb9573ff4dc0155f3 = (Reaction)Module.Client.GetEventSourceInstance("Reactioned4a668a778d410fb9573ff4dc0155f3");
			Reactioned4a668a778d410fb9573ff4dc0155f3.ReactionStart += _OnReactioned4a668a778d410fb9573ff4dc0155f3_Proxy.OnEvent;
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			// This must come before the proxy is nulled; in the reverse order, reading OnEvent
			// from a null proxy would throw.
			Reactioned4a668a778d410fb9573ff4dc0155f3.ReactionStart -= _OnReactioned4a668a778d410fb9573ff4dc0155f3_Proxy.OnEvent;
			_OnReactioned4a668a778d410fb9573ff4dc0155f3_Proxy = null;
			_primitive = null;
			Reactioned4a668a778d410fb9573ff4dc0155f3 = null;
		}
		//////////////////////////////////////////////////////////////
		private void OnReactioned4a668a778d410fb9573ff4dc0155f3(object sender, EventArgs e)
		{
			try
			{
				string projectFolder = System.IO.Path.GetDirectoryName(Krug.ObjectModel.ProjectManaging.Project.Instance.FileName);
				// For a project file C:\P\a.prj, projectFolder is C:\P and the result is that
				// folder joined with the fixed relative path given here.
				string reportsFolder = System.IO.Path.Combine(projectFolder, "Элемент проекта\\Reports");
				System.Diagnostics.Process.Start(reportsFolder);
			}
			catch (Exception ex)
			{
				// A missing project file name or a failed process start is logged as a warning and
				// is not rethrown into the reaction.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		////////////////////////////////////////////////////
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
