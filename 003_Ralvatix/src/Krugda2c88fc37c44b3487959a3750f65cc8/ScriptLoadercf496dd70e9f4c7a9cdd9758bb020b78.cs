/*
 * Connects a script object to a VolumeRectangle, exposes eight script arguments as typed
 * properties and reacts to two named Reactions. Loading fetches each argument's BoundValue by a
 * fixed Guid, creates one EventProxy per Reaction, resolves the primitive and both Reactions by
 * name, subscribes them and then runs the start hook. One reaction sets three flags and toggles
 * three others through the properties. The other sends an alarm event built from the Name and Tag
 * arguments. Stopping runs the stop hook, unsubscribes through the same proxies and clears the
 * references.
 */
using System;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using ConvertUtility = Krug.Tools.Scripting.ConvertUtility;
using SM = Krug.Tools.Scripting.ScriptModule;

using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.Core.FigureViews;
using Krug.ObjectModel;
using Krug.ObjectModel.Visitors;
using Krug.ObjectModel.Alarms;
using Krug.ObjectModel.Alarms.Info;


namespace Krugda2c88fc37c44b3487959a3750f65cc8
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private VolumeRectangle Client;
		private ScriptModule Module;
		/// <summary>
		/// Each proxy is kept so that _Stop can unsubscribe the same instance it subscribed.
		/// </summary>
		private EventProxy _OnReaction2f9d9449e01940cf9adcb91428f5e7c9_Proxy;
		private EventProxy _OnReaction4611698545014b7280180ad310b83ce3_Proxy;
		private VolumeRectangle _primitive;
		private Reaction Reaction2f9d9449e01940cf9adcb91428f5e7c9;
		private Reaction Reaction4611698545014b7280180ad310b83ce3;
		/// <summary>
		/// Bound values are fetched once at load; any of them may be null, and the properties below
		/// treat null as an unbound argument.
		/// </summary>
		private BoundValue m_Receipting;
		private BoundValue m_Receipting1;
		private BoundValue m_Receipting2;
		private BoundValue m_Name;
		private BoundValue m_Tag;
		private BoundValue m_Receipting_Start1;
		private BoundValue m_Receipting_Start2;
		private BoundValue m_Receipting_Start3;
		/// <summary>
		/// When the argument is unbound, the getter returns the default of a fresh Boolean
		/// AttributeValue and the setter drops the write. When it is bound, both go through the
		/// BoundValue, and Receipting1, Receipting2 and the three Receipting_Start properties
		/// behave the same way.
		/// </summary>
		public bool Receipting
		{
			get
			{
				if (m_Receipting == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else return m_Receipting.GetValue().AsBoolean;
			}
			set
			{
				if (m_Receipting != null) m_Receipting.SetValue(new AttributeValue(value));
			}
		}
		public bool Receipting1
		{
			get
			{
				if (m_Receipting1 == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else return m_Receipting1.GetValue().AsBoolean;
			}
			set
			{
				if (m_Receipting1 != null) m_Receipting1.SetValue(new AttributeValue(value));
			}
		}
		public bool Receipting2
		{
			get
			{
				if (m_Receipting2 == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else return m_Receipting2.GetValue().AsBoolean;
			}
			set
			{
				if (m_Receipting2 != null) m_Receipting2.SetValue(new AttributeValue(value));
			}
		}
		/// <summary>
		/// This follows the same pattern with String values: an unbound read gives a fresh String
		/// AttributeValue's value, and writes are ignored.
		/// </summary>
		public string Name
		{
			get
			{
				if (m_Name == null) return new AttributeValue(AttributeValue.TypeCode.String).AsString;
				else return m_Name.GetValue().AsString;
			}
			set
			{
				if (m_Name != null) m_Name.SetValue(new AttributeValue(value));
			}
		}
		public string Tag
		{
			get
			{
				if (m_Tag == null) return new AttributeValue(AttributeValue.TypeCode.String).AsString;
				else return m_Tag.GetValue().AsString;
			}
			set
			{
				if (m_Tag != null) m_Tag.SetValue(new AttributeValue(value));
			}
		}
		public bool Receipting_Start1
		{
			get
			{
				if (m_Receipting_Start1 == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else return m_Receipting_Start1.GetValue().AsBoolean;
			}
			set
			{
				if (m_Receipting_Start1 != null) m_Receipting_Start1.SetValue(new AttributeValue(value));
			}
		}
		public bool Receipting_Start2
		{
			get
			{
				if (m_Receipting_Start2 == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else return m_Receipting_Start2.GetValue().AsBoolean;
			}
			set
			{
				if (m_Receipting_Start2 != null) m_Receipting_Start2.SetValue(new AttributeValue(value));
			}
		}
		public bool Receipting_Start3
		{
			get
			{
				if (m_Receipting_Start3 == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else return m_Receipting_Start3.GetValue().AsBoolean;
			}
			set
			{
				if (m_Receipting_Start3 != null) m_Receipting_Start3.SetValue(new AttributeValue(value));
			}
		}
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (VolumeRectangle)module.Client;

			// The cast throws InvalidCastException if the argument engine is not an
			// ArgumentEngineWithBoundValues, which aborts the load before any event is subscribed.
			m_Receipting = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2f853e54-b1a1-4127-842c-89ceb405bff9"));
			m_Receipting1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("51533248-dd2e-41e2-8c7c-a410e79f79c3"));
			m_Receipting2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bb3f3b53-7b3c-4764-aaf4-8cab524d7978"));
			m_Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("22eec6a0-9c8c-4f53-af30-021b2bdfc76f"));
			m_Tag = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b43d1bd8-83db-4b8f-bd24-be7c42d4a7c1"));
			m_Receipting_Start1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("10467344-6244-458c-9766-c28cd5ddd0ab"));
			m_Receipting_Start2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("26a293ae-0197-455a-9abb-98a52d82f7fb"));
			m_Receipting_Start3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b5381a53-99cf-4539-b0ea-1fa6e49b5aac"));
			// The proxies are created here, before the subscriptions below use them.
			_OnReaction2f9d9449e01940cf9adcb91428f5e7c9_Proxy = new EventProxy(OnReaction2f9d9449e01940cf9adcb91428f5e7c9);
			_OnReaction4611698545014b7280180ad310b83ce3_Proxy = new EventProxy(OnReaction4611698545014b7280180ad310b83ce3);

			_primitive = (VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			// A name that resolves to null makes the subscription below throw, so both Reactions
			// must exist on the client.
			Reaction2f9d9449e01940cf9adcb91428f5e7c9 = (Reaction)Module.Client.GetEventSourceInstance("Reaction2f9d9449e01940cf9adcb91428f5e7c9");
			Reaction4611698545014b7280180ad310b83ce3 = (Reaction)Module.Client.GetEventSourceInstance("Reaction4611698545014b7280180ad310b83ce3");
			Reaction2f9d9449e01940cf9adcb91428f5e7c9.ReactionStart += _OnReaction2f9d9449e01940cf9adcb91428f5e7c9_Proxy.OnEvent;
			Reaction4611698545014b7280180ad310b83ce3.ReactionStart += _OnReaction4611698545014b7280180ad310b83ce3_Proxy.OnEvent;
			// The start hook runs only after all arguments, proxies and subscriptions are in
			// place.
			_StartUserCode();
		}
		public void _Stop()
		{
			_StopUserCode();
			// Unsubscribing must come before nulling the proxies, since reading OnEvent from a
			// null proxy would throw.
			Reaction2f9d9449e01940cf9adcb91428f5e7c9.ReactionStart -= _OnReaction2f9d9449e01940cf9adcb91428f5e7c9_Proxy.OnEvent;
			Reaction4611698545014b7280180ad310b83ce3.ReactionStart -= _OnReaction4611698545014b7280180ad310b83ce3_Proxy.OnEvent;
			_OnReaction2f9d9449e01940cf9adcb91428f5e7c9_Proxy = null;
			_OnReaction4611698545014b7280180ad310b83ce3_Proxy = null;
			_primitive = null;
			Reaction2f9d9449e01940cf9adcb91428f5e7c9 = null;
			Reaction4611698545014b7280180ad310b83ce3 = null;
		}
		//////////////////////////////////////////////////////////////
		private void OnReaction2f9d9449e01940cf9adcb91428f5e7c9(object sender, EventArgs e)
		{
			try
			{
				// Wrapping true in a Boolean AttributeValue and reading AsBoolean back gives true,
				// so the three Receipting flags end up true on every firing.
				this.Receipting = new AttributeValue(AttributeValue.TypeCode.Boolean) {AsBoolean = true}
					.AsBoolean;

				this.Receipting1 = new AttributeValue(AttributeValue.TypeCode.Boolean) {AsBoolean = true}
					.AsBoolean;

				this.Receipting2 = new AttributeValue(AttributeValue.TypeCode.Boolean) {AsBoolean = true}
					.AsBoolean;

				// Each Start flag is read through its getter and written back negated: false
				// becomes true on one firing and false again on the next. For an unbound argument,
				// the getter yields the default and the setter ignores the result, so nothing
				// changes.
				this.Receipting_Start1 = new AttributeValue(AttributeValue.TypeCode.Boolean) {AsBoolean = !Receipting_Start1}
					.AsBoolean;

				this.Receipting_Start2 = new AttributeValue(AttributeValue.TypeCode.Boolean) {AsBoolean = !Receipting_Start2}
					.AsBoolean;

				this.Receipting_Start3 = new AttributeValue(AttributeValue.TypeCode.Boolean) {AsBoolean = !Receipting_Start3}
					.AsBoolean;
			}
			catch (Exception ex)
			{
				// If a write throws, the earlier writes stay applied and the remaining ones are
				// skipped.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		private void OnReaction4611698545014b7280180ad310b83ce3(object sender, EventArgs e)
		{
			try
			{
				// Name and Tag are read from their bound values at the moment the reaction fires,
				// so the event carries their current values. An unbound argument contributes the
				// default String value.
				Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(this.Client, this.Name, string.Empty, 14, Tag);
			}
			catch (Exception ex)
			{
				// A failed send is logged as a warning and is not propagated to the reaction.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		////////////////////////////////////////////////////
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		////////////////////////////////////////////////////
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
