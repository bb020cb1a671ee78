/*
 * Rewrites an RtfText primitive's text and visibility each time one of its two named
 * Transformation objects raises OnTransformation. _KrugScriptLoad resolves the client, two bound
 * arguments keyed by fixed GUIDs and the two event sources, then attaches one EventProxy per
 * event. _Stop detaches those proxies and clears the references. Each handler passes the current
 * property value and one bound argument to an engine algorithm and writes the result back. _Stop
 * relies on fields that only _KrugScriptLoad sets, so it must follow a load.
 */
namespace Talnonor
{
    public sealed class _KrugScriptLoader: System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        Krug.GraphicEngine.Primitives.RtfText Client;

        Krug.Tools.Scripting.ScriptModule Module;

        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;

        Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;

        Krug.GraphicEngine.Primitives.RtfText _primitive;

        Krug.GraphicEngine.Transformation Transformation_Text;

        Krug.GraphicEngine.Transformation Transformation_Visibility;

        /// <summary>
        /// Null until _KrugScriptLoad assigns it; the property below treats null as unbound.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Number2;

        public float Number2
        {
            get
            {
                // The object cast makes this a pure reference check that skips any == overload on
                // BoundValue. When unbound, reads return a fresh Single AttributeValue instead of
                // throwing, and writes are silently dropped.
                if((object) _Number2 == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                else
                    return _Number2.GetValue().AsSingle;
            }

            set
            {
                if((object) _Number2 != null)
                    _Number2.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        private Krug.Tools.Binding.BoundValue _Value;

        public bool Value
        {
            get
            {
                if((object) _Value == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }

            set
            {
                if((object) _Value != null)
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }


        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;

            // This is a direct cast, so a client of any other type throws InvalidCastException
            // before any event is hooked.
            Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;



            // The argument engine must be an ArgumentEngineWithBoundValues or this cast throws;
            // the GUID is the key for this argument.
            _Number2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));


            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));


            // The proxies are kept in fields so that _Stop can detach the same OnEvent delegates
            // that are attached here.
            _OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationText);


            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationVisibility);

            _primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");

            Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");

            Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");



            Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;

            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;

            _StartUserCode();
        }


        /// <summary>
        /// This reverses _KrugScriptLoad. Called before a load, or a second time, it dereferences
        /// null fields and throws NullReferenceException.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            // Detaching must come before the proxies are nulled below, because removal needs each
            // proxy's OnEvent to match the delegate that was added.
            Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;

            Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;


            _OnOnTransformationText_Proxy = null;

            _OnOnTransformationVisibility_Proxy = null;

            _primitive = null;

            Transformation_Text = null;

            Transformation_Visibility = null;

        }

        private void OnOnTransformationText(object sender, System.EventArgs e)
        {
            try
            {
                // The collection stays empty, so the text algorithm gets no in/out pairs, only the
                // text and the float argument.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection inoutCollection0 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                // The BoundValue itself is passed rather than the Number2 property, so an unbound
                // argument arrives as null instead of as a default.
                System.String output0 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Number2, inoutCollection0, (Krug.Tools.Scripting.IScriptModuleClient) Client, new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
                // The text changes only if the call returns. If the call throws, or returns null
                // so that ToString throws, the old text stays.
                Client.Text = output0.ToString();
            }
            catch(System.Exception _e)
            {
                // The exception is logged as a warning and swallowed, so it never propagates back
                // into the event raiser.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }

        private void OnOnTransformationVisibility(object sender, System.EventArgs e)
        {
            try
            {
                // Two pairs are added in order: Object 0 with Int32 0, then Object 1 with Int32 1.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection inoutCollection1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                Krug.Tools.AttributeValue attribute0_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object); attribute0_0.AsObject = 0;
                Krug.Tools.AttributeValue attribute0_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32); attribute0_1.AsInt32 = 0;
                inoutCollection1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(attribute0_0, attribute0_1));
                Krug.Tools.AttributeValue attribute1_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object); attribute1_0.AsObject = 1;
                Krug.Tools.AttributeValue attribute1_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32); attribute1_1.AsInt32 = 1;
                inoutCollection1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(attribute1_0, attribute1_1));
                // The current visibility and the boolean argument go in with the pairs; Visibility
                // is overwritten only if the call returns normally.
                Krug.GraphicEngine.VisibilityX output1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Krug.GraphicEngine.Primitive) Client).Visibility, _Value, inoutCollection1, (Krug.Tools.Scripting.IScriptModuleClient) Client, new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
                ((Krug.GraphicEngine.Primitive) Client).Visibility = output1;
            }
            catch(System.Exception _e)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }


        /// <summary>
        /// Empty hook, run last in the load while the handlers are already attached; anything it
        /// throws is logged rather than aborting the load.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch(System.Exception e)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }



        private void _StopUserCode()
        {
            try
            {
            }
            catch(System.Exception e)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
