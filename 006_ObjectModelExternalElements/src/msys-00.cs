using System;
using Ralvatix.GraphicEngine;
using Ralvatix.GraphicEngine.Primitives;
using Ralvatix.Tools;
using Ralvatix.Tools.Binding;
using Ralvatix.Tools.Logging;
using Ralvatix.Tools.Scripting;
using Ralvatix.Tools.Scripting.Arguments;
using Ralvatix.Tools.Scripting.EventsBasedScripting;
using Ralvatix.GraphicEngine.Algorithms;

namespace Jallatro
{
	public sealed class _RalvatixScriptLoader : MarshalByRefObject, IStandartScript
	{
		ScriptModule Module;
		Ralvatix.GraphicEngine.Primitives.Rectangle Client;
		EventProxy _OnOnTransformationVisibility_Proxy;
		Ralvatix.GraphicEngine.Primitives.Rectangle _primitive;
		Ralvatix.GraphicEngine.Transformation Transformation_Visibility;
		BoundValue _Value = null;
		
		public bool Value
		{
			get
			{
				if(_Value == null) 
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null)
					_Value.SetValue(new AttributeValue(value));
			}
		}
		
		public void _RalvatixScriptLoad(ScriptModule module) 
		{
			Module = module;
			Client = (Ralvatix.GraphicEngine.Primitives.Rectangle)module.Client;
			
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("254ddf74-3f2d-4160-9c3e-8b96a7ff22f8"));
			_OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
			_primitive = (Ralvatix.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Ralvatix.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			_StartUserCode();
		}
		
		public void _Stop() 
		{
			_StopUserCode();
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
				_Pairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Boolean){AsObject = true}, new AttributeValue(AttributeValue.TypeCode.Visibility){AsInt32 = (int)VisibilityX.Visible}));
				_Pairs.Add(new InOutValuePair(new AttributeValue(AttributeValue.TypeCode.Boolean){AsObject = false}, new AttributeValue(AttributeValue.TypeCode.Visibility){AsInt32 = (int)VisibilityX.Invisible}));
				VisibilityX _return = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _Pairs, Client, new Guid("11cfde5d-67ce-465f-a24f-97eb7e209680"));
				Client.Visibility = _return;
			}
			catch(Exception ex)
			{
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
