#pragma warning disable 436

using System;
using System.Diagnostics;

using Ralvatix.Tools;
using Ralvatix.Tools.Scripting;
using Ralvatix.Tools.Scripting.EventsBasedScripting;
using Ralvatix.Tools.Binding;
using Ralvatix.Tools.Logging;
using Ralvatix.Tools.Geometry;

using Ralvatix.Storage;
using Ralvatix.ObjectModel;
using Ralvatix.ObjectModel.Alarms;
using Ralvatix.ObjectModel.Binding;
using Ralvatix.ObjectModel.ProjectLibrary;
using Ralvatix.ObjectModel.AlarmService;

using Ralvatix.GraphicEngine;
using Ralvatix.GraphicEngine.Algorithms;
using Ralvatix.GraphicEngine.Algorithms.Blinks;
using Ralvatix.GraphicEngine.Algorithms.Reactions;
using Ralvatix.GraphicEngine.Algorithms.Animations;
using Ralvatix.GraphicEngine.Algorithms.Behaviours;
using Ralvatix.GraphicEngine.Algorithms.ColorSelectors;

using Ralvatix.GraphicEngine.Primitives;
using Ralvatix.GraphicEngine.Algorithms.Layouts;

using Ralvatix.SCADA.Core.Desktops;

using Ralvatix.GraphicEngine.Data;

using Ralvatix.ObjectModel.AlarmServiceInterfaces;
using Ralvatix.ObjectModel.AlarmService.Interaction;


namespace Daldaria
{
    public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;

        private ScriptModule Module;

        private RtfText _primitive;

        public void _RalvatixScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (RtfText)module.Client;

            _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");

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
            catch (Exception e)
            {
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
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
		
    }
}
