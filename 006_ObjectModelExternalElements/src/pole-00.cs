/*
 * Drives a graphic group's visibility from one bound boolean argument. On load it caches the
 * module's client group, looks up the bound value and two named event sources, then subscribes to
 * the transformation's event through an event proxy. Each event recomputes Client.Visibility.
 * _Stop reverses this, running the user stop hook first and then detaching the handler.
 */
using System;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine.Algorithms;

namespace Garrarix
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		ScriptModule Module;
		Krug.GraphicEngine.Group Client;
		EventProxy _OnOnTransformationVisibility_Proxy;
		Krug.GraphicEngine.Group _primitive;
		Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// Read by Value and by the visibility handler; stays null until load.
		/// </summary>
		BoundValue _Value = null;
		
		public bool Value
		{
			get
			{
				// Before load, or if the lookup gave null, the getter returns the AsBoolean of a
				// fresh Boolean AttributeValue instead of reading a binding.
				if(_Value == null) 
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				// Writes are dropped while unbound.
				if(_Value != null)
					_Value.SetValue(new AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(ScriptModule module) 
		{
			Module = module;
			Client = (Krug.GraphicEngine.Group)module.Client;
			
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0c119d97-3b4a-4031-8300-d293b645fb07"));
			// The proxy's OnEvent is what gets subscribed, so _Stop must unsubscribe through this
			// same proxy instance.
			_OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// Subscribing last means the handler never runs before _Value and Client are set.
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			_StartUserCode();
		}
		
		public void _Stop() 
		{
			_StopUserCode();
			// A new delegate over the same target and method compares equal, so this removes the
			// one added at load.
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Visibility = null;
		}
		
		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
				InOutValuePairCollection _Pairs = new InOutValuePairCollection();
				// The table pairs a false input with Visible and a true input with Invisible.
				_Pairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Boolean){AsObject = false}, new AttributeValue(AttributeValue.TypeCode.Visibility){AsInt32 = (int)VisibilityX.Visible}));
				_Pairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Boolean){AsObject = true}, new AttributeValue(AttributeValue.TypeCode.Visibility){AsInt32 = (int)VisibilityX.Invisible}));
				// The library function receives the current visibility, the bound value, the
				// table, the group and a fixed id; its result replaces the group's visibility.
				VisibilityX _return = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _Pairs, Client, new Guid("f5e63576-369f-4a4c-86ef-5fbc36d2774c"));
				Client.Visibility = _return;
			}
			catch(Exception ex)
			{
				// A failure is logged as a warning and leaves Client.Visibility as it was.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
	}
}
