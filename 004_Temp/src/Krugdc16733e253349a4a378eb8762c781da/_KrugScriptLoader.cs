/*
 * Connects a Polygon primitive to two transformation sources, one for its fill brush and one for
 * its line colour, both driven by the bound IsLightPenMode value. _KrugScriptLoad resolves the
 * binding by GUID, wraps both handlers in EventProxy objects, finds the sources by name,
 * subscribes and runs the start hook. _Stop runs the stop hook, unsubscribes through the same
 * proxies and clears the references. Each handler builds the same two-pair mapping table, passes
 * it with the current property value to a discrete transformation algorithm, and writes the result
 * back only if no exception occurs; exceptions are logged as warnings.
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
using Krug.Tools.Colors;
using System.Drawing;

namespace Krugdc16733e253349a4a378eb8762c781da
{
    /// <summary>
    /// Derives from MarshalByRefObject so that code in another application domain can reach the
    /// instance by reference through a proxy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        
						/// <summary>
						/// The module's client cast to Polygon; the handlers read and replace its
						/// FillBrush and LineColor.
						/// </summary>
						Polygon Client;
								
            ScriptModule Module;         

                                                                       /// <summary>
                                                                       /// The sources hold each proxy's OnEvent, so these
                                                                       /// same instances are needed to unsubscribe in _Stop.
                                                                       /// </summary>
                                                                       EventProxy _OnOnTransformationFillBrush_Proxy;																																                               EventProxy _OnOnTransformationLineColor_Proxy;       
								                        Polygon _primitive;
																						Transformation Transformation_FillBrush;																Transformation Transformation_LineColor;          

        
        /// <summary>
        /// If the binding is null, the getter returns the value of a fresh Boolean-typed
        /// AttributeValue and the setter does nothing.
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
        /// Binding and proxies are set up before subscribing, because a handler reads both as soon
        /// as it runs. The casts throw InvalidCastException if the client, the argument engine or a
        /// named source has another type.
        /// </summary>
        public void _KrugScriptLoad( ScriptModule module )
        {
            Module = module;
			Client = (Polygon)module.Client;
																																				_IsLightPenMode = ( (ArgumentEngineWithBoundValues) Module.ArgumentEngine ).GetBoundValue( new Guid( "d07be4c6-4bf7-4413-9714-e330b142038f" ) );   
                                                        _OnOnTransformationFillBrush_Proxy = new EventProxy( new EventHandler( OnOnTransformationFillBrush ) );                                                                            _OnOnTransformationLineColor_Proxy = new EventProxy( new EventHandler( OnOnTransformationLineColor ) );
				// Each source name must match the name it carries in the client.
				_primitive = (Polygon)Module.Client.GetEventSourceInstance("_primitive");				Transformation_FillBrush = (Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");				Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");                                                                                      
                                                        Transformation_FillBrush.OnTransformation += new EventHandler(_OnOnTransformationFillBrush_Proxy.OnEvent);                                                                            Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);     
                                    
            _StartUserCode();
        }

        /// <summary>
        /// Call only once, after _KrugScriptLoad: it uses the proxies and sources and then nulls
        /// them. The stop hook runs while the handlers are still attached.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            
                                                        // A new delegate over the same proxy's OnEvent
                                                        // equals the one added at load, so -= detaches it.
                                                        Transformation_FillBrush.OnTransformation -= new EventHandler(_OnOnTransformationFillBrush_Proxy.OnEvent);                                                                            Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);  
                                                       _OnOnTransformationFillBrush_Proxy = null;                                                                            _OnOnTransformationLineColor_Proxy = null;
                                          _primitive = null;                            Transformation_FillBrush = null;                                   Transformation_LineColor = null;   
                                
        }

        
                   /// <summary>
                   /// Recomputes the fill brush from its current value, the IsLightPenMode binding
                   /// field and the mapping table, then assigns the returned BrushX.
                   /// </summary>
                   private void OnOnTransformationFillBrush( object sender, EventArgs e )
           {
            try
             {
                // The table is built in order as input 0 to output 0, then input 1 to output 1,
                // with Object-typed inputs and Int32-typed outputs.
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
                                     // If this call throws, the catch logs the exception and
                                     // Client.FillBrush keeps its previous brush, because the
                                     // assignment comes after the call.
                                     Krug.Tools.Colors.BrushX _result_ = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret( Client.FillBrush,
                 _IsLightPenMode,    _parametrs_,    (IScriptModuleClient) Client,    new Guid( "8c51c690-4a37-4b89-9f3f-7dd677da5b02" ) );
                    Client.FillBrush =  _result_;
                
             }
             catch( Exception _X_ )
             {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, _X_ );
             }
           }   
                   /// <summary>
                   /// Same flow as the fill-brush handler, but the current LineColor goes through
                   /// the colour algorithm and the returned System.Drawing.Color is assigned back.
                   /// </summary>
                   private void OnOnTransformationLineColor( object sender, EventArgs e )
           {
            try
             {
                // Same two pairs in the same order as the fill-brush table: 0 maps to 0, and 1
                // maps to 1.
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
                                     // A fixed GUID distinct from the fill-brush one is passed
                                     // along with the client; on an exception, LineColor is left
                                     // unchanged.
                                     System.Drawing.Color _result_ = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret( Client.LineColor,
                 _IsLightPenMode,    _parametrs_,    (IScriptModuleClient) Client,    new Guid( "ad4f9ebd-3bd2-46ae-a0ac-eded499e06dc" ) );
                    Client.LineColor =  _result_;
                
             }
             catch( Exception _X_ )
             {
              Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, _X_ );
             }
           }
               
        /// <summary>
        /// The start hook runs inside try, so an exception is logged and _KrugScriptLoad still
        /// returns.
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
        /// The stop hook logs its own exceptions, so _Stop still reaches the unsubscription step.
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
