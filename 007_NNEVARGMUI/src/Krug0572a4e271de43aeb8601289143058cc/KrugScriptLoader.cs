/*
 * Keeps an RtfText primitive's text tied to a string argument. On load it resolves the bound value
 * and the Transformation_Text event source, and each OnTransformation event runs a discrete string
 * transform over the current text and writes the result back. _Stop must follow a completed
 * _KrugScriptLoad, because it detaches the handler through the same proxy and then clears the
 * references.
 */
#pragma warning disable 1573
#pragma warning disable 1591

namespace Krug0572a4e271de43aeb8601289143058cc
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

		private BoundValue _Tag;
		/// <summary>
		/// Reads and writes go through the bound value. When no value is bound, the getter returns
		/// the string of a new String-typed AttributeValue and the setter discards the assignment.
		/// </summary>
		public System.String Tag
		{
			get
			{
				if (_Tag == null)
					return new AttributeValue(AttributeValue.TypeCode.String).AsString;
				else
					return _Tag.GetValue().AsString;
			}
			set
			{
				if (_Tag != null)
					_Tag.SetValue(new AttributeValue(value));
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

			this._Tag = argEngine.GetBoundValue(new System.Guid("c171f3f4-c088-4cff-8cff-30e6d7c732af"));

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
						 _Tag,
						 pairs,
						 Client,
					 new System.Guid("4da97fde-e79a-468a-bcf4-29bfb47375cc"));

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
