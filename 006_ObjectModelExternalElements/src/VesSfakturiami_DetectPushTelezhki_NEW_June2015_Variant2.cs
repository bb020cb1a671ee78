/*
 * Attached to a VolumeRectangle, this script keeps thirteen bound Number/Time slots as a queue.
 * When the client's reaction starts and Number1 is nonzero, it stamps Time1, sets Value and sends
 * an alarm-service event. If Number13 is positive, it also publishes a report covering the seconds
 * between Time13 and Time1. It then enables a one-second timer whose handler sets Vux_telejka,
 * clears Value and shifts Number1–12 into Number2–13 and Time1–12 into Time2–13, zeroing Number1;
 * a zero Number1 instead sets VklNadpisi and shows a message box. _KrugScriptLoad resolves the
 * bindings, subscribes to the reaction and hooks the timer, and _Stop undoes this in reverse
 * order.
 */
using System;
using System.Linq;
using Krug.Tools;
using System.Diagnostics;
using Krug.Tools.AttributeTypes;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Structures;
using Krug.Tools.Expressions;
using Krug.Tools.Expressions.RealTimeArgTypes;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Services;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives.RepairControlServices;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Actions;
using Krug.Tools.Scripting.Methods;
using Krug.Tools.Scripting.Triggers;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.EquipmentDescription;
using Krug.Tools.EquipmentDescription.Specifications;
using Krug.Tools.Help;
using Krug.Tools.Reporting;
using Krug.Tools.Reporting.Data;
using Krug.Tools.Usefull;
using Krug.GraphicEngine.Algorithms.Renders;
using Krug.GraphicEngine.Algorithms.Layouts;
using Krug.Tools.Scripting.EventsBasedScripting;

using Krug.ObjectModel;
using Krug.ObjectModel.OTreeServicing;
using Krug.ObjectModel.PresentationManaging;
using Krug.ObjectModel.Templating;
using Krug.ObjectModel.ProjectManaging;
using Krug.ObjectModel.Checking;
using Krug.ObjectModel.ProjectManaging.FileStorage;
using Krug.ObjectModel.Documenting;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.DataExchange;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.AlarmServiceInterfaces.Configurations;
using Krug.ObjectModel.Authorization;
using Krug.ObjectModel.Diagnostic;
using Krug.ObjectModel.DistributedControl;
using Krug.ObjectModel.InfBase;
using Krug.ObjectModel.Reports;
using Krug.ObjectModel.SchemeControl;
using Krug.ObjectModel.SchemeControl.SchemeConfigModel;
using Krug.ObjectModel.Server.Archiving;
using Krug.ObjectModel.Server.Publishing;

using Krug.Packages.BaseComponents.Misc;
using Krug.Packages.PipelinesAndPortsMarkers;
using Krug.Packages.BaseComponents.Scripts.Buttons;


namespace Krug2f3399fead8c4adc8386e0f9303b9ce1
{
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// The primitive the module is attached to, taken from module.Client at load; it is passed
        /// to AlarmServiceHelper.SendEvent and is the way to the owning tagged object that holds
        /// the report presentation.
        /// </summary>
        private VolumeRectangle Client;
        /// <summary>
        /// Kept from _KrugScriptLoad; its ArgumentEngine supplies every BoundValue below and its
        /// Client supplies the named event sources.
        /// </summary>
        private ScriptModule Module;
        /// <summary>
        /// Acts as a one-shot delay between an accepted reaction and the queue shift: the reaction
        /// enables it and OnTimedEvent disables it on its first tick. Its Interval and Elapsed
        /// handler are set in _StartUserCode, and a new System.Timers.Timer starts disabled.
        /// </summary>
        private System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// Holds the wrapper so the same delegate that was added to ReactionStart in
        /// _KrugScriptLoad can be removed again in _Stop.
        /// </summary>
        private EventProxy _OnReaction88b4fad1568e40a8af289fd31cc7a724_Proxy;
        private VolumeRectangle _primitive;
        /// <summary>
        /// Its ReactionStart event drives OnReaction88b4fad1568e40a8af289fd31cc7a724; it is looked
        /// up by name at load, and a source of another type makes the cast there throw
        /// InvalidCastException.
        /// </summary>
        private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction88b4fad1568e40a8af289fd31cc7a724;


