/*
 * Recomputes a Polyline's line color from a bound Boolean named State whenever a transformation
 * event fires. _KrugScriptLoad caches the module and its client, fetches State by GUID, looks up
 * the _primitive and Transformation_LineColor event sources, and subscribes through an EventProxy
 * before the start hook. _Stop undoes this in reverse order: stop hook, unsubscribe, then clear
 * the references.
 */
using System;

namespace Krug787407a18d1d40c39dd36eb6bfeddba3
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Primitives.Polyline Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		private Krug.GraphicEngine.Primitives.Polyline _primitive;
		private Krug.GraphicEngine.Transformation Transformation_LineColor;
		private Krug.Tools.Binding.BoundValue _State;

		/// <summary>
		/// When no bound value was found, reads return the AsBoolean of a new Boolean
		/// AttributeValue and writes are silently dropped.
		/// </summary>
		public bool State
		{
			get
			{
				if (ReferenceEquals(_State, null))
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _State.GetValue().AsBoolean;
			}
			set
			{
				if (!ReferenceEquals(_State, null))
					_State.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Polyline)module.Client;
			// This is bound before subscribing because the handler hands _State to the algorithm.
			// The cast throws InvalidCastException if the argument engine is not an
			// ArgumentEngineWithBoundValues.
			_State = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(@"6ab7578d-61e0-41e9-b34a-5fab9ad9092d"));
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_primitive = (Krug.GraphicEngine.Primitives.Polyline)Module.Client.GetEventSourceInstance(@"_primitive");
			Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance(@"Transformation_LineColor");
			Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Removal uses the same proxy that was added, so the proxy can only be cleared
			// afterwards. A second _Stop would dereference the nulled transformation.
			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
		}

		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try {
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _keysInOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			// A fresh key table is built on each event, pairing key true with Int32 0 and key
			// false with Int32 1.
			_keysInOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_keysInOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			System.Drawing.Color _res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _State, _keysInOutValuePairCollection, Client, new System.Guid(@"560efca9-86e9-4088-af14-02f2edb93c19"));
			// When anything above throws, this assignment is skipped, the old color stays, and the
			// exception is only traced as a warning.
			Client.LineColor = _res;
			} catch (Exception ex) { Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex); }
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode()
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
