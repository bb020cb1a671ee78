/*
 * Recomputes a Polyline's line color from a bound Boolean whenever a transformation event fires.
 * _KrugScriptLoad caches the module and its client, fetches the bound value by GUID, looks up the
 * _primitive and Transformation_LineColor event sources, and subscribes through an EventProxy
 * before running the start hook. _Stop undoes this in reverse order: stop hook, unsubscribe, then
 * clear the references.
 */
using System;

namespace Krug86ecc4f495d6424487b6473b6601d699
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Primitives.Polyline Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		private Krug.GraphicEngine.Primitives.Polyline _primitive;
		private Krug.GraphicEngine.Transformation Transformation_LineColor;
		private Krug.Tools.Binding.BoundValue _Value;

		/// <summary>
		/// When no bound value was found, reads return the AsBoolean of a new Boolean
		/// AttributeValue and writes are silently dropped.
		/// </summary>
		public bool Value
		{
			get
			{
				if (ReferenceEquals(_Value, null))
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if (!ReferenceEquals(_Value, null))
					_Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Polyline)module.Client;
			// This requests the same bound-value GUID as Polyline1Script and is bound before
			// subscribing because the handler passes _Value on. The cast throws
			// InvalidCastException if the argument engine is not an ArgumentEngineWithBoundValues.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(@"523ebfb3-c1f5-4c7e-99c7-2c82bba3b273"));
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
			System.Drawing.Color _res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.LineColor, _Value, _keysInOutValuePairCollection, Client, new System.Guid(@"14ca970d-c1a4-4559-8bdf-adc55baa89bb"));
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
