/*
 * Sets the text of an RtfText primitive from one float argument. _KrugScriptLoad resolves the
 * bound value by Guid, wraps OnOnTransformationText in an event proxy and attaches it to the
 * Transformation_Text event source. Each time that source fires, the handler passes the current
 * text and the argument to AlgorithmBasicTransformString.FunctionExpressionDiscret with an empty
 * table, then writes the string form of the result back. _Stop detaches the handler and clears the
 * references.
 */
#define TRACE

#region Usings
using System;
using System.Diagnostics;

using Krug.GraphicEngine.Algorithms;

using Krug.Objects;
using Krug.Objects.Templates;
using Krug.Objects.Complex;
using Krug.Objects.Historical;
using Krug.Objects.Events;
using Krug.Objects.Localization;
using Krug.Tools;
using Krug.Tools.Extensions;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Helpers;
using Krug.Tools.Interop;
using Krug.Tools.Security;
using Krug.Tools.Remoting;
using Krug.Tools.Mail;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.SCADA.Core.VisualClient;
using Krug.SCADA.Core;
#endregion

namespace Krugc8f23a2f237a4041b1436a4a86b0a9b5
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Text;
		private BoundValue _Value;

		public float Value
		{ 
			get { 
				// When unbound, the getter returns the AsSingle of a fresh Single-typed
				// AttributeValue instead of throwing.
				if (_Value==null)
					return new AttributeValue(AttributeValue.TypeCode.Single ).AsSingle;
				return _Value.GetValue().AsSingle;
			}
			set { 
				// Writes made while unbound are dropped; otherwise the float is wrapped in a new
				// AttributeValue.
				if (_Value!=null) _Value.SetValue(new AttributeValue(value));;
			}
		}
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f1dbfc09-66a2-468f-b1a5-f96ae1302397"));
			
			_OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( new EventHandler( OnOnTransformationText ) );
			
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");

			// If GetEventSourceInstance returned null, this throws NullReferenceException before
			// the start hook runs.
			Transformation_Text.OnTransformation += new EventHandler(_OnOnTransformationText_Proxy.OnEvent);
			
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			
			// Needs the proxy field from a completed load; it must run before the field is nulled
			// below, otherwise the delegate cannot be built.
			Transformation_Text.OnTransformation -= new EventHandler(_OnOnTransformationText_Proxy.OnEvent);
			
			_OnOnTransformationText_Proxy = null;

			_primitive = null;
			Transformation_Text = null;
		}

		private void OnOnTransformationText( object sender, EventArgs e )
		{
			
			try
			{
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection() ;
				// No pairs are added, so only the current text, Value, the client and a fixed Guid
				// drive the result.
				var text =AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Value, _inOutValuePairCollection, Client ,new Guid("c0f67699-32da-4ffc-b50e-2c82106a865a"));
				Client.Text = text.ToString();
				}
			catch (Exception ex)
			{
				// Any failure is logged as a warning with event id 0, and Client.Text keeps its
				// previous value.
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}


		private void _StartUserCode()
		{
        	try
	        {
	        }
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}
	}
}
