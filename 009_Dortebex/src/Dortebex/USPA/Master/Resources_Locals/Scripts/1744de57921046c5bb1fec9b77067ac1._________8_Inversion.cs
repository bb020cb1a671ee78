/*
 * Keeps a VolumeRectangle's IsInversion in step with a bound light-pen-mode argument, and lets a
 * reaction flip that argument. Loading resolves the binding by a fixed Guid, wraps both handlers
 * in EventProxy objects, looks up the primitive, transformation and reaction by name, and
 * subscribes to OnTransformation and ReactionStart. A transformation recomputes IsInversion
 * through AlgorithmBasicTransformBool, and a reaction start negates IsLightPenMode through the
 * binding. Stopping detaches both handlers before clearing the references.
 */
using System;

namespace Krug9fe63e4e6cb44be58aed9080b0376d0f
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript
    {
        private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationIsInversion_Proxy;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction49dfc072ce5d4e448e76fa90869bcc79_Proxy;
        private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
        private Krug.GraphicEngine.Transformation Transformation_IsInversion;
        private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction49dfc072ce5d4e448e76fa90869bcc79;
        private Krug.Tools.Binding.BoundValue _IsLightPenMode;

        public bool IsLightPenMode
        {
            get
            {
                // With no binding, reads give whatever a freshly made Boolean AttributeValue holds
                // and the setter drops writes, so callers never dereference a null binding.
                if(_IsLightPenMode == null)
                    return new global::Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.AsBoolean).AsBoolean;

                return _IsLightPenMode.GetValue().AsBoolean;
            }
            set
            {
                if(_IsLightPenMode != null)
                    _IsLightPenMode.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }

        public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;
            // The cast needs an ArgumentEngineWithBoundValues; any other engine type throws here,
            // so neither event gets subscribed.
            _IsLightPenMode = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("3b4beefb-3919-4d06-952b-aab60b8c4b27"));
            _OnOnTransformationIsInversion_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationIsInversion);
            _OnReaction49dfc072ce5d4e448e76fa90869bcc79_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReaction49dfc072ce5d4e448e76fa90869bcc79);
            _primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_IsInversion = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_IsInversion");
            Reaction49dfc072ce5d4e448e76fa90869bcc79 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction49dfc072ce5d4e448e76fa90869bcc79");
            // Subscribes the proxy's OnEvent, not the handler itself, so _Stop can match the same
            // delegate again.
            Transformation_IsInversion.OnTransformation += new System.EventHandler(_OnOnTransformationIsInversion_Proxy.OnEvent);
            Reaction49dfc072ce5d4e448e76fa90869bcc79.ReactionStart += new System.EventHandler(_OnReaction49dfc072ce5d4e448e76fa90869bcc79_Proxy.OnEvent);

            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();

            // Removal works because a new EventHandler over the same proxy instance and method
            // compares equal to the one added at load. It must run before the proxy fields are
            // nulled below, or dereferencing them would throw.
            Transformation_IsInversion.OnTransformation -= new System.EventHandler(_OnOnTransformationIsInversion_Proxy.OnEvent);
            Reaction49dfc072ce5d4e448e76fa90869bcc79.ReactionStart -= new System.EventHandler(_OnReaction49dfc072ce5d4e448e76fa90869bcc79_Proxy.OnEvent);
            _OnOnTransformationIsInversion_Proxy = null;
            _OnReaction49dfc072ce5d4e448e76fa90869bcc79_Proxy = null;
            _primitive = null;
            Transformation_IsInversion = null;
            Reaction49dfc072ce5d4e448e76fa90869bcc79 = null;
        }

		private void OnOnTransformationIsInversion(object sender, EventArgs e)
		{
            try
            {

                    // Builds the in/out table passed to the transform: two pairs, Int32 0 mapped
                    // to 0 and Int32 1 mapped to 1. Each input is stored as an Object-typed value
                    // and each output as an Int32-typed value.
                    global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection _tmpV0 = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    global::Krug.Tools.AttributeValue _tmpV1 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsObject);
                    _tmpV1.AsObject = (System.Int32)0;
                    global::Krug.Tools.AttributeValue _tmpV2 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsInt32);
                    _tmpV2.AsInt32 = 0;
                    _tmpV0.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(_tmpV1, _tmpV2));
                    global::Krug.Tools.AttributeValue _tmpV3 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsObject);
                    _tmpV3.AsObject = (System.Int32)1;
                    global::Krug.Tools.AttributeValue _tmpV4 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsInt32);
                    _tmpV4.AsInt32 = 1;
                    _tmpV0.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(_tmpV3, _tmpV4));
// The current IsInversion, the light-pen binding, the table, the client and a fixed Guid go in.
// The Boolean that comes back is written straight to the client.
System.Boolean IsInversion = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBool.FunctionExpression(Client.IsInversion, _IsLightPenMode, _tmpV0, Client, new System.Guid("98319a6e-c923-4e2e-8ce8-4c8c0dcd0ebe"));

                Client.IsInversion = IsInversion;

            }
            catch (Exception _Exception)
            {
                // When the transform throws, the failure is traced as a warning and IsInversion
                // keeps its previous value, because the assignment above is skipped.
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, _Exception);
            }
        }

		private void OnReaction49dfc072ce5d4e448e76fa90869bcc79(object sender, EventArgs e)
		{
            try
            {

                    global::Krug.Tools.AttributeValue _tmpV5 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsBoolean);
                    // Goes through the IsLightPenMode property, so a bound true becomes false and
                    // vice versa. With no binding the read yields the default and the write is
                    // dropped.
                    _tmpV5.AsBoolean = !IsLightPenMode;
                    IsLightPenMode = _tmpV5.AsBoolean;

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
