/*
 * Drives a Polygon's bound Angel value from the clock, writing 6 times the current minute whenever
 * the Reaction's ReactionStart event fires. _KrugScriptLoad resolves the binding by Guid, wraps
 * the handler in an EventProxy, looks up the primitive and the reaction by name and subscribes.
 * _Stop runs the stop hook, unsubscribes through the same proxy and clears the references.
 */
using System;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.Tools.Logging;

namespace Krug708fb1ed2ab24f139f35d5a78fc1c6e3{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
	   /// <summary>
	   /// When no binding was found, the getter returns the value of a fresh Double AttributeValue
	   /// and the setter does nothing, so the handler cannot fail on a null binding.
	   /// </summary>
	   public double Angel{
            get{ return this._Angel == null ? new AttributeValue( AttributeValue.TypeCode.Double ).AsDouble : this._Angel.GetValue().AsDouble; }
            set{ if( this._Angel != null ) this._Angel.SetValue( new AttributeValue(value) ); }
        }
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;
			this._Angel = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("74c5a3dc-42da-4e24-b0b4-200170dfb9a3"));
			this._OnReaction8729bf5053bc4e57a69ee23c3c0968cc_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( this.OnReaction8729bf5053bc4e57a69ee23c3c0968cc );
			this._primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
			this.Reaction8729bf5053bc4e57a69ee23c3c0968cc = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction8729bf5053bc4e57a69ee23c3c0968cc");
			// The proxy is kept in a field because _Stop must remove the OnEvent delegate of this
			// same instance. A delegate taken from another proxy would not match, and the handler
			// would stay attached.
			this.Reaction8729bf5053bc4e57a69ee23c3c0968cc.ReactionStart += new System.EventHandler(this._OnReaction8729bf5053bc4e57a69ee23c3c0968cc_Proxy.OnEvent);
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			this.Reaction8729bf5053bc4e57a69ee23c3c0968cc.ReactionStart -= this._OnReaction8729bf5053bc4e57a69ee23c3c0968cc_Proxy.OnEvent;
			this._OnReaction8729bf5053bc4e57a69ee23c3c0968cc_Proxy = null;
			this._primitive = null;
			this.Reaction8729bf5053bc4e57a69ee23c3c0968cc = null;
		}
		
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction8729bf5053bc4e57a69ee23c3c0968cc_Proxy;
		private Krug.GraphicEngine.Primitives.Polygon _primitive;
		
		private void OnReaction8729bf5053bc4e57a69ee23c3c0968cc(object sender, System.EventArgs e)
		{
			try
			{
				AttributeValue v = new AttributeValue( AttributeValue.TypeCode.Double);
				// Minutes 0 to 59 give 0 to 354, so a full hour spans 360. At minute 15 the value
				// is 90.
				v.AsDouble = 6 * DateTime.Now.Minute;
				this.Angel = v.AsDouble;
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
		
		
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
		private Krug.GraphicEngine.Primitives.Polygon Client;
		private ScriptModule Module;
		   private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction8729bf5053bc4e57a69ee23c3c0968cc;
		   private BoundValue _Angel;
	}
}
