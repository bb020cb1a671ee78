/*
 * Script for an RtfText primitive that subscribes to no events. _KrugScriptLoad stores the module,
 * casts its client, resolves the primitive by name and then runs the user start hook. _Stop runs
 * the user stop hook and clears only _primitive. Both hooks log any exception as a warning instead
 * of throwing it to the caller.
 */
#pragma warning disable 436

using System;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Geometry;

using Krug.Storage;
using Krug.ObjectModel;
using Krug.ObjectModel.Alarms;
using Krug.ObjectModel.Binding;
using Krug.ObjectModel.ProjectLibrary;
using Krug.ObjectModel.AlarmService;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Blinks;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.Algorithms.Animations;
using Krug.GraphicEngine.Algorithms.Behaviours;
using Krug.GraphicEngine.Algorithms.ColorSelectors;

using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Layouts;

using Krug.SCADA.Core.Desktops;

using Krug.GraphicEngine.Data;

using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.AlarmService.Interaction;


namespace Pribetor
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;

        private ScriptModule Module;

        private RtfText _primitive;

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // Throws InvalidCastException if the client is not an RtfText.
            Client = (RtfText)module.Client;

            _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");

            _StartUserCode();
        }

        public void _Stop()
        {
            // The stop hook runs while _primitive is still set.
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
                // Exceptions are logged with event id 0 and not rethrown.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        private void _StopUserCode()
        {
            try
            {
                
            }
            catch (Exception e)
            {
                // As with the start hook, a failure here is logged and _Stop still clears
                // _primitive afterwards.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
		
    }
}
