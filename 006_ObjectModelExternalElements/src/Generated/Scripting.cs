/*
 * Each nested namespace holds a script loader class that binds one graphic primitive from the
 * hosting ScriptModule to script logic. The host calls _KrugScriptLoad first. It stores the module
 * and casts its Client to the primitive type, then resolves bound arguments by Guid and fetches
 * named event sources from the client. Where a class has transformation handlers, it subscribes
 * them through EventProxy objects and finally runs _StartUserCode. Each handler builds a table of
 * input/output pairs, passes the primitive's current property value and a bound argument to an
 * algorithm, and writes the result back to the primitive. _Stop runs the user stop hook,
 * unsubscribes through the same proxies, and then clears the references.
 */
namespace Krug229fd2b937dc43cabcaa6a6d3573eb91
{
	/// <summary>
	/// Loader for an RtfText primitive with two OnTransformation subscriptions: one rewrites Text
	/// from the Number13 binding, the other rewrites Visibility from the Value binding.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		/// <summary>
		/// The module's client, cast to RtfText in _KrugScriptLoad; both handlers read its current
		/// property and assign the computed one back to it.
		/// </summary>
		private global::Krug.GraphicEngine.Primitives.RtfText Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		/// <summary>
		/// The proxy is kept in a field so that _Stop can remove exactly the OnEvent delegate that
		/// was added; a newly built proxy would not match the subscription.
		/// </summary>
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		/// <summary>
		/// Resolved by the name "_primitive" through GetEventSourceInstance and set to null in
		/// _Stop; no handler here reads it.
		/// </summary>
		private global::Krug.GraphicEngine.Primitives.RtfText _primitive;
		/// <summary>
		/// Event source whose OnTransformation triggers OnOnTransformationText; the reference is
		/// needed again in _Stop to unsubscribe.
		/// </summary>
		private global::Krug.GraphicEngine.Transformation Transformation_Text;
		private global::Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Binding resolved by Guid during load; it stays null before _KrugScriptLoad runs, or if
		/// the lookup yields null, and both accessors guard against that.
		/// </summary>
		private global::Krug.Tools.Binding.BoundValue _Number13;


		#region Properties

		public float Number13
		{
			get
			{
				// Without a binding, the getter returns the AsSingle of a fresh Single-typed
				// AttributeValue instead of throwing NullReferenceException.
				if (_Number13 == null)
					return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return _Number13.GetValue().AsSingle;
			}
			set
			{
				// With no binding, an assignment is silently discarded rather than stored
				// anywhere.
				if (_Number13 != null)
					_Number13.SetValue(new global::Krug.Tools.AttributeValue(value));
			}
		}

		#endregion
		/// <summary>
		/// Boolean binding that feeds OnOnTransformationVisibility; it is resolved by its own Guid
		/// at load.
		/// </summary>
		private global::Krug.Tools.Binding.BoundValue _Value;

