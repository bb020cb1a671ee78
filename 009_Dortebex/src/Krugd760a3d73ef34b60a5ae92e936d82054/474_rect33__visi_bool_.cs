/*
 * Attaches a visibility handler to a Rectangle primitive that takes no bound arguments.
 * _KrugScriptLoad casts the module's client to Rectangle and wraps OnOnTransformationVisibility in
 * an event proxy. It subscribes that proxy to the Transformation_Visibility event source and then
 * runs the user start hook. _Stop runs the user stop hook, unsubscribes through the same proxy and
 * drops the references, so it needs a completed load first.
 */
#define TRACE

#region Usings
using System;
using System.Diagnostics;

using Krug.GraphicEngine.Algorithms;

using Krug.Objects;
using Krug.Objects.Templates;
using Krug.Objects.Complex;
using Krug.Objects.Historical;
using Krug.Objects.Events;
using Krug.Objects.Localization;
using Krug.Tools;
using Krug.Tools.Extensions;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Helpers;
using Krug.Tools.Interop;
using Krug.Tools.Security;
using Krug.Tools.Remoting;
using Krug.Tools.Mail;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.SCADA.Core.VisualClient;
using Krug.SCADA.Core;
#endregion

namespace Krugd760a3d73ef34b60a5ae92e936d82054
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.GraphicEngine.Primitives.Rectangle Client;
		private ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			// Throws InvalidCastException if the module's client is not a Rectangle, so nothing is
			// subscribed.
			Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy( new EventHandler( OnOnTransformationVisibility ) );
			
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");

			// The event holds the proxy's OnEvent; _Stop removes it through the same proxy
			// instance, so that field must not be replaced in between.
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			
			// Throws NullReferenceException if no load ran first, because both the event source
			// and the proxy would be null.
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			_OnOnTransformationVisibility_Proxy = null;

			_primitive = null;
			Transformation_Visibility = null;
		}

		private void OnOnTransformationVisibility( object sender, EventArgs e )
		{
			
			try
			{ 
			}
			catch (Exception ex)
			{
				// An exception inside the handler is logged as a warning with event id 0 and is
				// not rethrown to whatever raised the transformation.
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}


		private void _StartUserCode()
		{
        	try
	        {
	        }
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}
	}
}
