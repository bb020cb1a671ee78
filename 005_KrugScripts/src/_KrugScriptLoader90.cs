/*
 * Sets the visibility of an RtfText client each time the host's "Transformation_Visibility" source
 * raises OnTransformation. Loading fetches one bound Boolean argument by GUID from the module's
 * argument engine, wraps the handler in an EventProxy and subscribes that proxy. Stopping runs the
 * stop hook first, then unsubscribes and drops the references. The handler passes the current
 * visibility, the bound value and a false-to-0, true-to-1 pair table to
 * AlgorithmBasicTransformVisibilityX.FunctionExpression. It assigns the returned VisibilityX back
 * to the client.
 */
namespace Krug82fecb07b8eb485fbf6cc5949afcd3d4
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
	/// Boolean view of the bound argument. If no bound value was found, the getter returns the
	/// default of a Boolean-typed AttributeValue and the setter drops the value.
	/// </summary>
	public bool StopOpros
	{
		get
		{
			if( this._StopOpros == null ) return new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean;
			return this._StopOpros.GetValue().AsBoolean;
		}
		set
		{
			if( this._StopOpros != null ) this._StopOpros.SetValue( new AttributeValue( value ) );
		}
	}

	#region KrugScript Internal Infrastructure

	public void _KrugScriptLoad( ScriptModule module )
	{
		Module = module;
		Client = ( RtfText )module.Client;
		// The cast requires an ArgumentEngineWithBoundValues. Because the lookup comes before the
		// subscription, the handler never sees this field unset.
		this._StopOpros = ( ( ArgumentEngineWithBoundValues )Module.ArgumentEngine ).GetBoundValue( new Guid( "02ea31d4-bef5-4b01-8b24-476597e3aac8" ) );
		this._OnOnTransformationVisibility_Proxy = new EventProxy( new EventHandler( this.OnOnTransformationVisibility ) );
		this._primitive = ( RtfText )Module.Client.GetEventSourceInstance( "_primitive" );
		this.Transformation_Visibility = ( Transformation )Module.Client.GetEventSourceInstance ( "Transformation_Visibility" );
		this.Transformation_Visibility.OnTransformation += new EventHandler( this._OnOnTransformationVisibility_Proxy.OnEvent );
		_StartUserCode();
	}

	public void _Stop()
	{
		_StopUserCode();
		// A new delegate still removes the one added at load, since delegate equality compares
		// target and method. The proxy is nulled afterwards because it must exist here.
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
				// The pair table is rebuilt on each event: an object value false maps to 0 and
				// true maps to 1.
				_LocalVar_Transformation_Visibility.Add( new InOutValuePair( new AttributeValue( AttributeValue.TypeCode.Object ) { AsObject = false }, new AttributeValue( AttributeValue.TypeCode.Int32 ) { AsInt32 = 0 } ) );
				_LocalVar_Transformation_Visibility.Add( new InOutValuePair( new AttributeValue( AttributeValue.TypeCode.Object ) { AsObject = true }, new AttributeValue( AttributeValue.TypeCode.Int32 ) { AsInt32 = 1 } ) );
				// The BoundValue object rather than the Boolean property is passed. If the call
				// throws, the assignment is skipped and visibility stays as it was.
				Krug.GraphicEngine.VisibilityX _LocalVar_Visibility_Transformation_Visibility= AlgorithmBasicTransformVisibilityX.FunctionExpression( ((Primitive)Client).Visibility, _StopOpros, _LocalVar_Transformation_Visibility, Client, new Guid( "7649d2b6-6336-4026-9195-ec1147616f2d" ) );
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
private BoundValue _StopOpros;
#endregion
}

}
