/*
 * Hands a stored presentation locator to AlgorithmCrossing whenever a reaction on a group starts.
 * Loading casts the module client to a Group, finds the Reaction named
 * Reaction833f7dc805104b6d883d27aa637f5fb7 among its event sources, and subscribes a proxy to its
 * ReactionStart event. On each start, the handler decodes a Base64 string into a
 * PresentationLocator and calls AlgorithmCrossing.FunctionExpression with the client and ByLocator
 * behavior. _Stop reverses the subscription and clears the fields, so it needs load to have run
 * first.
 */
using System;

namespace Krug362f79aeda954ba3943f9cd30d9a0adb
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript
    {
        private Krug.GraphicEngine.Group Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction833f7dc805104b6d883d27aa637f5fb7_Proxy;
        private Krug.GraphicEngine.Group _primitive;
        private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction833f7dc805104b6d883d27aa637f5fb7;

        public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = (Krug.GraphicEngine.Group)module.Client;
            _OnReaction833f7dc805104b6d883d27aa637f5fb7_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReaction833f7dc805104b6d883d27aa637f5fb7);
            _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
            // A source of another type throws InvalidCastException here, and the start hook then
            // never runs.
            Reaction833f7dc805104b6d883d27aa637f5fb7 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction833f7dc805104b6d883d27aa637f5fb7");
            Reaction833f7dc805104b6d883d27aa637f5fb7.ReactionStart += new System.EventHandler(_OnReaction833f7dc805104b6d883d27aa637f5fb7_Proxy.OnEvent);

            _StartUserCode();
        }
        public void _Stop()
        {
            _StopUserCode();

            // A new EventHandler over the same proxy method equals the one added in load, so this
            // line removes that subscription. The proxy is nulled only afterwards.
            Reaction833f7dc805104b6d883d27aa637f5fb7.ReactionStart -= new System.EventHandler(_OnReaction833f7dc805104b6d883d27aa637f5fb7_Proxy.OnEvent);
            _OnReaction833f7dc805104b6d883d27aa637f5fb7_Proxy = null;
            _primitive = null;
            Reaction833f7dc805104b6d883d27aa637f5fb7 = null;
        }
		private void OnReaction833f7dc805104b6d883d27aa637f5fb7(object sender, EventArgs e)
		{
            try
            {

                    // The locator is decoded from the string on every ReactionStart rather than
                    // once at load. A string that fails to decode therefore fails at each start
                    // and is logged by the catch below.
                    Krug.ObjectModel.Binding.PresentationLocator _tmpLocator0 = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNDc0LjAsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABe0JHQuNCx0LvQuNC+0YLQtdC60LAxLtCg0LXQs9GD0LvRj9GC0L7RgCAi0JzQldCi0JDQmtCe0J0tNTMyIlvQndCw0YHRgtGA0L7QudC60LAg0LPRgNCw0L3QuNGGXQYEAAAAH9Cd0LDRgdGC0YDQvtC50LrQsCDQs9GA0LDQvdC40YYJBQAAAAUFAAAALktydWcuT2JqZWN0TW9kZWwuQmluZGluZy5PYmplY3RUcmVlTm9kZUxvY2F0b3IGAAAACFBhdGhUeXBlCEhpbnRQYXRoDVByb2plY3RJdGVtSWQGVHJlZUlkClRyZWVOb2RlSWQMUmVsYXRpdmVQYXRoAAEDAwMBCAtTeXN0ZW0uR3VpZAtTeXN0ZW0uR3VpZAtTeXN0ZW0uR3VpZAIAAAABAAAABgYAAAA90JHQuNCx0LvQuNC+0YLQtdC60LAxLtCg0LXQs9GD0LvRj9GC0L7RgCAi0JzQldCi0JDQmtCe0J0tNTMyIgT5////C1N5c3RlbS5HdWlkCwAAAAJfYQJfYgJfYwJfZAJfZQJfZgJfZwJfaAJfaQJfagJfawAAAAAAAAAAAAAACAcHAgICAgICAgIAAAAAAAAAAAAAAAAAAAAAAfj////5////AAAAAAAAAAAAAAAAAAAAAAH3////+f///wAAAAAAAAAAAAAAAAAAAAAGCgAAAAALAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
// Passes the client, ByLocator behavior, three Guid values, the decoded locator, a Point at 200,
// 200 and a Size of 800 by 600. Any exception from this call reaches the catch below.
Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.ByLocator, new Guid("00000000-0000-0000-0000-000000000000"), new Guid("00000000-0000-0000-0000-000000000000"), new Guid("00000000-0000-0000-0000-000000000000"), _tmpLocator0, new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));

            }
            catch (Exception _Exception)
            {
                // Logged as a warning with event id 0, so a failed decode or call does not
                // propagate back into the reaction that raised the event.
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, _Exception);
            }
        }

        /// <summary>
        /// Contains no statements. It runs once at the end of load, after the ReactionStart
        /// subscription is already in place.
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
        /// Runs at the start of _Stop, while the handler is still subscribed and before any field
        /// is cleared.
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
