/*
 * Drives a Group's bound Angle value from the clock, writing 6 times the current second each time
 * the Reaction's ReactionStart event fires. Loading resolves the binding by Guid, creates an
 * EventProxy around the handler, finds the primitive and the reaction by name and subscribes.
 * Stopping runs the stop hook, detaches the proxy's OnEvent and then nulls the proxy, the
 * primitive and the reaction.
 */
using System;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.Tools.Logging;

namespace Krug924b67e04dff40e1bd4744253546c3b7{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
	   /// <summary>
	   /// A missing binding is tolerated: reads yield a fresh Double AttributeValue's value, and
	   /// writes are dropped.
	   /// </summary>
	   public double Angle{
            get{ return this._Angle == null ? new AttributeValue( AttributeValue.TypeCode.Double ).AsDouble : this._Angle.GetValue().AsDouble; }
            set{ if( this._Angle != null ) this._Angle.SetValue( new AttributeValue(value) ); }
        }
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Group)module.Client;
			this._Angle = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("cd9b7abc-84f7-45e5-9f54-26e5c08c7c99"));
			this._OnReaction378d5d1934e445e0ba494a797606a074_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( this.OnReaction378d5d1934e445e0ba494a797606a074 );
			this._primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			this.Reaction378d5d1934e445e0ba494a797606a074 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction378d5d1934e445e0ba494a797606a074");
			// The subscription goes through the stored proxy so that _Stop can remove the
			// identical delegate. The proxy must therefore outlive the subscription and be nulled
			// only after the -= step.
			this.Reaction378d5d1934e445e0ba494a797606a074.ReactionStart += new System.EventHandler(this._OnReaction378d5d1934e445e0ba494a797606a074_Proxy.OnEvent);
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			this.Reaction378d5d1934e445e0ba494a797606a074.ReactionStart -= this._OnReaction378d5d1934e445e0ba494a797606a074_Proxy.OnEvent;
			this._OnReaction378d5d1934e445e0ba494a797606a074_Proxy = null;
			this._primitive = null;
			this.Reaction378d5d1934e445e0ba494a797606a074 = null;
		}
		
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction378d5d1934e445e0ba494a797606a074_Proxy;
		private Krug.GraphicEngine.Group _primitive;
		
		private void OnReaction378d5d1934e445e0ba494a797606a074(object sender, System.EventArgs e)
		{
			try
			{
				AttributeValue v = new AttributeValue( AttributeValue.TypeCode.Double);
				// Seconds 0 to 59 map to 0 to 354, so each second moves the value by 6. At 30
				// seconds the value is 180.
				v.AsDouble = 6 * DateTime.Now.Second;
				this.Angle = v.AsDouble;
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
		private Krug.GraphicEngine.Group Client;
		private ScriptModule Module;
		   private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction378d5d1934e445e0ba494a797606a074;
		   private BoundValue _Angle;
	}
}
