/*
 * Ties a polygon's visibility to a bound boolean argument called ShowFill. Loading stores the
 * module and casts its client to a Polygon. It then looks up the ShowFill bound value by GUID and
 * subscribes a proxy to the OnTransformation event of the source named Transformation_Visibility.
 * Each time that event fires, the handler maps the bound value through a false-to-0, true-to-1
 * table and writes the resulting visibility back to the client. _Stop needs load to have run
 * first, because it unsubscribes through the proxy and the event source that load set.
 */
using System;

namespace Krug9a0f7f131ac64a72be80b1c7a272249f
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript
    {
        private Krug.GraphicEngine.Primitives.Polygon Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private Krug.GraphicEngine.Primitives.Polygon _primitive;
        private Krug.GraphicEngine.Transformation Transformation_Visibility;
        private Krug.Tools.Binding.BoundValue _ShowFill;

        /// <summary>
        /// Reads and writes go through the bound value. When no binding was found, reads return the
        /// AsBoolean of a fresh boolean-typed AttributeValue, and writes are dropped without error.
        /// </summary>
        public bool ShowFill
        {
            get
            {
                if(_ShowFill == null)
                    return new global::Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.AsBoolean).AsBoolean;

                return _ShowFill.GetValue().AsBoolean;
            }
            set
            {
                if(_ShowFill != null)
                    _ShowFill.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;
            // The argument engine is cast to ArgumentEngineWithBoundValues. An engine of any other
            // type throws InvalidCastException here, which ends the load before any event is
            // subscribed.
            _ShowFill = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("15dc9a67-7833-42eb-8b48-dc765c9675ad"));
            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
            _primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
            // The proxy is kept in a field because _Stop removes a new EventHandler built over the
            // same proxy's OnEvent. Delegates with an equal target and method compare equal, so
            // that removal matches this subscription.
            Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);

            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();

            // Unsubscribing must come before the fields are nulled, since removing the handler
            // dereferences the proxy.
            Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Visibility = null;
        }

		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
            try
            {

                    // The table is rebuilt on every event. Input false pairs with output 0 and
                    // input true with output 1, so a ShowFill of true corresponds to 1 in this
                    // table.
                    global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection _tmpV0 = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    global::Krug.Tools.AttributeValue _tmpV1 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsObject);
                    _tmpV1.AsObject = (System.Boolean)false;
                    global::Krug.Tools.AttributeValue _tmpV2 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsInt32);
                    _tmpV2.AsInt32 = 0;
                    _tmpV0.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(_tmpV1, _tmpV2));
                    global::Krug.Tools.AttributeValue _tmpV3 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsObject);
                    _tmpV3.AsObject = (System.Boolean)true;
                    global::Krug.Tools.AttributeValue _tmpV4 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsInt32);
                    _tmpV4.AsInt32 = 1;
                    _tmpV0.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(_tmpV3, _tmpV4));
Krug.GraphicEngine.VisibilityX Visibility = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((global::Krug.GraphicEngine.Primitive)Client).Visibility, _ShowFill, _tmpV0, Client, new System.Guid("83ead0cf-0d1e-412e-b9a1-cd77688df1fb"));

                ((global::Krug.GraphicEngine.Primitive)Client).Visibility = Visibility;

            }
            catch (Exception _Exception)
            {
                // A failure in the mapping or the assignment is logged as a warning with event id
                // 0 instead of propagating to the event source. An exception from
                // FunctionExpression leaves the visibility as it was.
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, _Exception);
            }
        }

        /// <summary>
        /// Contains no statements. An exception from code placed here is logged as a warning, and
        /// the load still completes.
        /// </summary>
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

        /// <summary>
        /// Runs at the start of _Stop, before the event subscription is removed.
        /// </summary>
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
