/*
 * Binds a script to an RtfText client so that two Transformation event sources rewrite its text
 * and visibility. _KrugScriptLoad takes the client from the ScriptModule, fetches two BoundValue
 * arguments by fixed GUIDs, looks up named event sources and subscribes handlers to their
 * OnTransformation events through EventProxy objects. The text handler passes the current Text and
 * the Number11 binding to a string transform and writes the result back. The visibility handler
 * does the same for Visibility with the Value binding. _Stop needs a completed load, since it
 * undoes those subscriptions.
 */
using System;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Migration;
using Krug.Tools.EventDescriptors;
using System.Diagnostics;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Binding;


namespace Krugf936f961538e4095b30aa9de81d6e749
{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript 
	{ 
		private  RtfText Client=null;
		private  ScriptModule Module = null;

           private  EventProxy _OnOnTransformationText_Proxy        = null;
           private  EventProxy _OnOnTransformationVisibility_Proxy  = null;
           
           private  RtfText _primitive = null;
           private  Transformation Transformation_Text = null;
           private  Transformation Transformation_Visibility = null;
           

        #region Свойства
                public float Number11
                {
                    get
					{
						// Before load, or with no binding, the getter returns whatever a fresh
						// Single-typed AttributeValue yields instead of throwing.
						if ((_Number11 == null)) return new AttributeValue(AttributeValue.TypeCode.Single).AsSingle;
                		return _Number11.GetValue().AsSingle;
                    }
                    set
                    {
                        // Writes are dropped silently while no binding is held.
                        if (_Number11 != null) _Number11.SetValue(new AttributeValue(value));
                    }
                            }
                BoundValue _Number11 = null;
                public bool Value
                {
                    get
					{
						if ((_Value == null)) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                		return _Value.GetValue().AsBoolean;
                    }
                    set
                    {
                        if (_Value != null) _Value.SetValue(new AttributeValue(value));
                    }
                            }
                BoundValue _Value = null;
        #endregion 

        public void _KrugScriptLoad( ScriptModule module)
		{
			  Module = module;
              Client=(RtfText)module.Client;
		
                                 // Both casts throw InvalidCastException unless the argument
                                 // engine is an ArgumentEngineWithBoundValues; the properties
                                 // above null-check these fields.
                                 _Number11 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
                                 _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));
                _OnOnTransformationText_Proxy = new EventProxy(new EventHandler(OnOnTransformationText));
                _OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
                _primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
                // A lookup that yields null passes the cast but makes the subscription below throw
                // NullReferenceException, so load stops before _StartUserCode runs.
                Transformation_Text = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");
                Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
                Transformation_Text.OnTransformation += new System.EventHandler(_OnOnTransformationText_Proxy.OnEvent);
                Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
                _StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
            // A new delegate removes the earlier one because delegates compare by target and
            // method, here the same proxy and OnEvent; that is why the proxies are cleared only
            // afterward.
            Transformation_Text.OnTransformation -= new System.EventHandler(_OnOnTransformationText_Proxy.OnEvent);
            Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			

            // After this, a second _Stop without a new load throws NullReferenceException at the
            // unsubscribe lines.
            _OnOnTransformationText_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
            _primitive = null;
            Transformation_Text = null;
            Transformation_Visibility = null;




		}

        private void OnOnTransformationText(object sender, EventArgs e)
        {
            try
            {


           
// The transform gets an empty input table and the BoundValue object itself, not the float from
// Number11.
Krug.GraphicEngine.Algorithms.InOutValuePairCollection value_Inputs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

string value_Result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(Client.Text,  _Number11, value_Inputs, Client, new System.Guid("6e9e2943-6269-4a24-a4ef-f911e6838697"));

                // Calling ToString on a null result throws; the catch below logs it and Text stays
                // unchanged.
                Client.Text = value_Result.ToString();


















            }
            catch (Exception ex)
            {
                // Exceptions are logged as warnings with event id 0 instead of propagating to the
                // code raising OnTransformation.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        private void OnOnTransformationVisibility(object sender, EventArgs e)
        {
            try
            {


           
// Builds a two-entry table in this order: Visible paired with Int32 0, then Hidden with Int32 1;
// enum members go in as ints through AsObject.
Krug.GraphicEngine.Algorithms.InOutValuePairCollection value_Inputs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

Krug.Tools.AttributeValue value___enum_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Enum);
value___enum_0.AsObject = (int)Krug.GraphicEngine.Visibility.Visible;

Krug.Tools.AttributeValue value___enum_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
value___enum_1.AsInt32 = 0;

value_Inputs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(value___enum_0, value___enum_1));

Krug.Tools.AttributeValue value___enum_2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Enum);
value___enum_2.AsObject = (int)Krug.GraphicEngine.Visibility.Hidden;

Krug.Tools.AttributeValue value___enum_3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
value___enum_3.AsInt32 = 1;

value_Inputs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(value___enum_2, value___enum_3));

// The transform receives the current Visibility, the Value binding and the table, and its
// VisibilityX result replaces Client.Visibility.
Krug.GraphicEngine.VisibilityX value_Result = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,  _Value, value_Inputs, Client, new System.Guid("20d554f2-8971-4224-a786-4fb0c39b7138"));

Client.Visibility = value_Result;





            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

		/// <summary>
		/// Called as the last step of load; an exception thrown in its try block is logged as a
		/// warning instead of leaving load.
		/// </summary>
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

		/// <summary>
		/// Called first in _Stop; an exception in its try block is logged, so unsubscription still
		/// proceeds.
		/// </summary>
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
