/*
 * Binds an RtfText primitive to two arguments: a float that sets its text, and a byte that sets
 * both its text color and its visibility. _KrugScriptLoad resolves both bound values by Guid and
 * wraps each of the three handlers in its own event proxy. It then attaches the proxies to the
 * Transformation_Text, Transformation_TextColor and Transformation_Visibility event sources. On
 * each event, a handler builds a fresh key/value table and passes it to an algorithm class along
 * with the current property value and the bound argument. The handler then writes the result back
 * to the client. _Stop detaches all three handlers and clears the references, and it must follow a
 * load.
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

namespace Krugaa1e4f491b874fb6bd22956469e50234
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.GraphicEngine.Primitives.RtfText Client;
		private ScriptModule Module;
		/// <summary>
		/// There is one proxy per handler. Each must stay the same instance between load and _Stop
		/// so that the removal delegates match the ones that were added.
		/// </summary>
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationTextColor_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Text;
		private Krug.GraphicEngine.Transformation Transformation_TextColor;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// The source for the text transformation; it is null until _KrugScriptLoad resolves it.
		/// </summary>
		private BoundValue _Value;
		/// <summary>
		/// Passed to both the text color algorithm and the visibility algorithm.
		/// </summary>
		private BoundValue _Status_32Color;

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
				// Writes are ignored while unbound; otherwise the float is wrapped in a new
				// AttributeValue and sent through the bound value.
				if (_Value!=null) _Value.SetValue(new AttributeValue(value));;
			}
		}

		public byte Status_32Color
		{ 
			get { 
				// Uses the same fallback as Value: an unbound byte argument reads as the AsByte of
				// a fresh Byte-typed AttributeValue.
				if (_Status_32Color==null)
					return new AttributeValue(AttributeValue.TypeCode.Byte ).AsByte;
				return _Status_32Color.GetValue().AsByte;
			}
			set { 
				// The byte is wrapped in a new AttributeValue; writes made while unbound are
				// dropped.
				if (_Status_32Color!=null) _Status_32Color.SetValue(new AttributeValue(value));;
			}
		}
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
			// Both lookups happen before any handler is attached, so by the time a transformation
			// fires, the fields already hold whatever GetBoundValue returned.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7f2e833f-01b9-45bf-921b-ca1ea65edfd2"));
			_Status_32Color = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b1e96f87-64c7-4504-b193-074c2d8c64ac"));
			
			// The proxies are created before the event sources are looked up, so a failed cast
			// below leaves them created but not attached.
			_OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( new EventHandler( OnOnTransformationText ) );
			_OnOnTransformationTextColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( new EventHandler( OnOnTransformationTextColor ) );
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( new EventHandler( OnOnTransformationVisibility ) );
			
			_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance("_primitive");
			// Each source is fetched by name and cast to Transformation. If the source has another
			// type, the cast throws here and no subscription has been made yet.
			Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
			Transformation_TextColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_TextColor");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

			// If a lookup above returned null, the matching += throws NullReferenceException, and
			// any subscriptions made on earlier lines stay attached.
			Transformation_Text.OnTransformation += new EventHandler(_OnOnTransformationText_Proxy.OnEvent);
			Transformation_TextColor.OnTransformation += new EventHandler(_OnOnTransformationTextColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			// The start hook runs only after all three subscriptions succeed.
			_StartUserCode();
		}

		public void _Stop()
		{
			// The stop hook runs while all three handlers are still attached.
			_StopUserCode();
			
			// Each removal builds a new delegate over the stored proxy; it matches the one added
			// in _KrugScriptLoad because the proxy instance is the same.
			Transformation_Text.OnTransformation -= new EventHandler(_OnOnTransformationText_Proxy.OnEvent);
			Transformation_TextColor.OnTransformation -= new EventHandler(_OnOnTransformationTextColor_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			// Nulled only after every removal above, because each removal reads its proxy field
			// and would otherwise throw NullReferenceException.
			_OnOnTransformationText_Proxy = null;
			_OnOnTransformationTextColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;

			_primitive = null;
			Transformation_Text = null;
			Transformation_TextColor = null;
			Transformation_Visibility = null;
		}

		private void OnOnTransformationText( object sender, EventArgs e )
		{
			
			try
			{
				// The text transformation gets an empty table; only the current text, Value, the
				// client and a fixed Guid reach FunctionExpressionDiscret.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection() ;
				var text =AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text, _Value, _inOutValuePairCollection, Client ,new Guid("f81695c9-b5c0-4a09-9ce8-12bfde75ed2d"));
				// The algorithm's result goes through ToString before it is assigned to Text.
				Client.Text = text.ToString();
				}
			catch (Exception ex)
			{
				// If the call or the assignment fails, the failure is logged as a warning with
				// event id 0 and Text keeps its previous value.
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}

		private void OnOnTransformationTextColor( object sender, EventArgs e )
		{
			
			try
			{
				// Rebuilt on every event, with ten pairs added in key order 1 to 10.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection() ;

				// Each key is one more than its value: key 1 pairs with 0, key 5 with 4 and key 10
				// with 9. The visibility handler builds its own copy of the same pairs, so editing
				// this table leaves that one unchanged.
				var _key_1 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_1.AsObject = 1;
				var _value_1 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_1.AsInt32 = 0;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_1,_value_1));

				var _key_2 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_2.AsObject = 2;
				var _value_2 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_2.AsInt32 = 1;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_2,_value_2));

				var _key_3 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_3.AsObject = 3;
				var _value_3 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_3.AsInt32 = 2;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_3,_value_3));

				var _key_4 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_4.AsObject = 4;
				var _value_4 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_4.AsInt32 = 3;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_4,_value_4));

				var _key_5 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_5.AsObject = 5;
				var _value_5 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_5.AsInt32 = 4;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_5,_value_5));

				var _key_6 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_6.AsObject = 6;
				var _value_6 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_6.AsInt32 = 5;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_6,_value_6));

				var _key_7 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_7.AsObject = 7;
				var _value_7 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_7.AsInt32 = 6;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_7,_value_7));

				var _key_8 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_8.AsObject = 8;
				var _value_8 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_8.AsInt32 = 7;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_8,_value_8));

				var _key_9 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_9.AsObject = 9;
				var _value_9 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_9.AsInt32 = 8;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_9,_value_9));

				var _key_10 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_10.AsObject = 10;
				var _value_10 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_10.AsInt32 = 9;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_10,_value_10));

				// Passes the current TextColor, the byte argument, the table, the client and a
				// fixed Guid. TextColor is assigned only if this call returns without throwing.
				var textColor = AlgorithmBasicTransformColor.FunctionExpressionDiscret(Client.TextColor, _Status_32Color, _inOutValuePairCollection, Client ,new Guid("fafe6952-fc80-479c-8b37-c29e88d3aae3"));
				Client.TextColor = textColor;
				}
			catch (Exception ex)
			{
				// Failures are logged as warnings with event id 0 and swallowed, so the caller
				// that raised the transformation never sees them.
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}

		private void OnOnTransformationVisibility( object sender, EventArgs e )
		{
			
			try
			{
				// Builds the same ten pairs as OnOnTransformationTextColor (keys 1 to 10 mapped to
				// values 0 to 9), but independently.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection _inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection() ;

				var _key_1 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_1.AsObject = 1;
				var _value_1 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_1.AsInt32 = 0;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_1,_value_1));

				var _key_2 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_2.AsObject = 2;
				var _value_2 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_2.AsInt32 = 1;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_2,_value_2));

				var _key_3 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_3.AsObject = 3;
				var _value_3 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_3.AsInt32 = 2;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_3,_value_3));

				var _key_4 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_4.AsObject = 4;
				var _value_4 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_4.AsInt32 = 3;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_4,_value_4));

				var _key_5 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_5.AsObject = 5;
				var _value_5 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_5.AsInt32 = 4;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_5,_value_5));

				var _key_6 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_6.AsObject = 6;
				var _value_6 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_6.AsInt32 = 5;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_6,_value_6));

				var _key_7 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_7.AsObject = 7;
				var _value_7 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_7.AsInt32 = 6;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_7,_value_7));

				var _key_8 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_8.AsObject = 8;
				var _value_8 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_8.AsInt32 = 7;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_8,_value_8));

				var _key_9 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_9.AsObject = 9;
				var _value_9 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_9.AsInt32 = 8;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_9,_value_9));

				var _key_10 = new AttributeValue(AttributeValue.TypeCode.Object);
				_key_10.AsObject = 10;
				var _value_10 = new AttributeValue(AttributeValue.TypeCode.Int32);
				_value_10.AsInt32 = 9;
				_inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(_key_10,_value_10));
				// Uses the same byte argument as the text color handler, but goes through
				// AlgorithmBasicTransformVisibilityX.FunctionExpression with its own Guid.
				var visibility = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Status_32Color, _inOutValuePairCollection, Client ,new Guid("7060654b-2f71-4fab-a0ee-aa67d9739b0f"));
				Client.Visibility = visibility;
				}
			catch (Exception ex)
			{
				// An exception here leaves Client.Visibility unchanged and is only logged as a
				// warning.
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
				// Exceptions from the start hook are logged as warnings with event id 0 and do not
				// undo the subscriptions made before it.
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
				// Stop-hook exceptions are swallowed the same way, so _Stop still detaches all
				// three handlers afterwards.
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}
	}
}
