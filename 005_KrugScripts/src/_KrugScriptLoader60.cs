/*
 * Rewrites the text of an RtfText client whenever the host's "Transformation_Text" source raises
 * OnTransformation. Loading looks up one bound float argument by GUID, wraps the handler in an
 * EventProxy and subscribes that proxy. Stopping runs the stop hook, unsubscribes and releases the
 * references. The handler feeds the current text to
 * AlgorithmBasicTransformString.FunctionExpressionDiscret and stores the result.
 */
namespace Krug1f806c9fc34a465b9e9d74bb38c3e10e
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
	/// Float view of the bound argument. Without a bound value, the getter yields the default of a
	/// Single-typed AttributeValue and the setter ignores the write.
	/// </summary>
	public float _95HiHi_32Limit
	{
		get
		{
			if( this.__95HiHi_32Limit == null ) return new AttributeValue( AttributeValue.TypeCode.Single ).AsSingle;
			return this.__95HiHi_32Limit.GetValue().AsSingle;
		}
		set
		{
			if( this.__95HiHi_32Limit != null ) this.__95HiHi_32Limit.SetValue( new AttributeValue( value ) );
		}
	}

	#region KrugScript Internal Infrastructure

	public void _KrugScriptLoad( ScriptModule module )
	{
		Module = module;
		Client = ( RtfText )module.Client;
		// Fetched before subscribing, so the handler cannot run while this field is still unset.
		this.__95HiHi_32Limit = ( ( ArgumentEngineWithBoundValues )Module.ArgumentEngine ).GetBoundValue( new Guid( "6aedec36-758c-43c5-9b83-77132cd800fa" ) );
		this._OnOnTransformationText_Proxy = new EventProxy( new EventHandler( this.OnOnTransformationText ) );
		this._primitive = ( RtfText )Module.Client.GetEventSourceInstance( "_primitive" );
		this.Transformation_Text = ( Transformation )Module.Client.GetEventSourceInstance ( "Transformation_Text" );
		this.Transformation_Text.OnTransformation += new EventHandler( this._OnOnTransformationText_Proxy.OnEvent );
		_StartUserCode();
	}

	public void _Stop()
	{
		_StopUserCode();
		// A new delegate unsubscribes the one added at load because delegate equality compares
		// target and method. The proxy is therefore cleared only after this line.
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
				// The BoundValue field is passed as is, not its float property. An empty pair
				// collection is supplied.
				string _LocalVar_Text_Transformation_Text= AlgorithmBasicTransformString.FunctionExpressionDiscret( Client.Text, __95HiHi_32Limit, _LocalVar_Transformation_Text, Client, new Guid( "1464c22a-6c21-493f-915f-2af42bfef36c" ) );
				// If the result is null, ToString throws; the catch logs it and leaves the text
				// unchanged.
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
private BoundValue __95HiHi_32Limit;
#endregion
}

}
