/*
 * Sets an ellipse's fill brush from a boolean argument bound by Guid, reacting to a named
 * transformation source. Loading keeps the module and client, resolves the bound value and
 * subscribes a proxied handler to that source's OnTransformation event before running the start
 * hook. Per event, the handler maps false to 0 and true to 1 in a lookup table. It hands the
 * table, the existing brush and the bound value to AlgorithmBasicTransformBrushX and assigns the
 * brush it returns to the client. _Stop calls the stop hook, removes the subscription through the
 * stored proxy and releases the references, so a load must come first.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Plugins;
using Krug.Tools.Collections;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Controls;
using Krug.GraphicEngine.Reporting;
using Krug.GraphicEngine.Reporting.Natives;
using Krug.Tools.Enums;
using Krug.Tools.Documents;
using Krug.Tools.Times;
using Krug.Tools.Units;
using Krug.ObjectModel;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.Reports;
using Krug.Tools.Binding;
namespace Krug7140e7ea587b441d9859fdfbad049de0
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
	    private Ellipse Client;
	    ScriptModule Module;
		EventProxy _OnOnTransformationFillBrush_Proxy;
		Ellipse _primitive;
        Transformation Transformation_FillBrush;
	
		BoundValue _Value;
		/// <summary>
		/// Gives false if the Guid lookup found no bound value, and skips the write in that case.
		/// </summary>
		public bool Value
		{
			get
			{
				if(_Value == null)
					return default(bool);
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null)
					_Value.SetValue(new AttributeValue(value));
			}
		}
	
		public void _KrugScriptLoad(ScriptModule module)
	    {
	        Module = module;
	        this.Client = (Ellipse) module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f96a9e13-e3e5-459a-b4d3-cf478d7251c1"));
			// Kept in a field so that _Stop can remove exactly this delegate from the event.
			_OnOnTransformationFillBrush_Proxy = new EventProxy(OnOnTransformationFillBrush);
			_primitive = (Ellipse)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_FillBrush = (Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
            Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent;
			// This runs after the event hookup, so any transformation it causes is handled.
			_StartUserCode();
		}
	
	    public void _Stop()
	    {	
	        _StopUserCode();
            // Unsubscribing uses the stored proxy, which is why the field is only cleared on the
            // next line.
            Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent;
            _OnOnTransformationFillBrush_Proxy = null;
            _primitive = null;
            Transformation_FillBrush = null;
	    }
	
    
	    
		private void OnOnTransformationFillBrush(object sender, EventArgs e) {
			try {
				
			// The table is rebuilt each time an event fires, with false paired to 0 and true
			// paired to 1.
			var lut = new InOutValuePairCollection();
			var in1 = new AttributeValue(AttributeValue.TypeCode.String);
			in1.AsObject = false;
			var out1 = new AttributeValue(AttributeValue.TypeCode.Int32);
			out1.AsInt32 = 0;
			lut.Add(new InOutValuePair(in1, out1));
			var in2 = new AttributeValue(AttributeValue.TypeCode.String);
			in2.AsObject = true;
			var out2 = new AttributeValue(AttributeValue.TypeCode.Int32);
			out2.AsInt32 = 1;
			lut.Add(new InOutValuePair(in2, out2));
			// The brush computed from the old brush, the bound value and the table replaces the
			// client's FillBrush.
			Krug.Tools.Colors.BrushX brush = AlgorithmBasicTransformBrushX.FunctionExpressionDiscret((Client).FillBrush, _Value, lut, Client, new Guid("31f6d5e3-86ae-4ca7-9add-a61f1b4a59a1"));
			(Client).FillBrush =brush;

			
			} catch(Exception ex)
			{
				// Errors are logged as warnings with event id 0 and not rethrown, so later events
				// still run.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
	
		private void _StartUserCode()
		{
			try
			{
	
			}
			catch(Exception e) 
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	
		private void _StopUserCode()
		{
			try
			{
	
			}
			catch(Exception e) 
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}	
		}
		
	}
	
}
