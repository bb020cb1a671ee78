/*
 * Drives an RtfText primitive from two transformation events. Loading binds two arguments by Guid,
 * wraps both handlers in event proxies, looks up the primitive and two Transformation objects on
 * the client by name, and subscribes to their OnTransformation events before running user start
 * code. The text handler sends the current text and the Number13 bound value to a discrete
 * expression function and writes the result back. The visibility handler builds a two-pair
 * input/output table and sends it, with the Value bound value, to a visibility expression
 * function. _Stop undoes the load and relies on the proxies and transformations that load
 * assigned, so load must run first.
 */
using System;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Entity;
using Krug.ObjectModel;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.Aspects;
using Krug.ObjectModel.Aspects.Scripts;
using Krug.ObjectModel.Attributes;
using Krug.ObjectModel.Reports;
using Krug.Tools.Direct;
using Krug.Configurouter.Common;
using Krug.ObjectModel.Infrastructure;
using Krug.ObjectModel.MainLine;
using Krug.ObjectModel.DataServer;
using Krug.Economic.Core;
using Krug.ObjectModel.ReportTemplateConstructor;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Arguments;
using System.Windows.Forms;
using Krug.GraphicEngine.Layers;
using Krug.GraphicEngine.Imaging;
using Krug.Tools.Binding;

//$(AdditionalNamespaceDeclarations)

namespace Krug27b3c9eea1af4531b8d93f4c637ac657
{
    /// <summary>
    /// Calls that cross an application-domain boundary reach this object by reference, because it
    /// derives from MarshalByRefObject.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// Set in _KrugScriptLoad. Both handlers read and overwrite this object's Text or
        /// Visibility.
        /// </summary>
        RtfText Client;
        ScriptModule Module;


        //$(EventProxyDeclarations_Begin)
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
        /// <summary>
        /// The handlers are attached through each proxy's OnEvent. _Stop needs these same proxy
        /// instances so that removing a handler matches the one that was added.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        //$(EventProxyDeclarations_End)


        //$(ScriptSinks_Begin)
        Krug.GraphicEngine.Primitives.RtfText _primitive;
        /// <summary>
        /// Resolved by name in _KrugScriptLoad. Their OnTransformation events are the only triggers
        /// for the two handlers.
        /// </summary>
        Krug.GraphicEngine.Transformation Transformation_Text;
        Krug.GraphicEngine.Transformation Transformation_Visibility;
        //$(ScriptSinks_End)


        //$(ArgumentBoundValuesDeclarations_Begin)
        BoundValue _Number13;
        /// <summary>
        /// These stay null until load binds them. The properties above check for null before use.
        /// </summary>
        BoundValue _Value;
        //$(ArgumentBoundValuesDeclarations_End)


//$(ScriptPublicArguments_Begin)
        public System.Single Number13
        {
           // If the argument is unbound, the getter returns the default from a fresh Single-typed
           // AttributeValue, and the setter quietly discards the write.
           get { if (_Number13 == null) return (new AttributeValue( AttributeValue.TypeCode.Single )).AsSingle; else return _Number13.GetValue().AsSingle; }
           set { if (_Number13 != null) _Number13.SetValue( new AttributeValue( value ) ); }
        }
        public System.Boolean Value
        {
           get { if (_Value == null) return (new AttributeValue( AttributeValue.TypeCode.Boolean )).AsBoolean; else return _Value.GetValue().AsBoolean; }
           set { if (_Value != null) _Value.SetValue( new AttributeValue( value ) ); }
        }
//$(ScriptPublicArguments_End)


        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            // If the client is not an RtfText, this cast throws and load stops before any event is
            // subscribed.
            this.Client = (RtfText)module.Client;

//$(ArgumentBoundValuesInitialize_Begin)
            _Number13 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new System.Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
            // Each Guid picks one argument in the module's argument engine. The cast throws unless
            // that engine is an ArgumentEngineWithBoundValues.
            _Value = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new System.Guid("12771c67-3a07-40b3-91ba-81b570b3c495"));
//$(ArgumentBoundValuesInitialize_End)


//$(EventsBasedScripting_Begin)
            _OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationText);
            _OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
//$(EventsBasedScripting_End)


//$(FindScriptSinks_Begin)
            _primitive = (Krug.GraphicEngine.Primitives.RtfText)module.Client.GetEventSourceInstance( "_primitive" );
            // These names must match the event-source names that the client exposes. The casts
            // fail if the returned object has another type.
            Transformation_Text = (Krug.GraphicEngine.Transformation)module.Client.GetEventSourceInstance( "Transformation_Text" );
            Transformation_Visibility = (Krug.GraphicEngine.Transformation)module.Client.GetEventSourceInstance( "Transformation_Visibility" );
//$(FindScriptSinks_End)


//$(ConnectEvents_Begin)
            Transformation_Text.OnTransformation += new System.EventHandler(_OnOnTransformationText_Proxy.OnEvent);
            // Subscription happens only after every proxy and sink is assigned. User start code
            // runs last, so it sees everything already wired.
            Transformation_Visibility.OnTransformation += new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
