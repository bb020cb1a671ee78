/*
 * Binds an RtfText primitive's script to one bound string value. Each time a named Reaction raises
 * ReactionStart, the script writes the current local date and time into that value through Text.
 * _KrugScriptLoad must run first: it resolves the client, the bound value and the event sources,
 * then subscribes an EventProxy. _Stop removes that subscription and clears the event-source
 * fields, while Module, Client and _Text stay set.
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


namespace Garsalia
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private RtfText Client;

        private ScriptModule Module;
        private EventProxy _OnReaction182d1559152b432b9539e41f2f55389f_Proxy;

        private RtfText _primitive;
        private Reaction Reaction182d1559152b432b9539e41f2f55389f;

        /// <summary>
        /// Text checks this field for null on both get and set, so the property can be used before
        /// _KrugScriptLoad runs.
        /// </summary>
        private BoundValue _Text;
        public String Text
        {
            get
            {
                // With no bound value, the getter returns what a fresh string-typed AttributeValue
                // reports instead of throwing.
                if (_Text == null) return new AttributeValue(AttributeValue.TypeCode.String).AsString;
                return _Text.GetValue().AsString;
            }
            set
            {
                // With no bound value, the assignment is silently dropped.
                if (_Text != null) _Text.SetValue(new AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (RtfText)module.Client;
            // The cast throws InvalidCastException if the module's argument engine is not an
            // ArgumentEngineWithBoundValues, and the load then stops before any subscription.
            _Text = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(0xfbdceb57, 0x647d, 0x48a9, 0x99, 0x75, 0x6d, 0xab, 0x4b, 0xc5, 0x1a, 0xcd));
            _OnReaction182d1559152b432b9539e41f2f55389f_Proxy = new EventProxy(OnReaction182d1559152b432b9539e41f2f55389f);

            _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
            Reaction182d1559152b432b9539e41f2f55389f = (Reaction)Module.Client.GetEventSourceInstance("Reaction182d1559152b432b9539e41f2f55389f");

            // Subscribing through the proxy's OnEvent gives _Stop a single delegate target to
            // match when it unsubscribes.
            Reaction182d1559152b432b9539e41f2f55389f.ReactionStart += new EventHandler(_OnReaction182d1559152b432b9539e41f2f55389f_Proxy.OnEvent);
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();

            // A new delegate with the same target and method removes the earlier one, so this line
            // must run before the proxy field is nulled below.
            Reaction182d1559152b432b9539e41f2f55389f.ReactionStart -= new EventHandler(_OnReaction182d1559152b432b9539e41f2f55389f_Proxy.OnEvent);
            _OnReaction182d1559152b432b9539e41f2f55389f_Proxy = null;

            _primitive = null;
            Reaction182d1559152b432b9539e41f2f55389f = null;

        }
		
        //Обработчик Пуск окна
        private void OnReaction182d1559152b432b9539e41f2f55389f(Object sender, EventArgs e)
        {
            // DateTime.Now.ToString() formats local time with the current culture, so the stored
            // text depends on machine settings. Any exception, including a failed write to the
            // bound value, is logged below and does not reach the Reaction.
            try { AttributeValue dT = new AttributeValue(AttributeValue.TypeCode.String);dT.AsString = DateTime.Now.ToString();
Text = dT.AsString;
            }
            catch (Exception ex)
            {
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
