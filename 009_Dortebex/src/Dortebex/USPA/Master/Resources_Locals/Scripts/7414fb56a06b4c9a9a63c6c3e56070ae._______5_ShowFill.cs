/*
 * Lets a reaction toggle a bound ShowFill argument for a VolumeRectangle. Loading resolves the
 * binding by a fixed Guid, wraps the handler in an EventProxy, looks up the primitive and the
 * reaction by name, and subscribes to ReactionStart. Stopping runs the stop hook, unsubscribes and
 * clears the references, in that order. Each ReactionStart reads ShowFill, negates it and writes
 * it back through the binding.
 */
using System;

namespace Krug3139f5fd3f104a59b0a9893703573433
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript
    {
        private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactionaeaa81a3da8641c0851e687493e16dbd_Proxy;
        private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
        private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactionaeaa81a3da8641c0851e687493e16dbd;
        private Krug.Tools.Binding.BoundValue _ShowFill;

        public bool ShowFill
        {
            get
            {
                // With no binding, reads return the value a new Boolean AttributeValue carries and
                // the setter below drops writes, so toggling then has no lasting effect.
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
            Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;
            // The cast needs an ArgumentEngineWithBoundValues; any other engine type throws and no
            // subscription is made.
            _ShowFill = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("d140ac98-40e2-4853-9f61-25519e10e750"));
            _OnReactionaeaa81a3da8641c0851e687493e16dbd_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReactionaeaa81a3da8641c0851e687493e16dbd);
            _primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
            Reactionaeaa81a3da8641c0851e687493e16dbd = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactionaeaa81a3da8641c0851e687493e16dbd");
            Reactionaeaa81a3da8641c0851e687493e16dbd.ReactionStart += new System.EventHandler(_OnReactionaeaa81a3da8641c0851e687493e16dbd_Proxy.OnEvent);

            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();

            // A fresh EventHandler over the same proxy compares equal to the one added at load,
            // which is what lets this removal succeed. The proxy must still be set here, so the
            // null assignment follows.
            Reactionaeaa81a3da8641c0851e687493e16dbd.ReactionStart -= new System.EventHandler(_OnReactionaeaa81a3da8641c0851e687493e16dbd_Proxy.OnEvent);
            _OnReactionaeaa81a3da8641c0851e687493e16dbd_Proxy = null;
            _primitive = null;
            Reactionaeaa81a3da8641c0851e687493e16dbd = null;
        }

		private void OnReactionaeaa81a3da8641c0851e687493e16dbd(object sender, EventArgs e)
		{
            try
            {

                    global::Krug.Tools.AttributeValue _tmpV0 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.AsBoolean);
                    // For example, a bound true becomes false, and the next ReactionStart sets it
                    // back to true. Exceptions from the binding are traced as warnings below.
                    _tmpV0.AsBoolean = !ShowFill;
                    ShowFill = _tmpV0.AsBoolean;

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
