/*
 * Connects an RtfText client to two Transformation event sources and, when either fires,
 * recomputes the client's text or visibility from bound arguments. _KrugScriptLoad must run first:
 * it resolves two bound values by Guid, wraps both handlers in EventProxy objects and subscribes
 * them, and _Stop removes those same proxies. The text handler feeds the current text and the
 * float binding through a string transform. The visibility handler feeds the current visibility,
 * the bool binding and two value pairs through a visibility transform. Handler exceptions are
 * logged as warnings, not rethrown.
 */
using System; 
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;

using Krug.Tools; 
using Krug.Tools.Loader;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Logging; 
using Krug.Tools.Loader.Plugins;

using Krug.ObjectModel;
using Krug.ObjectModel.Reports;
using Krug.ObjectModel.AlarmServiceInterfaces;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Primitives.Parameters;
using Krug.GraphicEngine.Algorithms;

using Krug.Tools.Binding;

using Krug.Reporting.Core;

namespace Krugda78b3bdeba94a4c902ab0af1ac0fb2f
{
	/// <summary>
	//// Это скрипт.  
	//// Имя скрипта: "Text/Expression_4".  
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript  
	{
		//ассоциированные переменные
		private RtfText Client = null;
		private ScriptModule Module = null;
		
		//события
			private EventProxy _OnOnTransformationText_Proxy = null;
			
			/// <summary>
			/// Proxies are kept in fields so _Stop can detach the same OnEvent delegates that were
			/// attached; a delegate taken from a new proxy instance would not match, and nothing
			/// would be removed.
			/// </summary>
			private EventProxy _OnOnTransformationVisibility_Proxy = null;
			
		//переменные
		   private RtfText _primitive = null; 
		   private Transformation Transformation_Text = null; 
		   private Transformation Transformation_Visibility = null; 
		   private BoundValue _Number1 = null;
		   private BoundValue _Value = null;
		   
		//методы для работы с аргументами
		public float Number1
		{
			get 
			{
				// With no binding, such as before load, this returns the value of a fresh
				// Single-typed AttributeValue instead of throwing.
				if (_Number1 == null) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle;
				return _Number1.GetValue().AsSingle;
			}
			set 
			{
				if (_Number1 != null) _Number1.SetValue(new AttributeValue(value));
			}
		}
		public bool Value
		{
			get 
			{
				if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set 
			{
				if (_Value != null) _Value.SetValue(new AttributeValue(value));
			}
		}
		
		//главный метод - начать работу
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// The as-cast gives null for a client that is not an RtfText; both handlers would then
			// fail on Client and only log a warning.
			Client = module.Client as RtfText;
				// The engine must be an ArgumentEngineWithBoundValues, otherwise the as-cast
				// yields null, this line throws and load stops before any handler is subscribed.
				_Number1 = (Module.ArgumentEngine as ArgumentEngineWithBoundValues).GetBoundValue(new System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
				_Value = (Module.ArgumentEngine as ArgumentEngineWithBoundValues).GetBoundValue(new System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));
				_OnOnTransformationText_Proxy = new EventProxy(OnOnTransformationText);
				_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
				_primitive = Module.Client.GetEventSourceInstance("_primitive") as RtfText;
				Transformation_Text = Module.Client.GetEventSourceInstance("Transformation_Text") as Transformation;
				Transformation_Visibility = Module.Client.GetEventSourceInstance("Transformation_Visibility") as Transformation;
				// Subscription comes after Client and both bindings are set, so a handler never
				// runs with them unassigned.
				Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
				Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			_StartUserCode();
		}

		//главный метод - "закончить работу"
		public void _Stop()
		{
			_StopUserCode();
			// This relies on the proxies and sources stored by a completed load; if load did not
			// finish, these fields can be null and this line throws.
			Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationText_Proxy = null; 
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Text = null;
			Transformation_Visibility = null;
		}

		
		//демаскировка методов
		private void OnOnTransformationText(object sender, EventArgs e) // from Transformation
		{
			try 
			{
				InOutValuePairCollection pairs = new InOutValuePairCollection(); 
						// The BoundValue itself is passed rather than its float, together with the
						// client and a fixed Guid; the returned string replaces Client.Text.
						string text = AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, 
					_Number1, 
				pairs, 
			Client, 
		new Guid("6e9e2943-6269-4a24-a4ef-f911e6838697")); Client.Text = text.ToString();	
			}
			catch (Exception ex)
			{
				// The exception is logged with event id 0 and swallowed, so a failed transform
				// leaves Client.Text unassigned.
				Log.System.TraceData(TraceEventType.Warning, 0, ex); 
			}
		}
		private void OnOnTransformationVisibility(object sender, EventArgs e) // from Transformation
		{
			try 
			{
				// Two pairs are added in order, inputs typed Object and outputs Int32: input 0
				// maps to output 0 and input 1 maps to output 1.
				InOutValuePairCollection pairs = new InOutValuePairCollection(); 
						{ AttributeValue from = new AttributeValue(AttributeValue.TypeCode.Object);
					from.AsObject = 0;
				AttributeValue to = new AttributeValue(AttributeValue.TypeCode.Int32);
					to.AsInt32 = 0;
				pairs.Add(new InOutValuePair(from, to)); }{ AttributeValue from = new AttributeValue(AttributeValue.TypeCode.Object);
					from.AsObject = 1;
				AttributeValue to = new AttributeValue(AttributeValue.TypeCode.Int32);
					to.AsInt32 = 1;
				pairs.Add(new InOutValuePair(from, to)); }	VisibilityX visibility = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, 
					_Value, 
				pairs, 
			Client, 
		new Guid("20d554f2-8971-4224-a786-4fb0c39b7138")); 
			Client.Visibility = visibility; 

			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex); 
			}
		}
		

		//перенос выполняемого пользовательского кода в точку начала выполнения
		private void _StartUserCode()
		{
			// Start code is guarded so that an exception is logged instead of escaping
			// _KrugScriptLoad after the handlers are subscribed.
			try 
			{
						
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}

		//перенос выполняемого пользовательского кода в точку окончания выполнения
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
