/*
 * Rewrites a rich-text primitive's text and visibility each time the matching transformation
 * fires, using two bound arguments: a Single for the text and a Boolean for visibility.
 * _KrugScriptLoad must run first; it caches the module and client, resolves both arguments by
 * fixed GUID, looks up the two transformations by name and subscribes through EventProxy wrappers.
 * _Stop detaches them and clears the references. Handlers log exceptions as warnings instead of
 * letting them reach the event source.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel;
using Krug.ObjectModel.Reports;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Reporting.Core;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.BindingExpressions;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.GraphicEngine.Algorithms;

using ReportsNamespace = Krug.ObjectModel.Reports;
using KrugGraphicEngineAlgorithmsNamespace = Krug.GraphicEngine.Algorithms;

namespace Krug6a8bbc396bcf49c0b7a802bced5dee90
{
	/// <summary>
	/// Derives from MarshalByRefObject, so an instance used across an application domain boundary
	/// is reached through a proxy rather than copied.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private RtfText Client;
		private ScriptModule Module;

		private EventProxy _OnOnTransformationText_Proxy;
		private EventProxy _OnOnTransformationVisibility_Proxy;

		private RtfText _primitive;

		private Transformation Transformation_Text;

		private Transformation Transformation_Visibility;

		/// <summary>
		/// Stays null until _KrugScriptLoad resolves it; the Number12 property then falls back to a
		/// default Single.
		/// </summary>
		private BoundValue _Number12;
		public float Number12
		{
			get { if( _Number12 == null ) return new AttributeValue( AttributeValue.TypeCode.Single ).AsSingle; else return _Number12.GetValue().AsSingle; }
			// Assignments made before load are silently dropped, because there is no binding to
			// write to yet.
			set { if( _Number12 != null ) _Number12.SetValue( new AttributeValue( value ) ); }
		}

		private BoundValue _Value;
		public bool Value
		{
			get { if( _Value == null ) return new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean; else return _Value.GetValue().AsBoolean; }
			set { if( _Value != null ) _Value.SetValue( new AttributeValue( value ) ); }
		}

		public void _KrugScriptLoad( ScriptModule module )
		{
			Module = module;
			Client = ( RtfText )module.Client;
			// The hard cast requires an ArgumentEngineWithBoundValues; any other engine throws
			// here, before any handler is subscribed.
			_Number12 = ( ( ArgumentEngineWithBoundValues )Module.ArgumentEngine ).GetBoundValue( new Guid( "95f05148-2d54-4e33-9a2f-3f72d22e8d25" ) );
			_Value = ( ( ArgumentEngineWithBoundValues )Module.ArgumentEngine ).GetBoundValue( new Guid( "12771c67-3a07-40b3-91ba-81b570b3c495" ) );
			
			// Proxies are kept in fields because _Stop must build delegates on these same
			// instances to unsubscribe; delegates compare equal only when target and method match.
			_OnOnTransformationText_Proxy = new EventProxy( OnOnTransformationText );
			_OnOnTransformationVisibility_Proxy = new EventProxy( OnOnTransformationVisibility );

			_primitive = ( RtfText )( Module.Client.GetEventSourceInstance("_primitive") );
			Transformation_Text = ( Transformation )( Module.Client.GetEventSourceInstance("Transformation_Text") );
			Transformation_Visibility = ( Transformation )( Module.Client.GetEventSourceInstance("Transformation_Visibility") );

			// Subscribing dereferences the looked-up transformations, so a missing event source
			// stops the load here and _StartUserCode is never reached.
			Transformation_Text.OnTransformation += new EventHandler( _OnOnTransformationText_Proxy.OnEvent );
			Transformation_Visibility.OnTransformation += new EventHandler( _OnOnTransformationVisibility_Proxy.OnEvent );
			
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();

			// Must come before the proxy fields are nulled, since the matching delegates are built
			// from those fields.
			Transformation_Text.OnTransformation -= new EventHandler( _OnOnTransformationText_Proxy.OnEvent );
			Transformation_Visibility.OnTransformation -= new EventHandler( _OnOnTransformationVisibility_Proxy.OnEvent );

			_OnOnTransformationText_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;

			_primitive = null;
			Transformation_Text = null;
			Transformation_Visibility = null;
		}
		private void OnOnTransformationText( object sender, EventArgs e )
		{
			try
			{
				InOutValuePairCollection TmpRetInfo_2F2C2B94BDB14cae94B08FE6E8B26286 = new InOutValuePairCollection();
				/*== Что возвращается  ==*/
				string TmpRetVal_2F2C2B94BDB14cae94B08FE6E8B26286 = AlgorithmBasicTransformString.FunctionExpressionDiscret( Client.Text, _Number12, TmpRetInfo_2F2C2B94BDB14cae94B08FE6E8B26286, ( IScriptModuleClient )( Client ), new Guid( "6e9e2943-6269-4a24-a4ef-f911e6838697" ) );
				/*== Вызов трансформации(ИД, результат)  ==*/
				Client.Text = TmpRetVal_2F2C2B94BDB14cae94B08FE6E8B26286.ToString();
			}
			catch( Exception e__ )
			{
				// Swallowed after logging, so a failing algorithm leaves Client.Text at its
				// previous value.
				Log.System.TraceData( TraceEventType.Warning, 0, e__ );
			}
		}
		private void OnOnTransformationVisibility( object sender, EventArgs e )
		{
			try
			{
				// Filled with two pairs mapping input 0 to Int32 0 and input 1 to Int32 1; each
				// input starts as DBNull and gets its value through AsObject.
				InOutValuePairCollection TmpRetInfo_3674C2B9FAFA472fAC52EC74E328462E = new InOutValuePairCollection();
				/*== Входные аргументы  ==*/
				// convert Int32 to Int32
				{AttributeValue inParam_3674C2B9FAFA472fAC52EC74E328462E = new AttributeValue( AttributeValue.TypeCode.DBNull );inParam_3674C2B9FAFA472fAC52EC74E328462E.AsObject = 0;AttributeValue outParam_3674C2B9FAFA472fAC52EC74E328462E = new AttributeValue(AttributeValue.TypeCode.Int32);
				outParam_3674C2B9FAFA472fAC52EC74E328462E.AsInt32 = 0;TmpRetInfo_3674C2B9FAFA472fAC52EC74E328462E.Add( new InOutValuePair( inParam_3674C2B9FAFA472fAC52EC74E328462E, outParam_3674C2B9FAFA472fAC52EC74E328462E ) );}
				// convert Int32 to Int32
				{AttributeValue inParam_3674C2B9FAFA472fAC52EC74E328462E = new AttributeValue( AttributeValue.TypeCode.DBNull );inParam_3674C2B9FAFA472fAC52EC74E328462E.AsObject = 1;AttributeValue outParam_3674C2B9FAFA472fAC52EC74E328462E = new AttributeValue(AttributeValue.TypeCode.Int32);
				outParam_3674C2B9FAFA472fAC52EC74E328462E.AsInt32 = 1;TmpRetInfo_3674C2B9FAFA472fAC52EC74E328462E.Add( new InOutValuePair( inParam_3674C2B9FAFA472fAC52EC74E328462E, outParam_3674C2B9FAFA472fAC52EC74E328462E ) );}
				/*== Что возвращается  ==*/
				Krug.GraphicEngine.VisibilityX TmpRetVal_3674C2B9FAFA472fAC52EC74E328462E = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression( ( ( Primitive )Client ).Visibility, _Value, TmpRetInfo_3674C2B9FAFA472fAC52EC74E328462E, ( IScriptModuleClient )( Client ), new Guid("20d554f2-8971-4224-a786-4fb0c39b7138" ) );
				/*== Вызов трансформации(ИД, результат)  ==*/
				( ( Primitive )Client ).Visibility = (TmpRetVal_3674C2B9FAFA472fAC52EC74E328462E);
			}
			catch( Exception e__ )
			{
				Log.System.TraceData( TraceEventType.Warning, 0, e__ );
			}
		}

		/// <summary>
		/// Runs last in _KrugScriptLoad, after both subscriptions exist; exceptions are logged
		/// rather than aborting the load.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
				
			}
			catch( Exception e__ )
			{
				Log.System.TraceData( TraceEventType.Warning, 0, e__ );
			}
		}

		/// <summary>
		/// Runs first in _Stop, while handlers are still attached and all fields are still set.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
				
			}
			catch( Exception e__ )
			{
				Log.System.TraceData( TraceEventType.Warning, 0, e__ );
			}
		}

	}

}