        /// <summary>
        /// Elapsed handler of a System.Timers.Timer, so it runs on a thread-pool thread rather than
        /// the thread that raised the reaction.
        /// </summary>
        private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            // Disabling first makes each enable produce a single tick; without it the shift would
            // repeat every second and keep pushing zeros down the queue.
            timer.Enabled = false;


            // Value was set true by the reaction, so it stays true for roughly the one-second
            // delay before this clears it.
            Vux_telejka=true;
            Value=false;


            // The copy runs from the far end toward slot 1 so that each slot is read before it is
            // overwritten; starting with Number2=Number1 would copy Number1 into every slot.
            // Example: Number1..3 = 5, 4, 3 become Number1..4 = 0, 5, 4, 3, and the old Number13
            // is dropped.
            Number13=Number12;
            Number12=Number11;
            Number11=Number10;
            Number10=Number9;
            Number9=Number8;
            Number8=Number7;
            Number7=Number6;
            Number6=Number5;
            Number5=Number4;
            Number4=Number3;
            Number3=Number2;
            Number2=Number1;
            // With Number1 back at zero, the next reaction takes the rejecting branch unless
            // Number1 is written again in between.
            Number1=0f;
            
            
            // Times move in the same far-to-near order, but Time1 is not reset, so after a shift
            // Time1 and Time2 hold the same moment until the next accepted reaction overwrites
            // Time1.
            Time13=Time12;
            Time12=Time11;
            Time11=Time10;
            Time10=Time9;
            Time9=Time8;
            Time8=Time7;
            Time7=Time6;
            Time6=Time5;
            Time5=Time4;
            Time4=Time3;
            Time3=Time2;
            Time2=Time1;
            
        }
        
        #region BoundValues
        /// <summary>
        /// Each field stays null until _KrugScriptLoad assigns it from the argument engine; the
        /// properties test for null on every access, so a null field makes its property read a
        /// typed default and ignore writes.
        /// </summary>
        BoundValue _Time1=null;
        BoundValue _Number1=null;
        BoundValue _Time2=null;
        BoundValue _Number2=null;
        BoundValue _Time3=null;
        BoundValue _Number3=null;
        BoundValue _Time4=null;
        BoundValue _Number4=null;
        BoundValue _Time5=null;
        BoundValue _Number5=null;
        BoundValue _Time6=null;
        BoundValue _Number6=null;
        BoundValue _Time7=null;
        BoundValue _Number7=null;
        BoundValue _Time8=null;
        BoundValue _Number8=null;
        BoundValue _Time9=null;
        BoundValue _Number9=null;
        BoundValue _Time10=null;
        BoundValue _Number10=null;
        BoundValue _Time11=null;
        BoundValue _Number11=null;
        BoundValue _Time12=null;
        BoundValue _Number12=null;
        BoundValue _Time13=null;
        BoundValue _Number13=null;
        BoundValue _Value=null;
        BoundValue _Vux_telejka=null;
        BoundValue _Tag=null;
        BoundValue _Name=null;
        BoundValue _VklNadpisi=null;
        BoundValue _Value1=null;
        #endregion
        #region Properties

        //Property : Time1, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time1
        {
            // Every read goes to the bound value, so the result reflects whatever any other writer
            // last stored; with no binding it returns the DateTime of a freshly created
            // DateTime-typed AttributeValue instead of throwing.
            get
            {
                if (_Time1 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time1.GetValue().AsDateTime;
            }
            // Each write wraps the value in a new AttributeValue; when the binding is null the
            // write is dropped without any error or log entry.
            set
            {
                //WRITE
                if (_Time1 != null) _Time1.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number1, Type : Single, VariableType : Real, DBChannel Check
        public float Number1
        {
            // Number1 gates OnReaction: any nonzero value, negative ones included, lets the
            // reaction be accepted.
            get
            {
                if (_Number1 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number1.GetValue().AsSingle;
            }
            // OnTimedEvent writes 0f here after each shift.
            set
            {
                //WRITE
                if (_Number1 != null) _Number1.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time2, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time2
        {
            get
            {
                if (_Time2 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time2.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time2 != null) _Time2.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number2, Type : Single, VariableType : Real, DBChannel Check
        public float Number2
        {
            get
            {
                if (_Number2 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number2.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number2 != null) _Number2.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time3, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time3
        {
            get
            {
                if (_Time3 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time3.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time3 != null) _Time3.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number3, Type : Single, VariableType : Real, DBChannel Check
        public float Number3
        {
            get
            {
                if (_Number3 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number3.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number3 != null) _Number3.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time4, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time4
        {
            get
            {
                if (_Time4 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time4.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time4 != null) _Time4.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number4, Type : Single, VariableType : Real, DBChannel Check
        public float Number4
        {
            get
            {
                if (_Number4 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number4.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number4 != null) _Number4.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time5, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time5
        {
            get
            {
                if (_Time5 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time5.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time5 != null) _Time5.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number5, Type : Single, VariableType : Real, DBChannel Check
        public float Number5
        {
            get
            {
                if (_Number5 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number5.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number5 != null) _Number5.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time6, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time6
        {
            get
            {
                if (_Time6 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time6.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time6 != null) _Time6.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number6, Type : Single, VariableType : Real, DBChannel Check
        public float Number6
        {
            get
            {
                if (_Number6 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number6.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number6 != null) _Number6.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time7, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time7
        {
            get
            {
                if (_Time7 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time7.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time7 != null) _Time7.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number7, Type : Single, VariableType : Real, DBChannel Check
        public float Number7
        {
            get
            {
                if (_Number7 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number7.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number7 != null) _Number7.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time8, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time8
        {
            get
            {
                if (_Time8 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time8.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time8 != null) _Time8.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number8, Type : Single, VariableType : Real, DBChannel Check
        public float Number8
        {
            get
            {
                if (_Number8 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number8.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number8 != null) _Number8.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time9, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time9
        {
            get
            {
                if (_Time9 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time9.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time9 != null) _Time9.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number9, Type : Single, VariableType : Real, DBChannel Check
        public float Number9
        {
            get
            {
                if (_Number9 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number9.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number9 != null) _Number9.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time10, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time10
        {
            get
            {
                if (_Time10 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time10.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time10 != null) _Time10.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number10, Type : Single, VariableType : Real, DBChannel Check
        public float Number10
        {
            get
            {
                if (_Number10 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number10.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number10 != null) _Number10.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time11, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time11
        {
            get
            {
                if (_Time11 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time11.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time11 != null) _Time11.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number11, Type : Single, VariableType : Real, DBChannel Check
        public float Number11
        {
            get
            {
                if (_Number11 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number11.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number11 != null) _Number11.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time12, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time12
        {
            get
            {
                if (_Time12 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time12.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time12 != null) _Time12.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number12, Type : Single, VariableType : Real, DBChannel Check
        public float Number12
        {
            get
            {
                if (_Number12 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number12.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number12 != null) _Number12.SetValue(new AttributeValue(value));
            }
        }
        //Property : Time13, Type : DateTime, VariableType : Real, DBChannel Check
        public System.DateTime Time13
        {
            get
            {
                // Time13 is the earlier end of the span reported by OnReaction: deep is counted
                // from it to Time1.
                if (_Time13 == null) return (new AttributeValue(AttributeValue.TypeCode.DateTime)).AsDateTime;
                return _Time13.GetValue().AsDateTime;
            }
            set
            {
                //WRITE
                if (_Time13 != null) _Time13.SetValue(new AttributeValue(value));
            }
        }
        //Property : Number13, Type : Single, VariableType : Real, DBChannel Check
        public float Number13
        {
            get
            {
                // A positive Number13 is the condition for publishing the report; a value written
                // to Number1 reaches this slot after twelve timer shifts.
                if (_Number13 == null) return (new AttributeValue(AttributeValue.TypeCode.Single)).AsSingle;
                return _Number13.GetValue().AsSingle;
            }
            set
            {
                //WRITE
                if (_Number13 != null) _Number13.SetValue(new AttributeValue(value));
            }
        }
        //Property : Value, Type : Boolean, VariableType : Real, DBChannel Check
        public bool Value
        {
            get
            {
                // Written true by the reaction and false by the timer tick.
                if (_Value == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean;
                return _Value.GetValue().AsBoolean;
            }
            set
            {
                //WRITE
                if (_Value != null) _Value.SetValue(new AttributeValue(value));
            }
        }
        //Property : Vux_telejka, Type : Boolean, VariableType : Real, DBChannel Check
        public bool Vux_telejka
        {
            get
            {
                // This class only writes true to it, from OnTimedEvent.
                if (_Vux_telejka == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean;
                return _Vux_telejka.GetValue().AsBoolean;
            }
            set
            {
                //WRITE
                if (_Vux_telejka != null) _Vux_telejka.SetValue(new AttributeValue(value));
            }
        }
        //Property : Tag, Type : String, VariableType : Real, DBChannel Check
        public string Tag
        {
            get
            {
                // Passed as the last argument of AlarmServiceHelper.SendEvent.
                if (_Tag == null) return (new AttributeValue(AttributeValue.TypeCode.String)).AsString;
                return _Tag.GetValue().AsString;
            }
            set
            {
                //WRITE
                if (_Tag != null) _Tag.SetValue(new AttributeValue(value));
            }
        }
        //Property : Name, Type : String, VariableType : Real, DBChannel Check
        public string Name
        {
            get
            {
                // Passed as the second argument of AlarmServiceHelper.SendEvent.
                if (_Name == null) return (new AttributeValue(AttributeValue.TypeCode.String)).AsString;
                return _Name.GetValue().AsString;
            }
            set
            {
                //WRITE
                if (_Name != null) _Name.SetValue(new AttributeValue(value));
            }
        }
        //Property : VklNadpisi, Type : Boolean, VariableType : Real, DBChannel Check
        public bool VklNadpisi
        {
            get
            {
                // Set true by the rejecting branch of the reaction; this class does not set it
                // back to false.
                if (_VklNadpisi == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean;
                return _VklNadpisi.GetValue().AsBoolean;
            }
            set
            {
                //WRITE
                if (_VklNadpisi != null) _VklNadpisi.SetValue(new AttributeValue(value));
            }
        }
        //Property : Value1, Type : Boolean, VariableType : Real, DBChannel Check
        public bool Value1
        {
            get
            {
                if (_Value1 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean;
                return _Value1.GetValue().AsBoolean;
            }
            set
            {
                //WRITE
                if (_Value1 != null) _Value1.SetValue(new AttributeValue(value));
            }
        }

        #endregion

        /// <summary>
        /// Order matters: Module and Client are stored first because every bound-value and
        /// event-source lookup goes through them, then the reaction is subscribed, and
        /// _StartUserCode configures the timer last.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;

            // A direct cast, so a client of another type throws here and none of the bindings or
            // subscriptions below are made.
            Client=(VolumeRectangle)module.Client;
            
            // Each GUID selects one bound argument, and the cast assumes the engine is an
            // ArgumentEngineWithBoundValues; because the lines differ only in the GUID, swapping
            // two of them would silently cross the two properties.
            _Time1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("251065ec-0de4-429c-bed1-b3ab7a3f1845"));
            _Number1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d0a0fcf8-d0e2-4774-bacd-a64599bccccf"));
            _Time2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("412fe741-3523-46db-b11e-e8981bbf7882"));
            _Number2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8964d4cb-9227-4a30-805c-d125aa0e0421"));
            _Time3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e5cebb76-8929-4f45-bc52-3ea3bde9c823"));
            _Number3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("404a2605-60f2-498c-b53d-6e2311fd262a"));
            _Time4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("412ae8de-c73f-4ef3-976b-78b75f9c4e6f"));
            _Number4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("edfa46bc-2a7d-4a05-aa90-ddc575060a18"));
            _Time5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d17c3d62-ded4-45ae-a68a-fc2585d74f9c"));
            _Number5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3c89a835-b079-45af-86e4-19de6d570486"));
            _Time6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("08e2dc8d-ddd3-4b2b-84a7-74c8f418f0e6"));
            _Number6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6df1e714-b53e-400b-8535-c1b36551e229"));
            _Time7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ea719674-0024-4f56-aed4-d332166e35c8"));
            _Number7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("12fda741-b435-444a-bdc4-5d87d56653e6"));
            _Time8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c4977587-6800-40f3-b4e4-cb64441e5cff"));
            _Number8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3be61c7e-c03e-4b22-ad04-3440fff52416"));
            _Time9 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9779a4ad-f1a7-4bec-88a6-a24e7e60b13d"));
            _Number9 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9fc60457-3750-45b6-b610-af296141bb4e"));
            _Time10 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b3665b22-9552-4104-8ae9-6d0e280d6ea5"));
            _Number10 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a248236d-42c9-49c5-a3ba-8e65ef257daa"));
            _Time11 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("23949307-331a-42e6-9245-74ef42a2844f"));
            _Number11 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("80bc6e1c-2f59-4e43-962c-9ae3fdd1c4f6"));
            _Time12 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a2e88cc9-25f4-4cfd-af6c-4f8fa0e17774"));
            _Number12 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("070d01b7-3a62-44e0-bba0-daace5ca5e20"));
            _Time13 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f9114d85-2ee6-4e69-8a74-6260d68aa5ee"));
            _Number13 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("803b74c6-de38-488b-bd19-2497af37aa19"));
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b2ac75a6-0624-485f-b7f3-0a68fe4f4986"));
            _Vux_telejka = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7980a080-3766-4f22-8cd4-4ca5b341ca46"));
            _Tag = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("601e313d-cf97-45b1-859a-fb45fe638823"));
            _Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8f67e6ea-56bf-47a0-86b7-e38e7a45bd6d"));
            _VklNadpisi = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2a3ce5c9-a50d-4fde-9861-e4dda9126df4"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f8383429-7076-4e2f-b591-b6f3d3858d9e"));

            // Created once and stored so that _Stop can detach exactly this handler.
            _OnReaction88b4fad1568e40a8af289fd31cc7a724_Proxy = new EventProxy(new System.EventHandler(OnReaction88b4fad1568e40a8af289fd31cc7a724));

            // Looked up by the same name string the client registers; the lookup result is cast
            // directly to VolumeRectangle.
            _primitive = (VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
            Reaction88b4fad1568e40a8af289fd31cc7a724 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction88b4fad1568e40a8af289fd31cc7a724");

            // From this point reaction starts call the handler, even before _StartUserCode has
            // attached the timer's Elapsed handler.
            Reaction88b4fad1568e40a8af289fd31cc7a724.ReactionStart += _OnReaction88b4fad1568e40a8af289fd31cc7a724_Proxy.OnEvent;

            _StartUserCode();
        }

        /// <summary>
        /// Stops the timer through _StopUserCode before removing the reaction handler, then drops
        /// the references taken at load.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            Reaction88b4fad1568e40a8af289fd31cc7a724.ReactionStart -= _OnReaction88b4fad1568e40a8af289fd31cc7a724_Proxy.OnEvent;
            // Cleared after removal because the proxy was only needed to find the delegate to
            // detach.
            _OnReaction88b4fad1568e40a8af289fd31cc7a724_Proxy = null;

            _primitive = null;
            Reaction88b4fad1568e40a8af289fd31cc7a724 = null;
        }

        /// <summary>
        /// Runs on each ReactionStart. It accepts the event only when Number1 is nonzero, and any
        /// exception inside is logged rather than rethrown into the reaction.
        /// </summary>
        private void OnReaction88b4fad1568e40a8af289fd31cc7a724(object sender, System.EventArgs e)
        {
            try
            {
                if(Number1!=0)
                {
                // Local time from DateTime.Now; it is converted to UTC only for the report's
                // StartTime parameter.
                Time1=System.DateTime.Now;
                Value=true;
                
                // Name, Tag and the numeric code are passed as they stand. This call comes before
                // the report and the timer, so if it throws, the catch below skips both and no
                // shift follows this reaction.
                AlarmServiceHelper.SendEvent(Client,Name,string.Empty,9,Tag);
                
                if (Number13 > 0)
                {
                    // DateTime ticks are 100 ns, so multiplying the difference by 0.0000001 gives
                    // seconds, which Math.Round rounds to the nearest integer, halves to even.
                    // Example: Time13 10:00:00 and Time1 10:01:30.4 differ by 904,000,000 ticks,
                    // giving 90.4 and deep = 90; a 90.5 s span also gives 90.
                    int deep = (int)Math.Round((Time1.Ticks - Time13.Ticks) * 0.0000001);

                    // Two casts reach the owner: Client.OwnerObject as IProjectItemBoundObject,
                    // then its Owner as ITaggedObject; if either fails, the exception is logged
                    // below and the timer is not enabled.
                    var owner = (ITaggedObject)((Krug.ObjectModel.ProjectManaging.IProjectItemBoundObject)
                                      (Client.OwnerObject)).Owner;
                    // The presentation is fetched by its key from the owner's Presentations and
                    // cast to IReportPresentation.
                    var oReport = (IReportPresentation)owner.Presentations["Отчет"];
                    // A data snapshot is queried with Deep (span in seconds) and StartTime (Time1
                    // in UTC) as parameters, and the result is published to the report's folder.
                    oReport.FolderPublish(oReport.QueryDataSnapshot(
                        new Krug.Reporting.Core.Model.ReportParameter("Deep", typeof(int), deep),
                        new Krug.Reporting.Core.Model.ReportParameter("StartTime", typeof (DateTime),
                            Time1.ToUniversalTime())));
                }
                
                
                
                // Enabled only after the alarm event and the optional report succeed, so
                // OnTimedEvent runs about 1000 ms later and shifts the queue for this reaction.
                timer.Enabled = true;
                }
                else
                {
                // The rejecting path neither stamps a time nor starts the timer, so the queue is
                // left untouched.
                VklNadpisi=true;
                // MessageBox.Show is modal and blocks the calling thread until the box is closed,
                // so this handler does not return before then.
                System.Windows.Forms.MessageBox.Show("Попытка толкания вагонетки без номера");
                }
            }
            catch (System.Exception exc)
            {
                // The exception is recorded as a warning and swallowed, so the reaction that
                // raised the event carries on.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
            }
        }
        
        /// <summary>
        /// Called last from _KrugScriptLoad; it only configures the timer and leaves it disabled
        /// until an accepted reaction enables it.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                #region Task_based scripting - Start

                #endregion
                
                // Interval in milliseconds: 1000 gives the one-second delay between an accepted
                // reaction and the shift.
                timer.Interval = 1000;
                // Attached here and removed in _StopUserCode, so each load and stop pair adds and
                // removes one handler.
                timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            }
            catch (System.Exception e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }

        /// <summary>
        /// Called first from _Stop, before the reaction handler is detached.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {

                #region Task_based scripting - Stop

                #endregion
                
                // Disabling before detaching stops further ticks from being scheduled while the
                // handler is still attached.
                timer.Enabled = false;
                timer.Elapsed -= OnTimedEvent;
            }
            catch (System.Exception e)
            {
                // As in _StartUserCode, the failure is logged as a warning; _Stop then goes on to
                // detach the reaction handler.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }






    }
}
