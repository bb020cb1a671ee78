/*
 * Sets the visibility of an RtfText client each time the host's "Transformation_Visibility" source
 * raises OnTransformation. Loading fetches one bound Boolean argument from the module's argument
 * engine by GUID, wraps the handler in an EventProxy and subscribes that proxy. Stopping runs the
 * stop hook first, then unsubscribes and drops the references. The handler builds a false-to-0,
 * true-to-1 pair table and hands it, with the current visibility and the bound value, to
 * AlgorithmBasicTransformVisibilityX.FunctionExpression. The returned VisibilityX is assigned back
 * to the client.
 */
namespace Krugc841a10bfc3544fda6995f2685cfdb84
{
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Algorithms;
	using Krug.GraphicEngine.Primitives;
	using Krug.Tools;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Scripting.EventsBasedScripting;
	using Krug.Tools.Logging;
	using System;

public sealed class _KrugScriptLoader: MarshalByRefObject , IStandartScript
{
	//Client
	RtfText Client;
	//Module
	ScriptModule Module;

	/// <summary>
	/// Boolean view of the bound argument. If the lookup found nothing, the getter returns the
	/// default of a Boolean-typed AttributeValue and the setter silently drops the value.
	/// </summary>
	public bool Alarm_32Inh
	{
		get
		{
			if( this._Alarm_32Inh == null ) return new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean;
			return this._Alarm_32Inh.GetValue().AsBoolean;
		}
		set
		{
			if( this._Alarm_32Inh != null ) this._Alarm_32Inh.SetValue( new AttributeValue( value ) );
		}
	}

	#region KrugScript Internal Infrastructure

	public void _KrugScriptLoad( ScriptModule module )
	{
		Module = module;
		Client = ( RtfText )module.Client;
		// The cast requires the argument engine to be an ArgumentEngineWithBoundValues. The lookup
		// precedes the subscription, so the handler never sees this field unset.
		this._Alarm_32Inh = ( ( ArgumentEngineWithBoundValues )Module.ArgumentEngine ).GetBoundValue( new Guid( "6a1011e2-4aed-4958-b35f-aef450d9b0e0" ) );
		this._OnOnTransformationVisibility_Proxy = new EventProxy( new EventHandler( this.OnOnTransformationVisibility ) );
		this._primitive = ( RtfText )Module.Client.GetEventSourceInstance( "_primitive" );
		this.Transformation_Visibility = ( Transformation )Module.Client.GetEventSourceInstance ( "Transformation_Visibility" );
		this.Transformation_Visibility.OnTransformation += new EventHandler( this._OnOnTransformationVisibility_Proxy.OnEvent );
		_StartUserCode();
	}

	public void _Stop()
	{
		_StopUserCode();
		// Removing a freshly created delegate matches the one added at load because delegate
		// equality compares target and method. The proxy is nulled only after this line, since it
		// must still exist here.
		this.Transformation_Visibility.OnTransformation -= new EventHandler( this._OnOnTransformationVisibility_Proxy.OnEvent );
		this._OnOnTransformationVisibility_Proxy = null;
		this._primitive = null;
		this.Transformation_Visibility = null;
	}

	#endregion

	#region Event handlers

		#region <rtfText Name="_primitive" Value="Rich Text"/> OnTransformationVisibility event handler
		EventProxy _OnOnTransformationVisibility_Proxy;
		RtfText _primitive;
		Transformation Transformation_Visibility;

		void OnOnTransformationVisibility( object sender, EventArgs e )
		{
			try
			{
				InOutValuePairCollection _LocalVar_Transformation_Visibility = new InOutValuePairCollection();
				// The pair table is rebuilt on every event, mapping an object value false to 0 and
				// true to 1.
				_LocalVar_Transformation_Visibility.Add( new InOutValuePair( new AttributeValue( AttributeValue.TypeCode.Object ) { AsObject = false }, new AttributeValue( AttributeValue.TypeCode.Int32 ) { AsInt32 = 0 } ) );
				_LocalVar_Transformation_Visibility.Add( new InOutValuePair( new AttributeValue( AttributeValue.TypeCode.Object ) { AsObject = true }, new AttributeValue( AttributeValue.TypeCode.Int32 ) { AsInt32 = 1 } ) );
				// The BoundValue object, not the Boolean property, is passed. If the call throws,
				// the assignment is skipped and visibility keeps its previous value.
				Krug.GraphicEngine.VisibilityX _LocalVar_Visibility_Transformation_Visibility= AlgorithmBasicTransformVisibilityX.FunctionExpression( ((Primitive)Client).Visibility, _Alarm_32Inh, _LocalVar_Transformation_Visibility, Client, new Guid( "2b00ea90-ce43-4943-a041-40c44e56ed80" ) );
				((Primitive)Client).Visibility = _LocalVar_Visibility_Transformation_Visibility;
			}
			catch( Exception exc )
			{
				Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exc );
			}
		}
		#endregion

	#endregion

	#region User code

	void _StartUserCode()
	{
		try
		{
			#region <user_defined_addon_code_start>

			#endregion
		}
		catch ( Exception e )
		{
			Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, e );
		}
	}
	void _StopUserCode()
	{
		try
		{
			#region <user_defined_addon_code_stop>

			#endregion
		}
		catch ( Exception e )
		{
			Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, e );
		}
	}
	#endregion
#region BoundValues
private BoundValue _Alarm_32Inh;
#endregion
}

}
