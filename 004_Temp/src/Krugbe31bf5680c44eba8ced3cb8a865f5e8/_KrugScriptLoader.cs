/*
 * Connects an RtfText primitive to two transformation sources. One recomputes the text from the
 * bound LightPenDrawTime value; the other recomputes the visibility from the bound IsLightPenMode
 * value and a two-entry mapping table. _KrugScriptLoad resolves both bound values by GUID, wraps
 * each handler in an EventProxy, finds the sources by name, subscribes and then runs the start
 * hook. _Stop reverses this: it runs the stop hook, unsubscribes through the same proxies and
 * clears the references. Each handler writes its result back only when the algorithm returns, and
 * logs any exception as a warning.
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

namespace Krugbe31bf5680c44eba8ced3cb8a865f5e8
{
    /// <summary>
    /// Derives from MarshalByRefObject so that code in another application domain can reach the
    /// instance by reference through a proxy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        
						RtfText Client;
								
            ScriptModule Module;         

                                                                       /// <summary>
                                                                       /// The sources hold each proxy's OnEvent rather than
                                                                       /// the handlers, so _Stop needs these same instances
                                                                       /// to unsubscribe.
                                                                       /// </summary>
                                                                       EventProxy _OnOnTransformationText_Proxy;																																                               EventProxy _OnOnTransformationVisibility_Proxy;       
								                        RtfText _primitive;
																						Transformation Transformation_Text;																Transformation Transformation_Visibility;          

        
        /// <summary>
        /// If the binding is null, the getter returns the value of a fresh DateTime-typed
        /// AttributeValue and the setter is ignored.
        /// </summary>
        public DateTime LightPenDrawTime
        {
            get
            {
                if( _LightPenDrawTime == null ) return( new AttributeValue( AttributeValue.TypeCode.DateTime ).AsDateTime );
								return( _LightPenDrawTime.GetValue().AsDateTime );
            }
            set
            {
                if( _LightPenDrawTime != null ) _LightPenDrawTime.SetValue( new AttributeValue( value ) );
            }
        }       
															BoundValue _LightPenDrawTime;
				/// <summary>
				/// Same null handling as LightPenDrawTime, with a fresh Boolean-typed
				/// AttributeValue as the fallback.
				/// </summary>
				public bool IsLightPenMode
        {
            get
            {
                if( _IsLightPenMode == null ) return( new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean );
								return( _IsLightPenMode.GetValue().AsBoolean );
            }
            set
            {
                if( _IsLightPenMode != null ) _IsLightPenMode.SetValue( new AttributeValue( value ) );
            }
        }       
															BoundValue _IsLightPenMode;
        

        
        /// <summary>
        /// Bound values and proxies are created before subscribing, because the handlers read them
        /// as soon as an event arrives. Each cast throws InvalidCastException on a type mismatch.
        /// </summary>
        public void _KrugScriptLoad( ScriptModule module )
        {
            Module = module;
			Client = (RtfText)module.Client;
																																				_LightPenDrawTime = ( (ArgumentEngineWithBoundValues) Module.ArgumentEngine ).GetBoundValue( new Guid( "6fe61f4d-d374-4fe9-bb3e-7e4969505af4" ) );																																															_IsLightPenMode = ( (ArgumentEngineWithBoundValues) Module.ArgumentEngine ).GetBoundValue( new Guid( "a67bfc3d-e3ed-47da-a00f-ace10649b7da" ) );   
                                                        _OnOnTransformationText_Proxy = new EventProxy( new EventHandler( OnOnTransformationText ) );                                                                            _OnOnTransformationVisibility_Proxy = new EventProxy( new EventHandler( OnOnTransformationVisibility ) );
				// The names passed here must match those of the sources in the client, or the
				// casts and subscriptions below fail.
				_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");				Transformation_Text = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Text");				Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");                                                                                      
                                                        Transformation_Text.OnTransformation += new EventHandler(_OnOnTransformationText_Proxy.OnEvent);                                                                            Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);     
                                    
            _StartUserCode();
        }

        /// <summary>
        /// Call only once, after _KrugScriptLoad: it dereferences the proxies and sources before
        /// setting them to null.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            
                                                        // Removal works because a new delegate over the same
                                                        // proxy's OnEvent equals the one added at load.
                                                        Transformation_Text.OnTransformation -= new EventHandler(_OnOnTransformationText_Proxy.OnEvent);                                                                            Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);  
                                                       _OnOnTransformationText_Proxy = null;                                                                            _OnOnTransformationVisibility_Proxy = null;
                                          _primitive = null;                            Transformation_Text = null;                                   Transformation_Visibility = null;   
                                
        }

        
                   /// <summary>
                   /// Passes the current text, the LightPenDrawTime binding field, an empty
                   /// parameter collection, the client and a fixed GUID to the string algorithm. On
                   /// an exception, Client.Text is left unchanged.
                   /// </summary>
                   private void OnOnTransformationText( object sender, EventArgs e )
           {
            try
             {
                InOutValuePairCollection _parametrs_ = new InOutValuePairCollection();
                   
                                                                                                        string _result_ = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret( Client.Text,
                 _LightPenDrawTime,    _parametrs_,    (IScriptModuleClient) Client,    new Guid( "eac79ec7-1db4-4ec3-922a-a0c118325e18" ) );
                    Client.Text =  _result_.ToString();
                
             }
             catch( Exception _X_ )
             {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, _X_ );
             }
           }   
                   /// <summary>
                   /// Recomputes Client.Visibility from its current value and the IsLightPenMode
                   /// binding, using the mapping table built below.
                   /// </summary>
                   private void OnOnTransformationVisibility( object sender, EventArgs e )
           {
            try
             {
                // The table holds two pairs in this order: input 0 maps to output 0, and input 1
                // maps to output 1. Inputs are Object-typed and outputs Int32-typed.
                InOutValuePairCollection _parametrs_ = new InOutValuePairCollection();
                       AttributeValue in1 = new AttributeValue( AttributeValue.TypeCode.Object );
                in1.AsObject = 0;
                AttributeValue out1 = new AttributeValue( AttributeValue.TypeCode.Int32 );
                out1.AsInt32 = 0;
                                                                                _parametrs_.Add ( new InOutValuePair ( in1, out1 ) );        
                    AttributeValue in2 = new AttributeValue( AttributeValue.TypeCode.Object );
                in2.AsObject = 1;
                AttributeValue out2 = new AttributeValue( AttributeValue.TypeCode.Int32 );
                out2.AsInt32 = 1;
                                                                                _parametrs_.Add ( new InOutValuePair ( in2, out2 ) );        
                                     // The algorithm receives the current visibility, the binding
                                     // field, the table, the client and a fixed GUID. The returned
                                     // VisibilityX replaces Client.Visibility only if the call
                                     // completes.
                                     Krug.GraphicEngine.VisibilityX _result_ = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression( Client.Visibility,
                 _IsLightPenMode,    _parametrs_,    (IScriptModuleClient) Client,    new Guid( "e24b7569-d7d6-4aed-823c-06eb6ec026ec" ) );
                    Client.Visibility =  _result_;
                
             }
             catch( Exception _X_ )
             {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, _X_ );
             }
           }
               
        /// <summary>
        /// The start hook runs inside try, so a failure is logged and loading still completes.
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
        /// The stop hook logs its own exceptions, so _Stop still unsubscribes afterwards.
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
