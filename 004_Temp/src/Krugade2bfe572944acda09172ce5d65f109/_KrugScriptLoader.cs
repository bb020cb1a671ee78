/*
 * Connects an RtfText primitive to two event sources of a script module. When
 * "Transformation_Text" raises OnTransformation, the current text and the bound
 * TimeWindowWidthInUnit value go through a string transformation algorithm, and the result
 * replaces the text. When the reaction source raises ReactionStart, an input-field algorithm runs
 * against the same client. The host calls _KrugScriptLoad first, which binds the argument, builds
 * the event proxies, resolves the sources by name and subscribes; _Stop then runs the stop hook,
 * unsubscribes and drops the references. Both handlers log any exception as a warning instead of
 * letting it reach the event source.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools.Binding;
using Krug.Tools;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.Tools.Logging;
using Krug.Tools.Serialization;
using System.Reflection;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.Tools.NodeChildActivity;
using static Krug.GraphicEngine.Algorithms.AlgorithmInputField;
using Krug.Tools.Archives;

namespace Krugade2bfe572944acda09172ce5d65f109
{
    /// <summary>
    /// Derives from MarshalByRefObject so that code in another application domain can reach the
    /// instance by reference through a proxy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        
						/// <summary>
						/// The module's client cast to RtfText; both handlers work on it through
						/// this field.
						/// </summary>
						RtfText Client;
								
            ScriptModule Module;         

                                                                       /// <summary>
                                                                       /// Each handler is wrapped in an EventProxy, and the
                                                                       /// sources hold the proxy's OnEvent rather than the
                                                                       /// handler itself, so _Stop needs these same proxy
                                                                       /// instances to unsubscribe.
                                                                       /// </summary>
                                                                       EventProxy _OnOnTransformationText_Proxy;																																                               EventProxy _OnReactionb4d2cf06cfdc4fc18d40a175de2b4993_Proxy;       
								                        RtfText _primitive;
																						Transformation Transformation_Text;																Reaction Reactionb4d2cf06cfdc4fc18d40a175de2b4993;          

        
        /// <summary>
        /// If the binding is null, the getter returns the value of a fresh Int64-typed
        /// AttributeValue and the setter does nothing, so neither path dereferences a missing
        /// binding.
        /// </summary>
        public long TimeWindowWidthInUnit
        {
            get
            {
                if( _TimeWindowWidthInUnit == null ) return( new AttributeValue( AttributeValue.TypeCode.Int64 ).AsInt64 );
								return( _TimeWindowWidthInUnit.GetValue().AsInt64 );
            }
            set
            {
                if( _TimeWindowWidthInUnit != null ) _TimeWindowWidthInUnit.SetValue( new AttributeValue( value ) );
            }
        }       
															/// <summary>
															/// Resolved once in _KrugScriptLoad from the argument
															/// engine by GUID; the property above handles it
															/// being null.
															/// </summary>
															BoundValue _TimeWindowWidthInUnit;
        

        
        /// <summary>
        /// Order matters: the bound value and both proxies exist before subscribing, because a
        /// handler reached right after subscription reads them. Each cast throws
        /// InvalidCastException if the client, the argument engine or a named source has another
        /// type.
        /// </summary>
        public void _KrugScriptLoad( ScriptModule module )
        {
            Module = module;
			Client = (RtfText)module.Client;
																																				_TimeWindowWidthInUnit = ( (ArgumentEngineWithBoundValues) Module.ArgumentEngine ).GetBoundValue( new Guid( "ec089787-e0ac-4a09-8ea8-5f124a8ad2bc" ) );   
                                                        _OnOnTransformationText_Proxy = new EventProxy( new EventHandler( OnOnTransformationText ) );                                                                            _OnReactionb4d2cf06cfdc4fc18d40a175de2b4993_Proxy = new EventProxy( new EventHandler( OnReactionb4d2cf06cfdc4fc18d40a175de2b4993 ) );
				// Sources are looked up by name in the client, so these strings must match the
				// names the sources carry there.
				_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");				Transformation_Text = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");				Reactionb4d2cf06cfdc4fc18d40a175de2b4993 = (Reaction)Module.Client.GetEventSourceInstance("Reactionb4d2cf06cfdc4fc18d40a175de2b4993");                                                                                      
                                                        Transformation_Text.OnTransformation += new EventHandler(_OnOnTransformationText_Proxy.OnEvent);                                                                            Reactionb4d2cf06cfdc4fc18d40a175de2b4993.ReactionStart += new EventHandler(_OnReactionb4d2cf06cfdc4fc18d40a175de2b4993_Proxy.OnEvent);     
                                    
            // The start hook runs last, once every handler is already attached.
            _StartUserCode();
        }

        /// <summary>
        /// Call only after _KrugScriptLoad, and only once: it reads the proxies and sources and
        /// then sets them to null. The stop hook runs first, while the handlers are still attached.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            
                                                        // A new EventHandler over the same proxy's OnEvent
                                                        // is equal to the one added at load (same target and
                                                        // method), so -= removes the original subscription.
                                                        Transformation_Text.OnTransformation -= new EventHandler(_OnOnTransformationText_Proxy.OnEvent);                                                                            Reactionb4d2cf06cfdc4fc18d40a175de2b4993.ReactionStart -= new EventHandler(_OnReactionb4d2cf06cfdc4fc18d40a175de2b4993_Proxy.OnEvent);  
                                                       _OnOnTransformationText_Proxy = null;                                                                            _OnReactionb4d2cf06cfdc4fc18d40a175de2b4993_Proxy = null;
                                          _primitive = null;                            Transformation_Text = null;                                   Reactionb4d2cf06cfdc4fc18d40a175de2b4993 = null;   
                                
        }

        
                   /// <summary>
                   /// Passes the current Client.Text, the BoundValue field itself (not the property
                   /// value), an empty parameter collection, the client and a fixed GUID to the
                   /// string algorithm, then writes the returned string back. If the call throws,
                   /// the catch logs it and Client.Text keeps its old value, because the assignment
                   /// comes after the call.
                   /// </summary>
                   private void OnOnTransformationText( object sender, EventArgs e )
           {
            try
             {
                InOutValuePairCollection _parametrs_ = new InOutValuePairCollection();
                   
                                                                                                        string _result_ = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret( Client.Text,
                 _TimeWindowWidthInUnit,    _parametrs_,    (IScriptModuleClient) Client,    new Guid( "0103ebaa-d5c4-462c-b3ed-37fb776acc6a" ) );
                    Client.Text =  _result_.ToString();
                
             }
             catch( Exception _X_ )
             {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, _X_ );
             }
           }   
                   /// <summary>
                   /// Calls the input-field algorithm with the client and a fixed GUID; nothing is
                   /// written back to the client here.
                   /// </summary>
                   private void OnReactionb4d2cf06cfdc4fc18d40a175de2b4993( object sender, EventArgs e )
           {
            try
             {
                Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2 (
                    (IScriptModuleClient) Client,    new Guid( "1b76eb5b-00d5-4573-9396-0cd6ff6c3403" ) );
                
             }
             catch( Exception _X_ )
             {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, _X_ );
             }
           }
               
        /// <summary>
        /// The start hook runs inside try, so an exception in it is logged as a warning and
        /// _KrugScriptLoad still returns normally.
        /// </summary>
        private void _StartUserCode()
        {  try
            {
               
            }
            catch ( Exception ex )
            {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );            
            }
        }
        /// <summary>
        /// As with the start hook, an exception here is logged, so _Stop still goes on to
        /// unsubscribe and clear its fields.
        /// </summary>
        private void _StopUserCode()
        {  try
            {
              
            }
            catch ( Exception ex )
            {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );            
            }
        }
				}
}
