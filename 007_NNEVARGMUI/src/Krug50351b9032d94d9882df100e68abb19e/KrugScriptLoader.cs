/*
 * Handles a reaction event by calling a crossing algorithm on a VolumeRectangle primitive. On load
 * it looks up the primitive and the named Reaction event source and attaches a handler to
 * ReactionStart through an EventProxy. Each time the reaction starts, the handler builds a
 * presentation locator from an embedded Base64 string and passes it, together with the client
 * primitive, to AlgorithmCrossing.FunctionExpression. _Stop undoes the subscription and drops the
 * references, so it pairs with one earlier load.
 */
#pragma warning disable 1573
#pragma warning disable 1591

namespace Krug50351b9032d94d9882df100e68abb19e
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
		private VolumeRectangle Client;
		private ScriptModule Module;

		private EventProxy _OnReactione62c4733e46847019f7bf2bc7b79989d_Proxy;
		private VolumeRectangle _primitive;
		private Reaction Reactione62c4733e46847019f7bf2bc7b79989d;

		/// <summary>
		/// Module is assigned before Client.GetEventSourceInstance is called through it. The
		/// handler is attached before the user-code hook runs.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			this.Module = module;

			this.Client = (VolumeRectangle)module.Client;

			this._OnReactione62c4733e46847019f7bf2bc7b79989d_Proxy = new EventProxy(this.OnReactione62c4733e46847019f7bf2bc7b79989d);

			this._primitive = (VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			this.Reactione62c4733e46847019f7bf2bc7b79989d = (Reaction)Module.Client.GetEventSourceInstance("Reactione62c4733e46847019f7bf2bc7b79989d");
			this.Reactione62c4733e46847019f7bf2bc7b79989d.ReactionStart += this._OnReactione62c4733e46847019f7bf2bc7b79989d_Proxy.OnEvent;
			this._StartUserCode();
		}

		public void _Stop()
		{
			this._StopUserCode();

			// This removes the same proxy delegate that _KrugScriptLoad added, so it has to run
			// before the proxy field is nulled.
			this.Reactione62c4733e46847019f7bf2bc7b79989d.ReactionStart -= this._OnReactione62c4733e46847019f7bf2bc7b79989d_Proxy.OnEvent;

			this._OnReactione62c4733e46847019f7bf2bc7b79989d_Proxy = null;
			this._primitive = null;
			this.Reactione62c4733e46847019f7bf2bc7b79989d = null;
		}

		private void OnReactione62c4733e46847019f7bf2bc7b79989d(object sender, EventArgs e)
		{
			try
			{
				// The locator is rebuilt from the constant string on every ReactionStart rather
				// than being kept in a field.
				var desktopLocator = AlgorithmCrossing.Base64StringToPresentationLocator("" +
				"AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNDc0LjAsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABm0JHQuNCx0LvQuNC+0YLQtdC60LAxLtCg0LXQs9GD0LvRj9GC0L7RgCAi0JzQldCi0JDQmtCe0J0tNTMyIlvQndCw0YHRgtGA0L7QudC60LAg0YDQtdCz0YPQu9GP0YLQvtGA0LBdBgQAAAAn0J3QsNGB0YLRgNC+0LnQutCwINGA0LXQs9GD0LvRj9GC0L7RgNCwCQUAAAAFBQAAAC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yBgAAAAhQYXRoVHlwZQhIaW50UGF0aA1Qcm9qZWN0SXRlbUlkBlRyZWVJZApUcmVlTm9kZUlkDFJlbGF0aXZlUGF0aAABAwMDAQgLU3lzdGVtLkd1aWQLU3lzdGVtLkd1aWQLU3lzdGVtLkd1aWQCAAAAAQAAAAYGAAAAPdCR0LjQsdC70LjQvtGC0LXQutCwMS7QoNC10LPRg9C70Y/RgtC+0YAgItCc0JXQotCQ0JrQntCdLTUzMiIE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAACwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==" );

				// All arguments apart from Client and the locator are literals: the Expression
				// behavior, three constant Guid arguments, a point of (200, 200) and a size of 800
				// by 600. Changing any of them means editing this call.
				AlgorithmCrossing.FunctionExpression(
				Client,
				AlgorithmCrossingBehavior.Expression, 
				new System.Guid("00000000-0000-0000-0000-000000000000"), 
				new System.Guid("00000000-0000-0000-0000-000000000000"), 
				new System.Guid("00000000-0000-0000-0000-000000000000"), 
				desktopLocator,
				new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
			}
			catch (Exception Exc)
			{
				// Exceptions from building the locator or from the algorithm are traced as
				// warnings and swallowed, so a failing reaction never propagates to whoever raised
				// ReactionStart.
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
				// An exception in the start hook is logged at warning level instead of escaping
				// _KrugScriptLoad.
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
