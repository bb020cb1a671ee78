/*
 * Keeps a rich-text primitive's text and visibility in step with two bound script arguments, a
 * float and a boolean. _KrugScriptLoad takes the host module, fetches both bound values by id,
 * finds two named transformations on the client and hooks each one's OnTransformation event
 * through an EventProxy. When an event fires, the matching handler passes the current client value
 * and a bound value to a transformation algorithm, then writes the result back to Client. _Stop
 * detaches both handlers and clears the references, so it needs a completed load first.
 */
using System;

namespace Krug6fb160ad729742b895fbd83c05a54c78
{
    /// <summary>
    /// MarshalByRefObject lets code in another application domain call this instance by reference
    /// rather than through a serialized copy.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        private Krug.GraphicEngine.Primitives.RtfText Client;

        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private Krug.GraphicEngine.Primitives.RtfText _primitive;
        private Krug.GraphicEngine.Transformation Transformation_Text;
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Stays null until _KrugScriptLoad runs; the text handler passes this field itself, not
        /// the Number8 property, to the algorithm.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Number8;
        private Krug.Tools.Binding.BoundValue _Value;
        /// <summary>
        /// While unbound, the getter returns AsSingle of a new Single-typed AttributeValue and the
        /// setter drops the value without error; once bound, both go through AttributeValue
        /// wrappers.
        /// </summary>
        public float Number8
        {
            get
            {
                if (_Number8 == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
                else
                    return _Number8.GetValue().AsSingle;
            }
            set
            {
                if(_Number8 != null)
                    _Number8.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }
        public bool Value
        {
            get
            {
                if (_Value == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
            set
            {
                if(_Value != null)
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        /// <summary>
        /// Must run before anything else. The casts throw InvalidCastException if the client is not
        /// an RtfText or the argument engine lacks bound values. A named event source that comes
        /// back null makes the subscription below throw.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            
Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
            _Number8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));

            // The proxies are kept in fields so that _Stop can build matching delegates over the
            // same instances when it unsubscribes.
            _OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationText);
            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
            _primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
            Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

            Transformation_Text.OnTransformation += new System.EventHandler(_OnOnTransformationText_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            
            _StartUserCode();
        }

        /// <summary>
        /// Dereferences the transformation fields and proxies without checks, so a call before
        /// load, or a second call after they are cleared, throws NullReferenceException.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            // A new delegate over the same proxy method removes the earlier one, because delegate
            // equality compares target and method.
            Transformation_Text.OnTransformation -= new System.EventHandler(_OnOnTransformationText_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _OnOnTransformationText_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Text = null;
            Transformation_Visibility = null;
        }

        /// <summary>
        /// Any exception is logged as a warning with event id 0. Client.Text then keeps its old
        /// value, because the assignment comes after the algorithm call.
        /// </summary>
        private void OnOnTransformationText(object sender, System.EventArgs e)
        {
            try
            {
                #region event body
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection Additional_In_Out_Parameters = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

                string text = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text,_Number8,Additional_In_Out_Parameters,Client,new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
                Client.Text = text.ToString();
                #endregion
            }
            catch (Exception ex)
            {
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        private void OnOnTransformationVisibility(object sender, System.EventArgs e)
        {
            try
            {
                #region event body
                // Rebuilt on each event with two pairs, each an object-typed value mapped to an
                // Int32: 0 maps to 0 and 1 maps to 1. The collection therefore always holds
                // exactly two entries.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection Additional_In_Out_Parameters = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    Krug.Tools.AttributeValue Attribute1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                    Attribute1.AsObject = (int)0;
                    Krug.Tools.AttributeValue Attribute2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                    Attribute2.AsInt32 = 0;
                    Additional_In_Out_Parameters.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Attribute1, Attribute2));
                    Krug.Tools.AttributeValue Attribute3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                    Attribute3.AsObject = (int)1;
                    Krug.Tools.AttributeValue Attribute4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                    Attribute4.AsInt32 = 1;
                    Additional_In_Out_Parameters.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(Attribute3, Attribute4));

                // The raw _Value field is passed, so an unbound argument reaches the algorithm as
                // null rather than as the Value property's default.
                Krug.GraphicEngine.VisibilityX visibility = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,Additional_In_Out_Parameters,Client,new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
                Client.Visibility = visibility;
                #endregion

            }
            catch (Exception ex)
            {
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        #region additional code
        /// <summary>
        /// Called last in _KrugScriptLoad, after both handlers are attached; an exception in its
        /// try block is logged instead of aborting the load.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }

        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        #endregion

    }
}