//$(ConnectEvents_End)

            _StartUserCode();
        }


        public void _Stop()
        {
            // User stop code runs first, while both handlers are still attached.
            _StopUserCode();


//$(DisconnectEvents_Begin)
             Transformation_Text.OnTransformation -= new System.EventHandler(_OnOnTransformationText_Proxy.OnEvent);
             // A new delegate over the same proxy and method compares equal to the one added at
             // load, so it is removed. Nulling the proxies before this step would throw here.
             Transformation_Visibility.OnTransformation -= new System.EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
//$(DisconnectEvents_End)


//$(ReleaseEventProxy_Begin)
            _OnOnTransformationText_Proxy = null;
            _OnOnTransformationVisibility_Proxy = null;
//$(ReleaseEventProxy_End)


//$(ScriptSinksRelease_Begin)
            _primitive = null;
            Transformation_Text = null;
            // After this, a second call to _Stop would throw at the removal lines, because the
            // transformations are null.
            Transformation_Visibility = null;
//$(ScriptSinksRelease_End)

        }

        void OnOnTransformationText(object sender, System.EventArgs e)
        {
            try
            {
                #region ExpressionF

                // The text path passes an empty table, so no input/output pairs are given.
                InOutValuePairCollection _ExpressionFAlgorithmContainer = new InOutValuePairCollection();

                

                // The BoundValue itself is passed, not the Number13 property, so an unbound
                // argument reaches the function as null.
                string returnValue = AlgorithmBasicTransformString.FunctionExpressionDiscret(
                   Client.Text, 
                   this._Number13, 
                   _ExpressionFAlgorithmContainer, 
                   Client,
                   new Guid ("6e9e2943-6269-4a24-a4ef-f911e6838697"));
            
                // A null return would throw here. That exception is logged below, and the text
                // stays unchanged.
                Client.Text = returnValue.ToString();

                #endregion
            }
            catch (Exception exc)
            {
                // The failure is logged as a warning with event id 0 and not rethrown, so the
                // raising transformation is unaffected.
                Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc );
            }
        }

        void OnOnTransformationVisibility(object sender, System.EventArgs e)
        {
            try
            {
                #region ExpressionF

                InOutValuePairCollection _ExpressionFAlgorithmContainer = new InOutValuePairCollection();

                            // Each pair maps an Object-typed input to an Int32 output. The first
                            // pair maps boxed 0 to 0, and the second maps 1 to 1, added in that
                            // order.
                            AttributeValue _ExpressionFAlgorithmContainerInput0TrueInputValue = new AttributeValue(AttributeValue.TypeCode.Object);
                            _ExpressionFAlgorithmContainerInput0TrueInputValue.AsObject = 0;

                            AttributeValue _ExpressionFAlgorithmContainerInput0TrueOutputValue = new AttributeValue(AttributeValue.TypeCode.Int32);
                            _ExpressionFAlgorithmContainerInput0TrueOutputValue.AsInt32 = 0;

                            _ExpressionFAlgorithmContainer.Add(
                                new InOutValuePair( _ExpressionFAlgorithmContainerInput0TrueInputValue, _ExpressionFAlgorithmContainerInput0TrueOutputValue ));
                        
                            AttributeValue _ExpressionFAlgorithmContainerInput1TrueInputValue = new AttributeValue(AttributeValue.TypeCode.Object);
                            _ExpressionFAlgorithmContainerInput1TrueInputValue.AsObject = 1;

                            AttributeValue _ExpressionFAlgorithmContainerInput1TrueOutputValue = new AttributeValue(AttributeValue.TypeCode.Int32);
                            _ExpressionFAlgorithmContainerInput1TrueOutputValue.AsInt32 = 1;

                            _ExpressionFAlgorithmContainer.Add(
                                new InOutValuePair( _ExpressionFAlgorithmContainerInput1TrueInputValue, _ExpressionFAlgorithmContainerInput1TrueOutputValue ));
                        

                // The function receives the current visibility, the Value bound value, the
                // two-pair table, the client and a fixed Guid.
                Krug.GraphicEngine.VisibilityX returnValue = AlgorithmBasicTransformVisibilityX.FunctionExpression(
                   Client.Visibility, 
                   this._Value, 
                   _ExpressionFAlgorithmContainer, 
                   Client,
                   new Guid ("20d554f2-8971-4224-a786-4fb0c39b7138"));
            
                // Visibility is assigned only if the call above did not throw.
                Client.Visibility = returnValue;


                #endregion
            }
            catch (Exception exc)
            {
                Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc );
            }
        }

        void _StartUserCode()
        {
            try
            {
//$(CustomCodeForLoad)
            }
            catch (System.Exception exc)
            {
                // Exceptions from user load code are logged, so _KrugScriptLoad still returns
                // normally with events attached.
                Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc );
            }
        }
        
        void _StopUserCode()
        {
            try
            {
//$(CustomCodeForRelease)
            }
            catch (Exception exc)
            {
                // Exceptions are logged, so _Stop still goes on to unsubscribe and release
                // everything.
                Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc );
            }
        }
    }
}
