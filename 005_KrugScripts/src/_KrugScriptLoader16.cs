/*
 * Rewrites the text of an RtfText client each time the host's "Transformation_Text" source raises
 * OnTransformation. Loading looks up one bound argument by GUID, wraps the handler in an
 * EventProxy and subscribes that proxy. Stopping runs the stop hook, unsubscribes and drops the
 * references. The handler passes the current text to
 * AlgorithmBasicTransformString.FunctionExpressionDiscret and writes the returned string back.
 */
namespace Krug55e54c5ea9ae476c9255b8d9d5495ca4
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
	/// Float view of the bound argument. If no bound value was found, the getter returns the
	/// default of a Single-typed AttributeValue and the setter discards the write.
	/// </summary>
	public float _95Lo_32Limit
	{
		get
		{
			if( this.__95Lo_32Limit == null ) return new AttributeValue( AttributeValue.TypeCode.Single ).AsSingle;
			return this.__95Lo_32Limit.GetValue().AsSingle;
		}
		set
		{
			if( this.__95Lo_32Limit != null ) this.__95Lo_32Limit.SetValue( new AttributeValue( value ) );
		}
	}

	#region KrugScript Internal Infrastructure

	public void _KrugScriptLoad( ScriptModule module )
	{
		Module = module;
		Client = ( RtfText )module.Client;
		// The lookup happens before the subscription below, so the handler cannot run while this
		// field is still unset.
		this.__95Lo_32Limit = ( ( ArgumentEngineWithBoundValues )Module.ArgumentEngine ).GetBoundValue( new Guid( "a954eadd-36c5-41ad-82b7-4dbd21f9bf46" ) );
		this._OnOnTransformationText_Proxy = new EventProxy( new EventHandler( this.OnOnTransformationText ) );
		this._primitive = ( RtfText )Module.Client.GetEventSourceInstance( "_primitive" );
		this.Transformation_Text = ( Transformation )Module.Client.GetEventSourceInstance ( "Transformation_Text" );
		this.Transformation_Text.OnTransformation += new EventHandler( this._OnOnTransformationText_Proxy.OnEvent );
		_StartUserCode();
	}

	public void _Stop()
	{
		_StopUserCode();
		// A new delegate removes the one added at load because delegate equality compares target
		// and method. The proxy is cleared only afterwards, since it must be non-null here.
		this.Transformation_Text.OnTransformation -= new EventHandler( this._OnOnTransformationText_Proxy.OnEvent );
		this._OnOnTransformationText_Proxy = null;
		this._primitive = null;
		this.Transformation_Text = null;
	}

	#endregion

	#region Event handlers

		#region <rtfText Name="_primitive" Value="Rich Text"/> OnTransformationText event handler
		EventProxy _OnOnTransformationText_Proxy;
		RtfText _primitive;
		Transformation Transformation_Text;

		void OnOnTransformationText( object sender, EventArgs e )
		{
			try
			{
				InOutValuePairCollection _LocalVar_Transformation_Text = new InOutValuePairCollection();
				// The BoundValue object itself is passed here, not the float property.
				string _LocalVar_Text_Transformation_Text= AlgorithmBasicTransformString.FunctionExpressionDiscret( Client.Text, __95Lo_32Limit, _LocalVar_Transformation_Text, Client, new Guid( "083b82c4-3e0c-4cfe-b5fc-f6bb9c8faae7" ) );
				// A null result makes ToString throw; the catch logs it and the text keeps its old
				// value.
				Client.Text = _LocalVar_Text_Transformation_Text.ToString();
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
private BoundValue __95Lo_32Limit;
#endregion
}

}
