namespace Talnonor
{
    public sealed class _RalvatixScriptLoader: System.MarshalByRefObject, Ralvatix.Tools.Scripting.IStandartScript
    {
        Ralvatix.GraphicEngine.Primitives.RtfText Client;

        Ralvatix.Tools.Scripting.ScriptModule Module;

        Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;

        Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;

        Ralvatix.GraphicEngine.Primitives.RtfText _primitive;

        Ralvatix.GraphicEngine.Transformation Transformation_Text;

        Ralvatix.GraphicEngine.Transformation Transformation_Visibility;

        private Ralvatix.Tools.Binding.BoundValue _Number2;

        public float Number2
        {
            get
            {
                if((object) _Number2 == null)
                    return new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Single).AsSingle;
                else
                    return _Number2.GetValue().AsSingle;
            }

            set
            {
                if((object) _Number2 != null)
                    _Number2.SetValue(new Ralvatix.Tools.AttributeValue(value));
            }
        }

        private Ralvatix.Tools.Binding.BoundValue _Value;

        public bool Value
        {
            get
            {
                if((object) _Value == null)
                    return new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }

            set
            {
                if((object) _Value != null)
                    _Value.SetValue(new Ralvatix.Tools.AttributeValue(value));
            }
        }


        public void _RalvatixScriptLoad(Ralvatix.Tools.Scripting.ScriptModule module)
        {
            Module = module;

            Client = (Ralvatix.GraphicEngine.Primitives.RtfText)module.Client;



            _Number2 = ((Ralvatix.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));


            _Value = ((Ralvatix.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));


            _OnOnTransformationText_Proxy = new Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationText);


            _OnOnTransformationVisibility_Proxy = new Ralvatix.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationVisibility);

            _primitive = (Ralvatix.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");

            Transformation_Text = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");

            Transformation_Visibility = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");



            Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;

            Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;

            _StartUserCode();
        }


        public void _Stop()
        {
            _StopUserCode();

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
                Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection inoutCollection0 = new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();
                System.String output0 = Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret((System.String) Client.Text, (Ralvatix.Tools.Binding.BoundValue) _Number2, inoutCollection0, (Ralvatix.Tools.Scripting.IScriptModuleClient) Client, new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
                Client.Text = output0.ToString();
            }
            catch(System.Exception _e)
            {
                Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }

        private void OnOnTransformationVisibility(object sender, System.EventArgs e)
        {
            try
            {
                Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection inoutCollection1 = new Ralvatix.GraphicEngine.Algorithms.InOutValuePairCollection();
                Ralvatix.Tools.AttributeValue attribute0_0 = new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object); attribute0_0.AsObject = 0;
                Ralvatix.Tools.AttributeValue attribute0_1 = new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32); attribute0_1.AsInt32 = 0;
                inoutCollection1.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(attribute0_0, attribute0_1));
                Ralvatix.Tools.AttributeValue attribute1_0 = new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Object); attribute1_0.AsObject = 1;
                Ralvatix.Tools.AttributeValue attribute1_1 = new Ralvatix.Tools.AttributeValue(Ralvatix.Tools.AttributeValue.TypeCode.Int32); attribute1_1.AsInt32 = 1;
                inoutCollection1.Add(new Ralvatix.GraphicEngine.Algorithms.InOutValuePair(attribute1_0, attribute1_1));
                Ralvatix.GraphicEngine.VisibilityX output1 = Ralvatix.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Ralvatix.GraphicEngine.Primitive) Client).Visibility, (Ralvatix.Tools.Binding.BoundValue) _Value, inoutCollection1, (Ralvatix.Tools.Scripting.IScriptModuleClient) Client, new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
                ((Ralvatix.GraphicEngine.Primitive) Client).Visibility = ((Ralvatix.GraphicEngine.VisibilityX) output1);
            }
            catch(System.Exception _e)
            {
                Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }


        private void _StartUserCode()
        {
            try
            {
            }
            catch(System.Exception e)
            {
                Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }



        private void _StopUserCode()
        {
            try
            {
            }
            catch(System.Exception e)
            {
                Ralvatix.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
