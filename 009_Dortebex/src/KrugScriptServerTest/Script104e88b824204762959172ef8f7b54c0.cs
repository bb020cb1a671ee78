/*
 * Connects a reaction on a Rectangle host to an input-field routine. Loading caches the module and
 * client, resolves one bound double argument by a fixed Guid, and subscribes a proxy to
 * ReactionStart of a reaction that is looked up on the client by name. Each time that reaction
 * starts, the client and a second fixed Guid are passed to
 * AlgorithmInputField.InputField.FunctionExpressionDiscret2. _Stop detaches the same proxy through
 * the fields that load filled. Failures throughout are traced as warnings instead of being thrown.
 */
namespace Galderix
{
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Algorithms;
    using Krug.GraphicEngine.Algorithms.Reactions;
    using Krug.GraphicEngine.Primitives;
    using Krug.Model.WebContract;
    using Krug.Tools;
    using Krug.Tools.Binding;
    using Krug.Tools.Data;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.ScriptElements;
    using System;
    using System.Diagnostics;
    
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        private Rectangle Client;                               
        private ScriptModule Module;                            
        private EventProxy _OnReaction71740d12ec3c4e67a3bb1288e9b37b8a_Proxy;                
        private Rectangle _primitive;              
        private Reaction Reaction71740d12ec3c4e67a3bb1288e9b37b8a;                    
        private BoundValue _LowerValue;                 
        
        /// <summary>
        /// Reads and writes go through the bound value. Before it is resolved, reads return
        /// AsDouble of a new Double-typed AttributeValue, and writes are dropped.
        /// </summary>
        public double LowerValue
        {
            get
            {
                if (_LowerValue == null) return new AttributeValue(AttributeValue.TypeCode.Double).AsDouble;
                return _LowerValue.GetValue().AsDouble;
            }
            set
            {
                if (_LowerValue != null)_LowerValue.SetValue(new AttributeValue(value));
            }
        }
        
        public void _KrugScriptLoad(ScriptModule module)
        {
            try
            {
                this.Module = module;
                this.Client = (Rectangle)module.Client;
                // If the argument engine is not an ArgumentEngineWithBoundValues, this cast
                // throws. The catch below logs it, and no event gets subscribed.
                _LowerValue = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("461c93d2-d58e-42b5-b05f-584a3d9e4535"));
                // The proxy is kept in a field because _Stop must remove the very delegate added
                // here. A new proxy would not match it.
                _OnReaction71740d12ec3c4e67a3bb1288e9b37b8a_Proxy = new EventProxy(OnReaction71740d12ec3c4e67a3bb1288e9b37b8a);
                _primitive = (Rectangle)Module.Client.GetEventSourceInstance("_primitive");
                Reaction71740d12ec3c4e67a3bb1288e9b37b8a = (Reaction)Module.Client.GetEventSourceInstance("Reaction71740d12ec3c4e67a3bb1288e9b37b8a");
                Reaction71740d12ec3c4e67a3bb1288e9b37b8a.ReactionStart += _OnReaction71740d12ec3c4e67a3bb1288e9b37b8a_Proxy.OnEvent;
            }
            catch (Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
                // Returning skips _StartUserCode, so user start code runs only after every lookup
                // and the subscription succeeded.
                return;
            }
            _StartUserCode();
        }

        /// <summary>
        /// User stop code runs first, while the reaction is still subscribed. Client, Module and
        /// _LowerValue are left set.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            Reaction71740d12ec3c4e67a3bb1288e9b37b8a.ReactionStart -= _OnReaction71740d12ec3c4e67a3bb1288e9b37b8a_Proxy.OnEvent;
            _OnReaction71740d12ec3c4e67a3bb1288e9b37b8a_Proxy = null;
            _primitive = null;
            Reaction71740d12ec3c4e67a3bb1288e9b37b8a = null;
        }

		/// <summary>
		/// Catching here keeps a failure in the routine from propagating back into whatever raised
		/// ReactionStart.
		/// </summary>
		private void OnReaction71740d12ec3c4e67a3bb1288e9b37b8a(object sender, EventArgs e)
		{
			try
			{
				// This Guid differs from the bound argument's Guid, and the handler never reads
				// LowerValue.
				AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("af270485-4f65-4f6b-8541-553b44413460"));
			}
			catch(Exception error)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, error);
			}
		}
        
        private void _StartUserCode()
        {
			try
			{
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }

		/// <summary>
		/// Its exceptions are caught, so _Stop still goes on to unsubscribe.
		/// </summary>
		private void _StopUserCode()
        {
			try
			{
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
        }
    }
}
