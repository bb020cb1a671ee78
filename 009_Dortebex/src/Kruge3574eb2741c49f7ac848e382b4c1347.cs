/*
 * Rewrites the RtfText client's text each time Transformation_Text raises OnTransformation.
 * Loading binds Tag to an argument value identified by a fixed GUID, wraps the handler in an
 * EventProxy, resolves the event sources, subscribes, and then starts user code. The handler sends
 * the current text, the binding, an empty pair collection, the client and a second GUID through
 * FunctionExpressionDiscret and stores the result. _Stop stops user code first, then unsubscribes
 * and drops its references.
 */
namespace Kruge3574eb2741c49f7ac848e382b4c1347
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
		Krug.Tools.Binding.BoundValue _Tag;
		public string Tag
		{
			get	{
				// An unbound Tag reads as the string form of a new String-typed AttributeValue
				// rather than throwing.
				if ( _Tag == null ) return new AttributeValue(AttributeValue.TypeCode.String).AsString;
				return _Tag.GetValue().AsString;
			}
			
			set {
				// Writes are ignored while no binding exists.
				if ( _Tag != null ) _Tag.SetValue(new AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (RtfText)module.Client;
			
		// If the argument engine is not an ArgumentEngineWithBoundValues, this cast throws and
		// loading stops before subscribing.
		_Tag = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("802d7bdf-c7b9-4f04-a0f7-650fab0c3447"));
			
			// Keeping the proxy lets _Stop detach exactly the handler that was attached.
			_OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
			
			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
				Transformation_Text = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			
			Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
				
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
							// The proxy is still needed here, so the unsubscription comes before
							// the field is cleared.
							Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
				_OnOnTransformationText_Proxy = null;
				_primitive = null;
				Transformation_Text = null;
		}
		
		private void OnOnTransformationText(object sender, EventArgs e)
		{
			try
			{
				// The collection is created fresh on every event, so no state is shared between
				// calls.
				InOutValuePairCollection pairs = new InOutValuePairCollection();
				
				var text =
							AlgorithmBasicTransformString.FunctionExpressionDiscret(
								Client.Text,
								_Tag,
								pairs,
								Client,
								new Guid("4004941b-754c-4a1e-bc1d-a841584a75a2")
								);
								 			
				// The stored text becomes the input of the next transformation event.
				Client.Text = text.ToString();	
			}
			catch(Exception ex)
			{
				// Exceptions are logged as warnings and do not reach the code that raised the
				// event.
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
