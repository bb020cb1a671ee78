/*
 * Script loader for an RtfText client that ties its text to one bound argument value. Loading
 * fetches the bound value, wraps both handlers in EventProxy objects, resolves the event sources
 * by name, subscribes the handlers and then runs the start hook; stopping undoes these steps. On
 * each transformation the text is recomputed from the current text and the bound value, and on
 * reaction start an input-field routine runs for the client. Handler exceptions are logged as
 * warnings, not rethrown.
 */
namespace Krug1962c6225e1f45a48b4ceed850ae9b3e
{
	using System;
	using System.Windows.Forms;
	using System.Diagnostics;
	
	using Krug.Tools;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.EventsBasedScripting;
	using Krug.GraphicEngine;
	using Krug.GraphicEngine.Primitives;
	using Krug.GraphicEngine.Algorithms;
	using Krug.GraphicEngine.Algorithms.Reactions;
	using Krug.Tools.Logging;
	using Krug.Tools.Binding;
	using Krug.Tools.Scripting.Arguments;

	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		private Krug.GraphicEngine.Primitives.RtfText  Client;
		private Krug.Tools.Scripting.ScriptModule  Module;
		private  EventProxy _OnOnTransformationText_Proxy;
		private  EventProxy _OnReaction9255cdca47d647e1b016bdfa6f604d48_Proxy;
		private Krug.GraphicEngine.Primitives.RtfText _primitive;
		private Krug.GraphicEngine.Transformation Transformation_Text;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction9255cdca47d647e1b016bdfa6f604d48;
		/// <summary>
		/// Null before loading; Number1 treats null as unbound.
		/// </summary>
		private BoundValue _Number1;
		public string Number1
		{
			get
			{
				// With no bound value the getter returns the string form of a fresh String-typed
				// AttributeValue, and the setter below discards writes.
				if(_Number1==null)
					return new AttributeValue(AttributeValue.TypeCode.String).AsString;
				else
					return _Number1.GetValue().AsString;
			}
			set
			{
				if(_Number1!=null)
					_Number1.SetValue(new AttributeValue(value));
			}
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (RtfText) module.Client;
			// The cast requires the module's argument engine to be an
			// ArgumentEngineWithBoundValues, otherwise loading throws here before any handler is
			// subscribed.
			_Number1 =((ArgumentEngineWithBoundValues) Module.ArgumentEngine).GetBoundValue(new Guid("95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
			_OnOnTransformationText_Proxy = new EventProxy(new EventHandler (OnOnTransformationText));
			_OnReaction9255cdca47d647e1b016bdfa6f604d48_Proxy = new EventProxy(new EventHandler (OnReaction9255cdca47d647e1b016bdfa6f604d48));
			_primitive = (RtfText) Module.Client.GetEventSourceInstance("_primitive");
		    Transformation_Text = (Transformation) Module.Client.GetEventSourceInstance("Transformation_Text");
			Reaction9255cdca47d647e1b016bdfa6f604d48 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction) Module.Client.GetEventSourceInstance("Reaction9255cdca47d647e1b016bdfa6f604d48");
			// Handlers are attached only after every source lookup and cast has succeeded.
			Transformation_Text.OnTransformation += new EventHandler(_OnOnTransformationText_Proxy.OnEvent); 
			Reaction9255cdca47d647e1b016bdfa6f604d48.ReactionStart += new EventHandler(_OnReaction9255cdca47d647e1b016bdfa6f604d48_Proxy.OnEvent); 
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Removal uses a new delegate over the same proxy's OnEvent, which matches the one
			// added because delegates compare by target and method; the proxies must still be set
			// here, so they are nulled only afterwards.
			Transformation_Text.OnTransformation -= new EventHandler(_OnOnTransformationText_Proxy.OnEvent); 
			Reaction9255cdca47d647e1b016bdfa6f604d48.ReactionStart -= new EventHandler(_OnReaction9255cdca47d647e1b016bdfa6f604d48_Proxy.OnEvent); 
			_OnOnTransformationText_Proxy = null;
			_OnReaction9255cdca47d647e1b016bdfa6f604d48_Proxy = null;
			_primitive = null;
			Transformation_Text = null;
			Reaction9255cdca47d647e1b016bdfa6f604d48 = null;
		}

		private void OnOnTransformationText(object sender, EventArgs e)
		{
//Обработка события Transformation_Text.OnTransformation
			try
			{
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection
                    funcVariables = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                //Выражение!Индикация дискретного управляющего воздействия!1, функция F3.04: Динамика позиции задвижек
                string funcResult_ =
                    (Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret(
                            Client.Text, _Number1, funcVariables,
                            Client, new Guid("6e9e2943-6269-4a24-a4ef-f911e6838697")));

				// Присвоить результат вычислений: RtfText.Text : simple_string
				Client.Text = funcResult_.ToString();
			}
			catch(Exception exc)
			{
				// A failing computation stays inside this handler instead of reaching the
				// Transformation_Text event raise, and the text keeps its previous value.
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}
		private void OnReaction9255cdca47d647e1b016bdfa6f604d48(object sender, EventArgs e)
		{
//Обработка события Reaction9255cdca47d647e1b016bdfa6f604d48.ReactionStart
			try
			{
                // Only the client and a fixed id are passed; the bound value and current text are
                // not.
                Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2(
                        Client, new Guid("1439e07c-32eb-45e2-8ed7-d770dab372c0"));
			}
			catch(Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception exc)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, exc);
			}
		}
	}
}
