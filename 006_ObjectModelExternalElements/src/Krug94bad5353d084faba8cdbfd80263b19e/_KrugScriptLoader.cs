/*
 * Ties an RtfText primitive's text and visibility to two bound arguments. _KrugScriptLoad binds
 * the values, resolves named event sources from the module's client and subscribes a handler to
 * each Transformation's OnTransformation event. Each event recomputes either the client's Text
 * from Number8 or its Visibility from Value, and logs any exception as a warning instead of
 * letting it escape. _Stop reverses those subscriptions and clears the references, so it depends
 * on _KrugScriptLoad having run first.
 */
using System;
	using System.Linq;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.FunctionsScripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.ArgumentSetScripting;
using Krug.Tools.Scripting.ComplexArgumentsScripting;
using Krug.Tools.Scripting.PredicateScripting;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Calculation;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Commands;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;

using Krug.EnvironmentX;

using Krug.ObjectModel;
using Krug.ObjectModel.Renderers;

using Krug.ObjectModel.Alarm;
using Krug.ObjectModel.Alarm.Enumerations;

using System.Windows.Forms;

using Krug.ObjectModel.Reports;
using Krug.ObjectModel.Reports.Samples;
using Krug.Reporting.Core;

using Krug.ObjectModel.Trends;

using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.TimeDiagramExport;

namespace Krug94bad5353d084faba8cdbfd80263b19e
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		/// <summary>
		/// Cast from the module's client on load; both handlers read their current Text or
		/// Visibility from it and write the result back to it.
		/// </summary>
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private ScriptModule Module;

		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Text;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		private Krug.Tools.Binding.BoundValue _Number8;
		private Krug.Tools.Binding.BoundValue _Value;
		
		/// <summary>
		/// When the argument is not bound, the getter returns the default of a freshly built Single
		/// AttributeValue, and the setter does nothing.
		/// </summary>
		public float Number8{
			get{
				if(_Number8==null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				return _Number8.GetValue().AsSingle;
			}
			set{
				if(_Number8!=null) _Number8.SetValue(new Krug.Tools.AttributeValue( value));
			}			
		}		
		/// <summary>
		/// Same unbound behaviour as Number8, using a Boolean AttributeValue instead.
		/// </summary>
		public bool Value{
			get{
				if(_Value==null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set{
				if(_Value!=null) _Value.SetValue(new Krug.Tools.AttributeValue( value));
			}			
		}		
		//Initialization
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			this.Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			// Throws InvalidCastException if the module's ArgumentEngine is not an
			// ArgumentEngineWithBoundValues, which aborts loading before any event is subscribed.
			_Number8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));
			// The proxies are kept in fields because _Stop builds new delegates over these same
			// instances to unsubscribe; delegate equality needs the same target object.
			this._OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationText);
			this._OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationVisibility);
			this._primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			this.Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			this.Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			this.Transformation_Text.OnTransformation += new System.EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
			this.Transformation_Visibility.OnTransformation += new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
			// User start code runs only after both events are wired.
			_StartUserCode();
			return ;
		}
		public void _Stop()
		{
			// User stop code runs while the handlers are still subscribed.
			_StopUserCode();
			// Has to run before the proxy fields are nulled, because removal needs delegates bound
			// to the same proxy objects that were added.
			this.Transformation_Text.OnTransformation -= new System.EventHandler(this._OnOnTransformationText_Proxy.OnEvent);
			this.Transformation_Visibility.OnTransformation -= new System.EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
			this._OnOnTransformationText_Proxy = null;
			this._OnOnTransformationVisibility_Proxy = null;
			this._primitive = null;
			this.Transformation_Text = null;
			this.Transformation_Visibility = null;
			return;
		}
		//Event Handlers
		private void OnOnTransformationText(object sender, System.EventArgs e)
		{
			try
			{
				// The text transformation gets an empty pair collection, so no input-to-output
				// entries are supplied to it.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _InOutValuePairCollection4 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				// Passes the BoundValue field itself rather than the Number8 property, so the
				// unbound default from the property does not apply here.
				String _String4_437 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(this.Client.Text, this._Number8, _InOutValuePairCollection4, (Krug.Tools.Scripting.IScriptModuleClient)this.Client, new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));
				// Text is assigned only after the whole computation succeeds, so if it throws, the
				// previous text stays in place.
				this.Client.Text = _String4_437.ToString();

			}
			catch(Exception exc)
			{
				// Exceptions are swallowed and traced as warnings with event id 0, so one failed
				// transformation does not stop later events.
				Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}

		private void OnOnTransformationVisibility(object sender, System.EventArgs e)
		{
			try
			{
				// Builds a two-entry table for the visibility function: object input 0 maps to
				// Int32 0, and object input 1 maps to Int32 1.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _InOutValuePairCollection6 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				AttributeValue _AttributeValue6 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.SysObject);
				_AttributeValue6.AsObject = 0;
				AttributeValue _AttributeValue7 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				_AttributeValue7.AsInt32 = 0;
				_InOutValuePairCollection6.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_AttributeValue6, _AttributeValue7));
				AttributeValue _AttributeValue8 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.SysObject);
				_AttributeValue8.AsObject = 1;
				AttributeValue _AttributeValue9 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				_AttributeValue9.AsInt32 = 1;
				_InOutValuePairCollection6.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_AttributeValue8, _AttributeValue9));
				// Receives the current Visibility, the bound Value, the table above and the client
				// cast to IScriptModuleClient.
				Krug.GraphicEngine.VisibilityX _VisibilityX5_439 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(this.Client.Visibility, this._Value, _InOutValuePairCollection6, (Krug.Tools.Scripting.IScriptModuleClient)this.Client, new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));
				this.Client.Visibility = _VisibilityX5_439;

			}
			catch(Exception exc)
			{
				// As with the text handler, Visibility keeps its prior value when the calculation
				// throws.
				Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}

		//User Methods
		private void _StartUserCode()
		{
			// Empty hook for user start code. Its own try/catch keeps a failure there from
			// aborting _KrugScriptLoad.
			try
			{
				//User code

			}
			catch(Exception exc)
			{
				Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
		/// <summary>
		/// Counterpart hook for _Stop. It is caught separately so the unsubscription that follows
		/// in _Stop still runs.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
				//User code

			}
			catch(Exception exc)
			{
				Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc);
			}
		}
	}
}
