/*
 * Recomputes a Polyline's line colour from a bound LineColor argument each time a transformation
 * fires. Loading resolves the binding by a fixed Guid, wraps the handler in an EventProxy, looks
 * up the primitive and the transformation by name, and subscribes to OnTransformation. Stopping
 * unsubscribes, then clears the references. The handler passes the current colour, the binding and
 * an empty value table to AlgorithmBasicTransformColor and stores the returned colour on the
 * client.
 */
using System;

namespace Krug4cad36efb8e44b95b6988bb0477ff2d9
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript
    {
        private Krug.GraphicEngine.Primitives.Polyline Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
        private Krug.GraphicEngine.Primitives.Polyline _primitive;
        private Krug.GraphicEngine.Transformation Transformation_LineColor;
        private Krug.Tools.Binding.BoundValue _LineColor;

        public object LineColor
        {
            get
            {
                // Without a binding, reads return the Object held by a freshly made Object-typed
                // AttributeValue, and writes are ignored.
                if(_LineColor == null)
                    return new global::Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.AsObject).AsObject;

                return _LineColor.GetValue().AsObject;
            }
            set
            {
                if(_LineColor != null)
                    _LineColor.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (Krug.GraphicEngine.Primitives.Polyline)module.Client;
            // Throws if the argument engine is not an ArgumentEngineWithBoundValues, which leaves
            // the transformation unsubscribed.
            _LineColor = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("68f08620-2730-41a6-9b11-c124067b426e"));
            _OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
            _primitive = (Krug.GraphicEngine.Primitives.Polyline)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
            Transformation_LineColor.OnTransformation += new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);

            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();

            // Removal matches because the new delegate wraps the same proxy instance and method.
            // It has to come before the proxy field is cleared.
            Transformation_LineColor.OnTransformation -= new System.EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
            _OnOnTransformationLineColor_Proxy = null;
            _primitive = null;
            Transformation_LineColor = null;
        }

		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
            try
            {

                    // The table is left empty, so no in/out pairs are supplied to the discrete
                    // colour transform.
                    global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection _tmpV0 = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
// LineColor is read and written through the Figure cast. If the transform throws, the catch below
// traces a warning and the colour stays as it was.
System.Drawing.Color lineColor = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(((global::Krug.GraphicEngine.Figure)Client).LineColor, _LineColor, _tmpV0, Client, new System.Guid("c01edcbe-d265-46eb-9f07-7f477060d27d"));

                ((global::Krug.GraphicEngine.Figure)Client).LineColor = lineColor;

            }
            catch (Exception _Exception)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, _Exception);
            }
        }

        void _StartUserCode()
        {
		  try
		  {

		  }
		  catch (Exception e)
		  {
		    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		  }
        }

        void _StopUserCode()
        {
		  try
		  {

		  }
		  catch (Exception e)
		  {
		    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		  }
		}
    }
}
