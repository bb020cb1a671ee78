/*
 * Attaches to a named Reaction on a VolumeRectangle primitive. On each ReactionStart it rebuilds a
 * PresentationLocator from an embedded Base64 string and passes it to
 * AlgorithmCrossing.FunctionExpression in SetOfParameters mode, together with the client, three
 * fixed GUIDs, a point and a size. _KrugScriptLoad resolves the client and event sources and
 * subscribes an EventProxy. _Stop runs the user stop hook, unsubscribes, then clears the
 * event-source fields. This script declares no properties and reads nothing from the argument
 * engine.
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


namespace Renlalio
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private VolumeRectangle Client;

        private ScriptModule Module;
        private EventProxy _OnReaction0070b837f6c14cc094d1370d36ca5fe6_Proxy;

        private VolumeRectangle _primitive;
        private Reaction Reaction0070b837f6c14cc094d1370d36ca5fe6;

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            // The cast throws InvalidCastException if the module's client is not a
            // VolumeRectangle, so this script fits only that primitive type.
            Client = (VolumeRectangle)module.Client;
            _OnReaction0070b837f6c14cc094d1370d36ca5fe6_Proxy = new EventProxy(OnReaction0070b837f6c14cc094d1370d36ca5fe6);

            // Both lookups go by name through the client. A null result for the Reaction would
            // make the subscription below throw NullReferenceException.
            _primitive = (VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
            Reaction0070b837f6c14cc094d1370d36ca5fe6 = (Reaction)Module.Client.GetEventSourceInstance("Reaction0070b837f6c14cc094d1370d36ca5fe6");

            Reaction0070b837f6c14cc094d1370d36ca5fe6.ReactionStart += new EventHandler(_OnReaction0070b837f6c14cc094d1370d36ca5fe6_Proxy.OnEvent);
            // User start code runs only after the handler is attached.
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();

            // This must come before the proxy is nulled, because the removal builds a matching
            // delegate from the same proxy instance.
            Reaction0070b837f6c14cc094d1370d36ca5fe6.ReactionStart -= new EventHandler(_OnReaction0070b837f6c14cc094d1370d36ca5fe6_Proxy.OnEvent);
            _OnReaction0070b837f6c14cc094d1370d36ca5fe6_Proxy = null;

            _primitive = null;
            Reaction0070b837f6c14cc094d1370d36ca5fe6 = null;

        }
		
        //Обработчик Пуск окна
        private void OnReaction0070b837f6c14cc094d1370d36ca5fe6(Object sender, EventArgs e)
        {
            // The locator is deserialised anew on every reaction start instead of being kept in a
            // field. The client is passed as IScriptModuleClient, with fixed values Point(200,200)
            // and Size(800,600). A malformed string, a failed cast to Locator or a failure inside
            // FunctionExpression all end up in the catch below.
            try { PresentationLocator pL = AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNDc3LjAsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAAAUMS7Qn9C10YfRjFvQn9C10YfRjF0GBAAAAAjQn9C10YfRjAkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAAA0xLk/QsdGK0LXQutGCBPn///8LU3lzdGVtLkd1aWQLAAAAAl9hAl9iAl9jAl9kAl9lAl9mAl9nAl9oAl9pAl9qAl9rAAAAAAAAAAAAAAAIBwcCAgICAgICAgAAAAAAAAAAAAAAAAAAAAAB+P////n///8AAAAAAAAAAAAAAAAAAAAAAff////5////AAAAAAAAAAAAAAAAAAAAAAYKAAAAAAsAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");AlgorithmCrossing.FunctionExpression((IScriptModuleClient)(Client),AlgorithmCrossingBehavior.SetOfParameters,new Guid(0x60F7DA7A, 0x93F7, 0x4389, 0xBA, 0x91, 0x59, 0x10, 0xC4, 0x4E, 0x98, 0xF5),new Guid(0x09363274, 0x16EC, 0x4D88, 0x9C, 0xFB, 0xB6, 0x1D, 0x14, 0x2D, 0xFA, 0x94),new Guid(0x0F1359C4, 0xBF7C, 0x427A, 0xBD, 0x26, 0xA7, 0x13, 0xB7, 0x7C, 0x42, 0x4B),(Krug.Tools.Binding.Locator)pL,new System.Drawing.Point(200,200),new System.Drawing.Size(800,600));
            }
            catch (Exception ex)
            {
                // Errors are logged as warnings with event id 0 and swallowed, so they do not
                // propagate to the Reaction that raised the event.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        private void _StartUserCode()
        {
            try
            {
                
            }
            catch (Exception e)
            {
                // The hook logs with the same warning level as the handler, so a failure here does
                // not abort the load that called it.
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
                // Because exceptions are caught here, _Stop goes on to unsubscribe even if the
                // stop hook fails.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
		
    }
}
