/*
 * Drives a Polygon's bound Angle value from the hour and minute each time the Reaction's
 * ReactionStart event fires. Loading resolves the binding by Guid, wraps the handler in an
 * EventProxy, looks up the primitive and the reaction by name and subscribes. Stopping runs the
 * stop hook, detaches through the same proxy and clears the references.
 */
using System;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.Tools.Logging;

namespace Krugb6104037d4434135b251d8c4bf113601{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
	   /// <summary>
	   /// If GetBoundValue yielded null, reads return a fresh Double AttributeValue's value and
	   /// writes are ignored.
	   /// </summary>
	   public double Angle{
            get{ return this._Angle == null ? new AttributeValue( AttributeValue.TypeCode.Double ).AsDouble : this._Angle.GetValue().AsDouble; }
            set{ if( this._Angle != null ) this._Angle.SetValue( new AttributeValue(value) ); }
        }
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;
			this._Angle = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("dbc8f5ff-2d5d-4166-9b9c-7d21225bd7f6"));
			this._OnReactionaa9062a2c6f34e33a8acc007d12f5605_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( this.OnReactionaa9062a2c6f34e33a8acc007d12f5605 );
			this._primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
			this.Reactionaa9062a2c6f34e33a8acc007d12f5605 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactionaa9062a2c6f34e33a8acc007d12f5605");
			// Keeping the proxy in a field lets _Stop detach exactly this delegate. Subscribing
			// with a new proxy there would leave the handler attached.
			this.Reactionaa9062a2c6f34e33a8acc007d12f5605.ReactionStart += new System.EventHandler(this._OnReactionaa9062a2c6f34e33a8acc007d12f5605_Proxy.OnEvent);
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			this.Reactionaa9062a2c6f34e33a8acc007d12f5605.ReactionStart -= this._OnReactionaa9062a2c6f34e33a8acc007d12f5605_Proxy.OnEvent;
			this._OnReactionaa9062a2c6f34e33a8acc007d12f5605_Proxy = null;
			this._primitive = null;
			this.Reactionaa9062a2c6f34e33a8acc007d12f5605 = null;
		}
		
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactionaa9062a2c6f34e33a8acc007d12f5605_Proxy;
		private Krug.GraphicEngine.Primitives.Polygon _primitive;
		
		private void OnReactionaa9062a2c6f34e33a8acc007d12f5605(object sender, System.EventArgs e)
		{
			try
			{
				// Afternoon hours are shifted down by 12, so both halves of the day give 0 to 330
				// plus the minute part. Minute / 2 is integer division, so half degrees are
				// dropped. At 14:45 the value is 30 * 2 + 22 = 82.
				if (DateTime.Now.Hour < 12)
					this.Angle = 30 * DateTime.Now.Hour + DateTime.Now.Minute / 2;
				else
					this.Angle = 30 * (DateTime.Now.Hour - 12) + DateTime.Now.Minute / 2;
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
		   private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactionaa9062a2c6f34e33a8acc007d12f5605;
		   private BoundValue _Angle;
	}
}