		public bool Value
		{
			get
			{
				// Same null fallback as Number13, here using a fresh Boolean-typed AttributeValue.
				if (_Value == null)
					return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if (_Value != null)
					_Value.SetValue(new global::Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// The order matters: bindings and proxies must exist before the subscriptions can
		/// reference them, and _StartUserCode runs last so that it sees a fully wired object.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			// Throws InvalidCastException if the module's client is not an RtfText, which aborts
			// the rest of the load.
			Client = (global::Krug.GraphicEngine.Primitives.RtfText)module.Client;
			// ArgumentEngine must be an ArgumentEngineWithBoundValues or the cast throws; the Guid
			// selects which script argument this binding represents.
			_Number13 =  ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
			_Value =  ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));
			// Each proxy wraps one private handler, and its OnEvent method is what gets attached
			// to the event.
			_OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationText);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			// Event sources are looked up by string name; if a lookup returns null, the cast keeps
			// it null and the later += throws NullReferenceException.
			_primitive = (global::Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Text = (global::Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			Transformation_Visibility = (global::Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// Subscription happens only after the proxies and transformation fields are assigned,
			// because both are dereferenced on this line.
			Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			// Runs after all wiring, so any exception it raises is logged and does not undo the
			// subscriptions.
			_StartUserCode();
		}

		/// <summary>
		/// The user stop hook runs first, while subscriptions and references are still intact.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			// Unsubscribing must come before the proxy fields are nulled; reversed, the -= would
			// dereference null and throw.
			Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			// Clearing the fields drops this loader's references; calling _Stop a second time
			// would then throw on the -= lines.
			_OnOnTransformationText_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Text = null;
			Transformation_Visibility = null;
		}
		/// <summary>
		/// Recomputes the client's text whenever Transformation_Text raises OnTransformation.
		/// </summary>
		private void OnOnTransformationText( object sender, global::System.EventArgs e)
		{
			try
			{
				// No input/output pairs are added for the text transformation, so the algorithm
				// receives an empty table.
				var array = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				// Receives the current Text and the BoundValue object itself rather than its
				// value, together with the client and a Guid identifying this transformation.
				var result = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Number13, array, (global::Krug.Tools.Scripting.IScriptModuleClient)Client, new global::System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
				// The algorithm's result is turned into a string with ToString before it replaces
				// the text.
				Client.Text = result.ToString();
			}
			catch(global::System.Exception x)
			{
				// Any failure is logged as a Warning trace with event id 0 and swallowed, so the
				// exception never reaches the code that raised the event.
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}

		}
		/// <summary>
		/// Recomputes the client's Visibility whenever Transformation_Visibility raises
		/// OnTransformation.
		/// </summary>
		private void OnOnTransformationVisibility( object sender, global::System.EventArgs e)
		{
			try
			{
				// Builds a two-row table: object input 0 pairs with Int32 output 0, and object
				// input 1 pairs with Int32 output 1.
				var array = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				// Inputs are stored as Object-typed AttributeValues holding boxed ints, while
				// outputs are Int32-typed.
				global::Krug.Tools.AttributeValue val = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Object);
				val.AsObject = 0;
				global::Krug.Tools.AttributeValue val2 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Int32);
				val2.AsInt32 = 0;
				array.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(val, val2));
				global::Krug.Tools.AttributeValue val3 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Object);
				val3.AsObject = 1;
				global::Krug.Tools.AttributeValue val4 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Int32);
				val4.AsInt32 = 1;
				array.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(val3, val4));
				// Client is cast to Primitive to reach Visibility; the current value, the Value
				// binding, the pair table, the client and a transformation Guid yield the new
				// VisibilityX.
				global::Krug.GraphicEngine.VisibilityX result = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((global::Krug.GraphicEngine.Primitive)Client).Visibility, _Value, array, (global::Krug.Tools.Scripting.IScriptModuleClient)Client, new global::System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
				((global::Krug.GraphicEngine.Primitive)Client).Visibility = result;
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}

		}
		/// <summary>
		/// The try body is empty, so this hook has no effect; anything added there that throws is
		/// logged as a warning instead of failing the load.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		/// <summary>
		/// Mirrors _StartUserCode for shutdown, with the same warning-level logging of exceptions.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krugdc57ff9fb82d4b51b719bb0e8007aa21
{
	/// <summary>
	/// Loader for a StrightLine primitive; it has no bindings or event subscriptions, only the load
	/// and stop hooks.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.StrightLine Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private global::Krug.GraphicEngine.Primitives.StrightLine _primitive;
		/// <summary>
		/// Stores the module, casts the client and resolves "_primitive", then runs the start hook;
		/// a wrong client type throws InvalidCastException here.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			_primitive = (global::Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// There are no event subscriptions to undo, so stopping only runs the user hook and clears
		/// _primitive.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		/// <summary>
		/// The try body is empty; an exception from code placed here would be traced as a warning.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		/// <summary>
		/// The stop counterpart, which logs failures the same way.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krug882468f51f934bca9f111027c7b43514
{
	/// <summary>
	/// A second StrightLine loader with the same minimal load/stop shape as the previous one.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.StrightLine Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private global::Krug.GraphicEngine.Primitives.StrightLine _primitive;
		/// <summary>
		/// Module and client are stored before the name lookup, because that lookup goes through
		/// Module.Client.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			_primitive = (global::Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// Only the user hook and clearing of _primitive happen here.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krug82e19a3a5a9d47e484d2a06f57993316
{
	/// <summary>
	/// Loader for a VolumeRectangle that exposes one read-only float binding and subscribes to no
	/// transformations.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.VolumeRectangle Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private global::Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		/// <summary>
		/// Resolved from the argument engine by Guid during load.
		/// </summary>
		private global::Krug.Tools.Binding.BoundValue _Number1;


		#region Properties

		/// <summary>
		/// Get-only, so the binding can be read through this class but not written.
		/// </summary>
		public float Number1
		{
			get
			{
				// Before load, or if no binding was found, this yields the value of a default
				// Single AttributeValue.
				if (_Number1 == null)
					return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return _Number1.GetValue().AsSingle;
			}
		}

		#endregion
		/// <summary>
		/// The binding is resolved before "_primitive" so that it is already available when
		/// _StartUserCode runs.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;
			// Fails with InvalidCastException if the module's ArgumentEngine lacks bound-value
			// support.
			_Number1 =  ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("a8a4ccc7-67cb-458d-89e8-e84bc1a9c21f"));
			_primitive = (global::Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// The binding field is not cleared here; only _primitive is.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krugd1cfb5e751024ce68db02ed0cfba1043
{
	/// <summary>
	/// RtfText loader with no bindings or transformation handlers.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.RtfText Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private global::Krug.GraphicEngine.Primitives.RtfText _primitive;
		/// <summary>
		/// Casts the client to RtfText and looks up "_primitive" before calling the start hook.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.RtfText)module.Client;
			_primitive = (global::Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// Runs the stop hook and releases _primitive.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krug2d72227b3ec1448eab554eaf716decbb
{
	/// <summary>
	/// RtfText loader whose only transformation maps the Indikacia boolean binding to the
	/// primitive's visibility.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.RtfText Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private global::Krug.GraphicEngine.Primitives.RtfText _primitive;
		private global::Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Boolean binding consumed by OnOnTransformationVisibility and resolved by Guid in
		/// _KrugScriptLoad.
		/// </summary>
		private global::Krug.Tools.Binding.BoundValue _Indikacia;

		public bool Indikacia
		{
			get
			{
				// Falls back to the value of a fresh Boolean AttributeValue when unbound.
				if (_Indikacia == null)
					return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Indikacia.GetValue().AsBoolean;
			}
			set
			{
				// Without a binding the assignment does nothing.
				if (_Indikacia != null)
					_Indikacia.SetValue(new global::Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Follows the same wiring order: binding, then proxy, then event sources, then
		/// subscription, then start hook.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.RtfText)module.Client;
			// The Guid here identifies the Indikacia argument in the module's argument engine.
			_Indikacia =  ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("8740c250-8383-4be9-8e75-81cd2ddd2644"));
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = (global::Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (global::Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// If "Transformation_Visibility" resolves to null, this line throws and _StartUserCode
			// is never reached.
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			_StartUserCode();
		}

		/// <summary>
		/// Stop hook first, then unsubscribe with the stored proxy, then clear the fields.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			// Uses the same proxy instance that was subscribed; a different instance would leave
			// the handler attached.
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Visibility = null;
		}
		/// <summary>
		/// Triggered by Transformation_Visibility's OnTransformation and writes back the computed
		/// visibility.
		/// </summary>
		private void OnOnTransformationVisibility( object sender, global::System.EventArgs e)
		{
			try
			{
				// Here the table is keyed by booleans: input true pairs with output 0 and input
				// false pairs with output 1, the reverse orientation of the Ellipse brush tables
				// below.
				var array = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				global::Krug.Tools.AttributeValue val = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Object);
				val.AsObject = true;
				global::Krug.Tools.AttributeValue val2 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Int32);
				val2.AsInt32 = 0;
				array.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(val, val2));
				// Second row of the table, pairing false with 1.
				global::Krug.Tools.AttributeValue val3 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Object);
				val3.AsObject = false;
				global::Krug.Tools.AttributeValue val4 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Int32);
				val4.AsInt32 = 1;
				array.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(val3, val4));
				// Passes the current Visibility and the Indikacia BoundValue object with this
				// table; the returned VisibilityX replaces the client's visibility.
				global::Krug.GraphicEngine.VisibilityX result = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((global::Krug.GraphicEngine.Primitive)Client).Visibility, _Indikacia, array, (global::Krug.Tools.Scripting.IScriptModuleClient)Client, new global::System.Guid("5568d338-3c52-4e2f-899e-e5e93e1ce7f8"));
				((global::Krug.GraphicEngine.Primitive)Client).Visibility = result;
			}
			catch(global::System.Exception x)
			{
				// Failures are traced at Warning level and swallowed, so the primitive keeps its
				// previous visibility.
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}

		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krugd09b00fc67464ab28b32d943e67c2330
{
	/// <summary>
	/// Loader for a Rectangle primitive with only the load and stop hooks.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.Rectangle Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private global::Krug.GraphicEngine.Primitives.Rectangle _primitive;
		/// <summary>
		/// Throws InvalidCastException if the client is not a Rectangle.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			_primitive = (global::Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// Stopping clears only _primitive after the user hook runs.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krug6e9e43c6419e4cb2bcb351bccbb9440d
{
	/// <summary>
	/// Loader for an Image primitive with no bindings or handlers.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.Image Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private global::Krug.GraphicEngine.Primitives.Image _primitive;
		/// <summary>
		/// Stores the module, casts to Image and resolves "_primitive" before starting user code.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.Image)module.Client;
			_primitive = (global::Krug.GraphicEngine.Primitives.Image)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// There is nothing to unsubscribe; it runs the stop hook and clears _primitive.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krug67d79aec59484b04a8a8e91a0acfaa5f
{
	/// <summary>
	/// Image loader that exposes one read-only boolean binding and no transformation handlers.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.Image Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private global::Krug.GraphicEngine.Primitives.Image _primitive;
		/// <summary>
		/// Looked up by Guid during load and left set after _Stop.
		/// </summary>
		private global::Krug.Tools.Binding.BoundValue _Value;


		#region Properties

		/// <summary>
		/// Read-only view of the binding; there is no setter in this class.
		/// </summary>
		public bool Value
		{
			get
			{
				// Default Boolean AttributeValue result when the binding is missing.
				if (_Value == null)
					return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}

		#endregion
		/// <summary>
		/// The binding is resolved before "_primitive", and the start hook comes last.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.Image)module.Client;
			_Value =  ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("778e4808-9f79-45c0-8afb-47160ce227a0"));
			_primitive = (global::Krug.GraphicEngine.Primitives.Image)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}

		/// <summary>
		/// Runs the stop hook and clears _primitive only.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krug1596d1f5a68b44b29899c851f8874210
{
	/// <summary>
	/// Loader for an Ellipse that drives its fill brush from the Value boolean binding.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.Ellipse Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		/// <summary>
		/// Stored so _Stop can detach the same OnEvent delegate from Transformation_FillBrush.
		/// </summary>
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
		private global::Krug.GraphicEngine.Primitives.Ellipse _primitive;
		private global::Krug.GraphicEngine.Transformation Transformation_FillBrush;
		/// <summary>
		/// Boolean binding read by OnOnTransformationFillBrush; it is null until load.
		/// </summary>
		private global::Krug.Tools.Binding.BoundValue _Value;

		public bool Value
		{
			get
			{
				// Falls back to the value of a default Boolean AttributeValue when unbound.
				if (_Value == null)
					return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				// Writes are ignored while no binding exists.
				if (_Value != null)
					_Value.SetValue(new global::Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Resolves the binding, builds the proxy, fetches both event sources, subscribes, and then
		/// starts user code.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.Ellipse)module.Client;
			_Value =  ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("8240d012-ce69-49e9-9761-ee901ba5c3e3"));
			_OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
			_primitive = (global::Krug.GraphicEngine.Primitives.Ellipse)Module.Client.GetEventSourceInstance("_primitive");
			// Resolved by name; a missing source would make the next line throw
			// NullReferenceException.
			Transformation_FillBrush = (global::Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
			Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Detaches before the proxy field is nulled, since the -= needs the live proxy.
			Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
			_OnOnTransformationFillBrush_Proxy = null;
			_primitive = null;
			Transformation_FillBrush = null;
		}
		/// <summary>
		/// Recomputes the ellipse's FillBrush whenever Transformation_FillBrush raises
		/// OnTransformation.
		/// </summary>
		private void OnOnTransformationFillBrush( object sender, global::System.EventArgs e)
		{
			try
			{
				// Two rows: input false pairs with output 0, and input true pairs with output 1.
				var array = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				global::Krug.Tools.AttributeValue val = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Object);
				val.AsObject = false;
				global::Krug.Tools.AttributeValue val2 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Int32);
				val2.AsInt32 = 0;
				array.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(val, val2));
				global::Krug.Tools.AttributeValue val3 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Object);
				val3.AsObject = true;
				global::Krug.Tools.AttributeValue val4 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Int32);
				val4.AsInt32 = 1;
				array.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(val3, val4));
				// Client is cast to ClosedFigure to reach FillBrush; the discrete brush algorithm
				// receives the current brush, the binding, the table, the client and a Guid, and
				// returns the new BrushX.
				global::Krug.Tools.Colors.BrushX result = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(((global::Krug.GraphicEngine.ClosedFigure)Client).FillBrush, _Value, array, (global::Krug.Tools.Scripting.IScriptModuleClient)Client, new global::System.Guid("31f6d5e3-86ae-4ca7-9add-a61f1b4a59a1"));
				((global::Krug.GraphicEngine.ClosedFigure)Client).FillBrush = result;
			}
			catch(global::System.Exception x)
			{
				// Errors are traced at Warning level and the current brush is left unchanged.
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}

		}
		/// <summary>
		/// Empty try body; it exists as the start hook and logs any exception.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		/// <summary>
		/// Empty stop hook with the same logging.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
namespace Krug8c55e8bebfca41f991d714f07ec31bbd
{
	/// <summary>
	/// A second Ellipse fill-brush loader with the same wiring as the previous class; its binding
	/// Guid is different, while its table and transformation Guid are the same.
	/// </summary>
	public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Scripting.IStandartScript{
		private global::Krug.GraphicEngine.Primitives.Ellipse Client;
		private global::Krug.Tools.Scripting.ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
		private global::Krug.GraphicEngine.Primitives.Ellipse _primitive;
		private global::Krug.GraphicEngine.Transformation Transformation_FillBrush;
		/// <summary>
		/// Resolved from its own argument Guid during load.
		/// </summary>
		private global::Krug.Tools.Binding.BoundValue _Value;

		public bool Value
		{
			get
			{
				// Default Boolean fallback when no binding was resolved.
				if (_Value == null)
					return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				// Assignments are dropped when unbound.
				if (_Value != null)
					_Value.SetValue(new global::Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Same load order as the other fill-brush loader, ending with the start hook.
		/// </summary>
		public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (global::Krug.GraphicEngine.Primitives.Ellipse)module.Client;
			_Value =  ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("3c85e1d7-388c-4907-a948-36d4ed754ea4"));
			// The proxy is created before the subscription that uses its OnEvent.
			_OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
			_primitive = (global::Krug.GraphicEngine.Primitives.Ellipse)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_FillBrush = (global::Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
			Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
			_StartUserCode();
		}

		/// <summary>
		/// Runs the stop hook, detaches through the stored proxy, then clears the references.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
			_OnOnTransformationFillBrush_Proxy = null;
			_primitive = null;
			Transformation_FillBrush = null;
		}
		/// <summary>
		/// Triggered by Transformation_FillBrush; maps the Value binding through a false→0, true→1
		/// table to a new FillBrush.
		/// </summary>
		private void OnOnTransformationFillBrush( object sender, global::System.EventArgs e)
		{
			try
			{
				var array = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				global::Krug.Tools.AttributeValue val = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Object);
				val.AsObject = false;
				global::Krug.Tools.AttributeValue val2 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Int32);
				val2.AsInt32 = 0;
				array.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(val, val2));
				global::Krug.Tools.AttributeValue val3 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Object);
				val3.AsObject = true;
				global::Krug.Tools.AttributeValue val4 = new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Int32);
				val4.AsInt32 = 1;
				array.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair(val3, val4));
				// The returned BrushX replaces the current FillBrush only if the call completes
				// without throwing.
				global::Krug.Tools.Colors.BrushX result = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(((global::Krug.GraphicEngine.ClosedFigure)Client).FillBrush, _Value, array, (global::Krug.Tools.Scripting.IScriptModuleClient)Client, new global::System.Guid("31f6d5e3-86ae-4ca7-9add-a61f1b4a59a1"));
				((global::Krug.GraphicEngine.ClosedFigure)Client).FillBrush = result;
			}
			catch(global::System.Exception x)
			{
				// Exceptions are logged as warnings and not rethrown.
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}

		}
		/// <summary>
		/// Empty start hook whose failures would be traced as warnings.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}

		/// <summary>
		/// Empty stop hook, which runs before the unsubscription in _Stop.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(global::System.Exception x)
			{
				Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, (object) x);
			}
		}
	}
}
