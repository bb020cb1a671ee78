/*
 * Rewrites the RtfText client's text whenever the Transformation_Text event source raises
 * OnTransformation. Loading binds Name to an argument value found by a fixed GUID, wraps the
 * handler in an EventProxy, looks up both event sources, subscribes, and then starts user code. On
 * each event, the current text, the binding, an empty pair collection, the client and a second
 * GUID go to FunctionExpressionDiscret, and the result is written back. _Stop reverses loading: it
 * stops user code, unsubscribes, then clears the references.
 */
namespace Krugb39a0e4a49ae4808858165e88d2b710c
{
	using System;
	using System.Diagnostics;
	using Krug.Tools;
	using Krug.Tools.Scripting;
	
	using Krug.Tools.Logging;
	
	using Krug.GraphicEngine.Primitives;

		using Krug.Tools.Scripting.EventsBasedScripting;
	using Krug.GraphicEngine.Algorithms;
	
	using Krug.GraphicEngine;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		RtfText Client;
		ScriptModule Module;
		EventProxy _OnOnTransformationText_Proxy;
		RtfText _primitive;
		Transformation Transformation_Text;
		Krug.Tools.Binding.BoundValue _Name;
		public string Name
		{
			get	{
				// With no binding, the getter returns the string form of a fresh String-typed
				// AttributeValue instead of failing.
				if ( _Name == null ) return new AttributeValue(AttributeValue.TypeCode.String).AsString;
				return _Name.GetValue().AsString;
			}
			
			set {
				// Assignments are dropped when no binding was found.
				if ( _Name != null ) _Name.SetValue(new AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (RtfText)module.Client;
			
		// The cast requires the argument engine to be an ArgumentEngineWithBoundValues; otherwise
		// loading throws before anything is subscribed.
		_Name = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ef9564ee-4be6-422a-ad0b-acd991b384cf"));
			
			// The proxy is kept in a field so that _Stop can remove the same OnEvent handler it
			// added.
			_OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
			
			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
				Transformation_Text = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			
			Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
				
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
							// This must run before the proxy field is nulled, because the proxy's
							// OnEvent is what was registered.
							Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
				_OnOnTransformationText_Proxy = null;
				_primitive = null;
				Transformation_Text = null;
		}
		
		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try
			{
				// A new, empty collection is made on each event, so nothing carries over between
				// transformations.
				InOutValuePairCollection pairs = new InOutValuePairCollection();
				
				var text =
							AlgorithmBasicTransformString.FunctionExpressionDiscret(
								Client.Text,
								_Name,
								pairs,
								Client,
								new Guid("0434bcc6-059e-4e18-83c6-c0fdc8e372c8")
								);
								 			
				Client.Text = text.ToString();	
			}
			catch(Exception ex)
			{
				// Failures are logged as warnings instead of propagating back through the proxy to
				// the event's raiser.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		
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
