/*
 * Connects one script to its host module. _KrugScriptLoad reads the client rectangle, a bound
 * LowerValue and a reaction from the module, then subscribes a handler to ReactionStart. _Stop
 * removes the handler and clears the references. The handler runs an input-field function on the
 * client and logs any exception.
 */
namespace Krugd012533e549e4dfb95cf25f981a65402
{
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript
	{
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
// This is a direct cast, so a module whose Client is not a Rectangle throws InvalidCastException
// here and the rest of loading is skipped.
this.Client = (global::Krug.GraphicEngine.Primitives.Rectangle)module.Client;
this._LowerValue = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new global::System.Guid("0462744f-c078-4ad2-9a88-8818f4b6f0e3"));
this._OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy = new global::Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReaction3cf0c3f2a3064fcca36f7dc9c3963002);
// The as casts yield null when an event source is missing or of another type, which is why both
// subscribing and unsubscribing check for null.
this._primitive = Module.Client.GetEventSourceInstance("_primitive") as global::Krug.GraphicEngine.Primitives.Rectangle;
this.Reaction3cf0c3f2a3064fcca36f7dc9c3963002 = Module.Client.GetEventSourceInstance("Reaction3cf0c3f2a3064fcca36f7dc9c3963002") as global::Krug.GraphicEngine.Algorithms.Reactions.Reaction;
if (Reaction3cf0c3f2a3064fcca36f7dc9c3963002 != null) Reaction3cf0c3f2a3064fcca36f7dc9c3963002.ReactionStart += _OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy.OnEvent;
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
// Removal works only because the same proxy instance used for subscribing is passed here. Calling
// _Stop twice is harmless because the reaction is null by then.
if (Reaction3cf0c3f2a3064fcca36f7dc9c3963002 != null) Reaction3cf0c3f2a3064fcca36f7dc9c3963002.ReactionStart -= _OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy.OnEvent;
this._OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy = null;
this._primitive = null;
this.Reaction3cf0c3f2a3064fcca36f7dc9c3963002 = null;
		}
		
		private void OnReaction3cf0c3f2a3064fcca36f7dc9c3963002(object sender, global::System.EventArgs e)
		{
			// Exceptions are logged, not rethrown, so a failure here does not reach the code
			// raising ReactionStart.
			try {  global::Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new global::System.Guid("3b6059f6-3153-481c-af21-97d8201e87c6")); }
			catch (global::System.Exception ex) { global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, ex); }
		}
		public double LowerValue
		{
			// Without a bound value, the getter returns the double of a fresh Double-typed
			// AttributeValue, and the setter below drops the write.
			get {return _LowerValue == null ? new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Double).AsDouble : _LowerValue.GetValue().AsDouble;}
			set {
				if (_LowerValue != null) _LowerValue.SetValue(new global::Krug.Tools.AttributeValue(value));
			}
		}
		private global::Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction3cf0c3f2a3064fcca36f7dc9c3963002_Proxy;
		private global::Krug.GraphicEngine.Primitives.Rectangle _primitive;
		private global::Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction3cf0c3f2a3064fcca36f7dc9c3963002;
		private global::Krug.GraphicEngine.Primitives.Rectangle Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private global::Krug.Tools.Binding.BoundValue _LowerValue;
		private void _StartUserCode()
		{
			try {
			} catch (global::System.Exception ex) { global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, ex); }
		}
		private void _StopUserCode()
		{
			try {
			} catch (global::System.Exception ex) { global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, ex); }
		}
	}
}
