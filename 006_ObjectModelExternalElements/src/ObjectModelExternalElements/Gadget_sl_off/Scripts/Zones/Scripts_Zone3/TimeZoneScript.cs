/*
 * Recomputes a Rectangle's fill brush from a bound Boolean whenever a transformation event fires.
 * _KrugScriptLoad caches the module and its client, fetches the bound value by GUID, looks up the
 * _primitive and Transformation_FillBrush event sources, and subscribes through an EventProxy
 * before running the start hook. _Stop undoes this in reverse order: stop hook, unsubscribe, then
 * clear the references.
 */
using System;

namespace Kruga21d0f8e1b614d908c14b06a974993e8
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Primitives.Rectangle Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
		private Krug.GraphicEngine.Transformation Transformation_FillBrush;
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
			Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			// This is bound before subscribing because the handler hands _Value to the algorithm.
			// The cast throws InvalidCastException if the argument engine is not an
			// ArgumentEngineWithBoundValues.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid(@"64221ad8-119c-4d0c-a3dd-565ea3aee7f8"));
			_OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance(@"_primitive");
			Transformation_FillBrush = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance(@"Transformation_FillBrush");
			Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Removal uses the same proxy that was added, so the proxy can only be cleared
			// afterwards. A second _Stop would dereference the nulled transformation.
			Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
			_OnOnTransformationFillBrush_Proxy = null;
			_primitive = null;
			Transformation_FillBrush = null;
		}

		private void OnOnTransformationFillBrush(object sender, EventArgs e)
		{
			try {
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _keysInOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			// A fresh key table is built on each event, pairing key false with Int32 0 and key
			// true with Int32 1.
			_keysInOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_keysInOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			Krug.Tools.Colors.BrushX _res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(Client.FillBrush, _Value, _keysInOutValuePairCollection, Client, new System.Guid(@"a5c88a75-be7b-43dd-94df-05ebfec83a26"));
			// When anything above throws, this assignment is skipped, the old brush stays, and the
			// exception is only traced as a warning.
			Client.FillBrush = _res;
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
