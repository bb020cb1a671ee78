/*
 * Keeps an RtfText primitive's text tied to a float argument. On load it resolves the bound value
 * and the Transformation_Text event source, and each OnTransformation event runs a discrete string
 * transform over the current text, using that value, and writes the result back. _Stop must follow
 * a completed _KrugScriptLoad, because it detaches the handler through the same proxy and then
 * clears the references.
 */
#pragma warning disable 1573
#pragma warning disable 1591

namespace Krugf255799a691c47cca00ea46640f695fe
{
	using System;
	using System.Diagnostics;
	using System.Drawing.Drawing2D;
	using Krug.GraphicEngine.Algorithms;
	using Krug.GraphicEngine.Algorithms.Reactions;
	using Krug.GraphicEngine.Primitives;
	using Krug.ObjectModel;
	using Krug.SCADA.Core;
	using Krug.SCADA.Core.Desktops;
	using Krug.Tools;
	using Krug.Tools.Binding;
	using Krug.Tools.Logging;
	using Krug.Tools.Math;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Scripting.EventsBasedScripting;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private RtfText Client;
		private ScriptModule Module;

		private BoundValue _Value;
		/// <summary>
		/// Reads and writes go through the bound value. When no value is bound, the getter returns
		/// the single of a new Float-typed AttributeValue and the setter discards the assignment.
		/// </summary>
		public System.Single Value
		{
			get
			{
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Float).AsSingle;
				else
					return _Value.GetValue().AsSingle;
			}
			set
			{
				if (_Value != null)
					_Value.SetValue(new AttributeValue(value));
			}
		}
		private EventProxy _OnOnTransformationText_Proxy;
		private RtfText _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Text;
		public void _KrugScriptLoad(ScriptModule module)
		{
			this.Module = module;
			this.Client = (RtfText)module.Client;

			var argEngine = (ArgumentEngineWithBoundValues)this.Module.ArgumentEngine;

			this._Value = argEngine.GetBoundValue(new System.Guid("a827ed8d-163f-4654-9770-47842e6cb3aa"));

			this._OnOnTransformationText_Proxy = new EventProxy(this.OnOnTransformationText);

			this._primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			this.Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			// The proxy's OnEvent is subscribed rather than the method itself, so _Stop can remove
			// exactly this delegate later.
			this.Transformation_Text.OnTransformation += this._OnOnTransformationText_Proxy.OnEvent;
			this._StartUserCode();
		}

		public void _Stop()
		{
			this._StopUserCode();

			// This unsubscription must come before the proxy field is nulled below, because
			// removal needs the same OnEvent delegate.
			this.Transformation_Text.OnTransformation -= this._OnOnTransformationText_Proxy.OnEvent;

			this._OnOnTransformationText_Proxy = null;
			this._primitive = null;
			this.Transformation_Text = null;
		}

		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try
			{
				// A new, empty pairs collection is created for each event, so no pairs carry over
				// from one transformation to the next.
				var pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				var text =
					 AlgorithmBasicTransformString.FunctionExpressionDiscret(
						 Client.Text,
						 _Value,
						 pairs,
						 Client,
					 new System.Guid("2556c9a1-e74d-4a9f-b143-1fbf7013ed0f"));

				Client.Text = text.ToString();
			}
			catch (Exception Exc)
			{
				// A failure is only traced as a warning. Client.Text is left unchanged, and the
				// exception does not reach the code that raised OnTransformation.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, Exc);
			}
		}

		void _StartUserCode()
		{
			try
			{
			}
			catch (Exception ExcInUserCode)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ExcInUserCode);
			}
		}

		void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ExcInUserCode)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ExcInUserCode);
			}
		}
	}
}
