/*
 * Drives the visibility of a graphic group from one bound boolean argument. _KrugScriptLoad stores
 * the module and its Group client and looks up the bound value by Guid. It then wraps
 * OnOnTransformationVisibility in an event proxy and attaches that proxy to the
 * Transformation_Visibility event source. Each time that transformation fires, the handler builds
 * a two-entry key/value table and lets AlgorithmBasicTransformVisibilityX compute the new
 * Client.Visibility. _Stop must follow a load: it runs the stop hook, detaches the handler and
 * drops the references.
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

namespace Krug050e07eb6bd04fea9b79b2180855d999
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.GraphicEngine.Group Client;
		private ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Krug.GraphicEngine.Group _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Looked up by Guid in _KrugScriptLoad and null until then; it stays null if GetBoundValue
		/// returns null, and the IsLightPenSet accessors allow for that.
		/// </summary>
		private BoundValue _IsLightPenSet;

		public bool IsLightPenSet
		{ 
			get { 
				// When unbound, the getter does not throw; it returns the AsBoolean of a fresh
				// Boolean-typed AttributeValue.
				if (_IsLightPenSet==null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean ).AsBoolean;
				return _IsLightPenSet.GetValue().AsBoolean;
			}
			set { 
				// Writes to an unbound property are dropped silently; otherwise the bool is
				// wrapped in a new AttributeValue and pushed through the bound value.
				if (_IsLightPenSet!=null) _IsLightPenSet.SetValue(new AttributeValue(value));;
			}
		}
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Group)module.Client;
			// The cast throws InvalidCastException if the argument engine is another kind, which
			// stops the load before any handler is attached.
			_IsLightPenSet = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e85ec11b-5bef-4074-abd5-59ad81950db1"));
			
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( new EventHandler( OnOnTransformationVisibility ) );
			
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

			// The event holds the proxy's OnEvent, not the handler itself. _Stop removes it with a
			// new delegate over the same proxy instance, which matches because delegate equality
			// compares target and method.
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			
			// Must run before the proxy field is nulled below, because building the delegate reads
			// that field. Calling _Stop without a prior load throws NullReferenceException here.
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			_OnOnTransformationVisibility_Proxy = null;

			_primitive = null;
			Transformation_Visibility = null;
		}

		private void OnOnTransformationVisibility( object sender, EventArgs e )
		{
			
			try
			{
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection() ;

				// Keys are Object-typed AttributeValues holding boxed ints and values are
				// Int32-typed; key 0 pairs with 0 and key 1 with 1.
				var _key_1 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_1.AsObject = 0;
				var _value_1 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_1.AsInt32 = 0;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_1,_value_1));

				var _key_2 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_2.AsObject = 1;
				var _value_2 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_2.AsInt32 = 1;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_2,_value_2));
				// Passes the current visibility, the bound argument, the table, the client and a
				// fixed Guid; the result is written back only after the call returns.
				var visibility = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _IsLightPenSet, _inOutValuePairCollection, Client ,new Guid("d51ddf91-e0d0-4629-9adb-15c2dbde386f"));
				Client.Visibility = visibility;
				}
			catch (Exception ex)
			{
				// An exception from the algorithm or the assignment is logged as a warning with
				// event id 0 and swallowed, so Client.Visibility keeps its previous value.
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
