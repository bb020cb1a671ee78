/*
 * Builds a table that maps string keys to factories. Each factory constructs a new
 * _KrugScriptLoader from the namespace with the same name. Loading a loader with a ScriptModule
 * does three things: it looks up one float bound value by a fixed Guid, finds a Reaction on the
 * module's client, and subscribes to its ReactionStart event. Whenever that event fires, the
 * handler passes the client Rectangle and a fixed Guid to InputField.FunctionExpressionDiscret2.
 * _KrugScriptLoad has to run before _Stop, because _Stop detaches through the proxy and Reaction
 * fields that loading sets.
 */
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.AbstractScripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Arguments;

using Krug.Tools;
using Krug.Tools.Binding;
using System;
using System.Diagnostics;
using Log = Krug.Tools.Logging.Log;

using Krug.GraphicEngine.Core;

namespace Enginea23cd018888449caa47270d7b79c45b5
{
  /// <summary>
  /// Holds the key-to-factory table, which the static constructor fills once before ModuleFactories
  /// is first accessed.
  /// </summary>
  public static class ScriptAssembly
  {
    /// <summary>
    /// readonly fixes only the reference, so any caller can still add, replace or remove entries.
    /// Calling ModuleFactories["Krugff31d8ea88ff4550ac463de3039f0eb3"]() builds a new loader on
    /// every call and returns it typed as object.
    /// </summary>
    public static readonly System.Collections.Generic.Dictionary<string, CreateAction<object>> ModuleFactories;
    static ScriptAssembly()
    {
      // The default comparer is ordinal, so key lookups are case-sensitive.
      ModuleFactories = new System.Collections.Generic.Dictionary<string, CreateAction<object>>();
      // Assigning through the indexer replaces an existing key without error, unlike Add, so a
      // repeated key keeps only its last factory. No loader is constructed until a lambda is
      // invoked.
      ModuleFactories["Krugff31d8ea88ff4550ac463de3039f0eb3"] = () => new Krugff31d8ea88ff4550ac463de3039f0eb3._KrugScriptLoader();
      ModuleFactories["Krug41b216b852944dac868479b05cc8ab2f"] = () => new Krug41b216b852944dac868479b05cc8ab2f._KrugScriptLoader();
      ModuleFactories["Krug4ba96aba5d0049c088efcadd581791a9"] = () => new Krug4ba96aba5d0049c088efcadd581791a9._KrugScriptLoader();
      ModuleFactories["Krug289362bc290047c7876bdf25eb90a023"] = () => new Krug289362bc290047c7876bdf25eb90a023._KrugScriptLoader();
      ModuleFactories["Krugc841a10bfc3544fda6995f2685cfdb84"] = () => new Krugc841a10bfc3544fda6995f2685cfdb84._KrugScriptLoader();
      ModuleFactories["Krug82fecb07b8eb485fbf6cc5949afcd3d4"] = () => new Krug82fecb07b8eb485fbf6cc5949afcd3d4._KrugScriptLoader();
      ModuleFactories["Kruge07c871a6be745bf905bfee9764bd815"] = () => new Kruge07c871a6be745bf905bfee9764bd815._KrugScriptLoader();
      ModuleFactories["Krug55e54c5ea9ae476c9255b8d9d5495ca4"] = () => new Krug55e54c5ea9ae476c9255b8d9d5495ca4._KrugScriptLoader();
      ModuleFactories["Krug0083b4ea1f0a473d84eab1590cadea49"] = () => new Krug0083b4ea1f0a473d84eab1590cadea49._KrugScriptLoader();
      ModuleFactories["Kruge87faaaa6793403c8c3c63d1a54fc4c9"] = () => new Kruge87faaaa6793403c8c3c63d1a54fc4c9._KrugScriptLoader();
      ModuleFactories["Krug1f806c9fc34a465b9e9d74bb38c3e10e"] = () => new Krug1f806c9fc34a465b9e9d74bb38c3e10e._KrugScriptLoader();
      ModuleFactories["Krug5451c5dae48c439e8afea637b0e52314"] = () => new Krug5451c5dae48c439e8afea637b0e52314._KrugScriptLoader();
      ModuleFactories["Krug0c899d8453a040caa89dfae149a39ad1"] = () => new Krug0c899d8453a040caa89dfae149a39ad1._KrugScriptLoader();
      ModuleFactories["Krug37197b3507b0497d9c93c88d85f3071c"] = () => new Krug37197b3507b0497d9c93c88d85f3071c._KrugScriptLoader();
      ModuleFactories["Krug42f17d58e7144f7f98381d409b546802"] = () => new Krug42f17d58e7144f7f98381d409b546802._KrugScriptLoader();
      ModuleFactories["Krug672b139bea664b1f9e660a4a66dfa423"] = () => new Krug672b139bea664b1f9e660a4a66dfa423._KrugScriptLoader();
      ModuleFactories["Krug2b791006bea44953930da02a1e39c448"] = () => new Krug2b791006bea44953930da02a1e39c448._KrugScriptLoader();
      ModuleFactories["Krugbf7306c913f546cab054d5ee85ec3db7"] = () => new Krugbf7306c913f546cab054d5ee85ec3db7._KrugScriptLoader();
      ModuleFactories["Krug1a49ac878e144c239a4a22d028c49506"] = () => new Krug1a49ac878e144c239a4a22d028c49506._KrugScriptLoader();
      ModuleFactories["Krug508cf7742a6b4664be96366a6bd3e155"] = () => new Krug508cf7742a6b4664be96366a6bd3e155._KrugScriptLoader();
      ModuleFactories["Krugb3b5df200267402eb24d9298a6e58de1"] = () => new Krugb3b5df200267402eb24d9298a6e58de1._KrugScriptLoader();
      ModuleFactories["Krugfe7a81ffb68b4c278545f90362f57f6f"] = () => new Krugfe7a81ffb68b4c278545f90362f57f6f._KrugScriptLoader();
    }
  }
}
namespace Krugff31d8ea88ff4550ac463de3039f0eb3 {
  /// <summary>
  /// Script loader bound to one Rectangle client. Because it derives from MarshalByRefObject,
  /// callers in another application domain reach it through a proxy rather than a copy. It exposes
  /// _95LoLo_32Limit and reruns the input-field function on each ReactionStart.
  /// </summary>
  public sealed class _KrugScriptLoader : System.MarshalByRefObject, IStandartScript
  {
    /// <summary>
    /// Set in _KrugScriptLoad and never cleared by _Stop, so it stays referenced after stopping.
    /// </summary>
    Krug.GraphicEngine.Primitives.Rectangle Client;
    ScriptModule Module;

    private EventProxy _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy;
    private Krug.GraphicEngine.Primitives.Rectangle _primitive;
    private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactione20fb44ee3d14ad8aeb173c7bb094033;
    /// <summary>
    /// Null until _KrugScriptLoad runs, and stays null if the argument engine returns none for the
    /// Guid.
    /// </summary>
    private Krug.Tools.Binding.BoundValue __95LoLo_32Limit;
    /// <summary>
    /// Every read calls GetValue and every write calls SetValue on the bound value, so nothing is
    /// cached here. Before loading, or without a binding, the getter returns AsSingle of a new
    /// Single-typed AttributeValue, and the setter does nothing, so the written value is lost
    /// without any error.
    /// </summary>
    public float _95LoLo_32Limit
    {
      get
      {
        if (__95LoLo_32Limit == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
        return __95LoLo_32Limit.GetValue().AsSingle;
      }
      set
      {
        if (__95LoLo_32Limit!=null) __95LoLo_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }
    #region IStandartScript 
    /// <summary>
    /// Module and Client are set first because every later lookup goes through Module. The proxy
    /// has to exist before subscribing, and _StartUserCode runs last so it sees a fully wired
    /// instance. If any cast fails, such as a client that is not a Rectangle or an ArgumentEngine
    /// that is not ArgumentEngineWithBoundValues, the exception leaves this method before
    /// ReactionStart is attached.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
      // Each loader class asks for its own Guid; this one fetches the value behind
      // _95LoLo_32Limit.
      __95LoLo_32Limit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("54bdad77-0681-4d58-82b9-2a3d5ec08dd0"));
      // Keeping a single EventProxy instance lets _Stop remove exactly the delegate added here,
      // because delegates made from the same instance's OnEvent compare equal.
      _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy = new EventProxy(OnReactione20fb44ee3d14ad8aeb173c7bb094033);
      _primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
      Reactione20fb44ee3d14ad8aeb173c7bb094033 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactione20fb44ee3d14ad8aeb173c7bb094033");
      // Loading twice without _Stop attaches a second proxy, and one _Stop then detaches only the
      // newer one.
      Reactione20fb44ee3d14ad8aeb173c7bb094033.ReactionStart += _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy.OnEvent;
      _StartUserCode();
    }
    /// <summary>
    /// Runs the stop code while the subscription is still live, then detaches. The proxy field is
    /// nulled only after the -= line, since the removal dereferences it. Calling this before
    /// _KrugScriptLoad, or a second time, throws NullReferenceException at the -= line because the
    /// Reaction field is null.
    /// </summary>
    public void _Stop()
    {
      _StopUserCode();
      Reactione20fb44ee3d14ad8aeb173c7bb094033.ReactionStart -= _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy.OnEvent;
      _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy = null;
      _primitive = null;
      Reactione20fb44ee3d14ad8aeb173c7bb094033 = null;
    }
    #endregion 
    /// <summary>
    /// Ignores sender and event args, so every call uses the stored Client and the same fixed Guid.
    /// Exceptions are traced to Log.System as warnings with id 0 and swallowed, so they never reach
    /// the code that raised ReactionStart.
    /// </summary>
    private void OnReactione20fb44ee3d14ad8aeb173c7bb094033(object sender, EventArgs e) {
      try {
        Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("ee4e5db4-f325-49d7-942c-3eec31927901"));
      }
      catch (Exception exc) {
        Log.System.TraceData(TraceEventType.Warning, 0, exc);
      }
    }
    #region Модуль
    /// <summary>
    /// Called last in _KrugScriptLoad. Anything thrown inside the try is logged as a warning and
    /// does not stop loading from completing.
    /// </summary>
    private void _StartUserCode() {
      try {
      }
      catch(Exception exc) {
        Log.System.TraceData( TraceEventType.Warning, 0, exc );
      }
    }
    /// <summary>
    /// Called first in _Stop, before the event is detached. Exceptions are logged, and detaching
    /// still goes ahead.
    /// </summary>
    private void _StopUserCode() {
      try {
      }
      catch(Exception e) {
        Log.System.TraceData( TraceEventType.Warning, 0, e );
      }
    }
    #endregion Модуль
  }
}
namespace Krug41b216b852944dac868479b05cc8ab2f {
  /// <summary>
  /// Wired like the loader in Krugff31d8ea88ff4550ac463de3039f0eb3, but its bound value, exposed as
  /// _95Lo_32Limit, comes from a different Guid. Its handler passes the same fixed Guid to
  /// FunctionExpressionDiscret2.
  /// </summary>
  public sealed class _KrugScriptLoader : System.MarshalByRefObject, IStandartScript
  {
    Krug.GraphicEngine.Primitives.Rectangle Client;
    ScriptModule Module;

    private EventProxy _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy;
    private Krug.GraphicEngine.Primitives.Rectangle _primitive;
    private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactione20fb44ee3d14ad8aeb173c7bb094033;
    private Krug.Tools.Binding.BoundValue __95Lo_32Limit;
    /// <summary>
    /// With no binding, reads return AsSingle of a new Single-typed AttributeValue and writes are
    /// dropped.
    /// </summary>
    public float _95Lo_32Limit
    {
      get
      {
        if (__95Lo_32Limit == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
        return __95Lo_32Limit.GetValue().AsSingle;
      }
      set
      {
        if (__95Lo_32Limit!=null) __95Lo_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }
    #region IStandartScript 
    /// <summary>
    /// Runs the casts, lookups and subscription in the same order as the other loaders, so a failed
    /// cast aborts before ReactionStart is attached.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
      __95Lo_32Limit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c01a9244-b2de-4206-8b83-df4a5b851e2c"));
      _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy = new EventProxy(OnReactione20fb44ee3d14ad8aeb173c7bb094033);
      _primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
      Reactione20fb44ee3d14ad8aeb173c7bb094033 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactione20fb44ee3d14ad8aeb173c7bb094033");
      Reactione20fb44ee3d14ad8aeb173c7bb094033.ReactionStart += _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy.OnEvent;
      _StartUserCode();
    }
    /// <summary>
    /// Needs the Reaction field set by loading, so a second call throws at the -= line.
    /// </summary>
    public void _Stop()
    {
      _StopUserCode();
      Reactione20fb44ee3d14ad8aeb173c7bb094033.ReactionStart -= _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy.OnEvent;
      _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy = null;
      _primitive = null;
      Reactione20fb44ee3d14ad8aeb173c7bb094033 = null;
    }
    #endregion 
    /// <summary>
    /// Exceptions are logged at warning level with id 0 and not rethrown.
    /// </summary>
    private void OnReactione20fb44ee3d14ad8aeb173c7bb094033(object sender, EventArgs e) {
      try {
        Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("ee4e5db4-f325-49d7-942c-3eec31927901"));
      }
      catch (Exception exc) {
        Log.System.TraceData(TraceEventType.Warning, 0, exc);
      }
    }
    #region Модуль
    private void _StartUserCode() {
      try {
      }
      catch(Exception exc) {
        Log.System.TraceData( TraceEventType.Warning, 0, exc );
      }
    }
    private void _StopUserCode() {
      try {
      }
      catch(Exception e) {
        Log.System.TraceData( TraceEventType.Warning, 0, e );
      }
    }
    #endregion Модуль
  }
}
namespace Krug4ba96aba5d0049c088efcadd581791a9 {
  /// <summary>
  /// Same wiring again, with the bound value exposed as _95Hi_32Limit and taken from its own Guid.
  /// </summary>
  public sealed class _KrugScriptLoader : System.MarshalByRefObject, IStandartScript
  {
    Krug.GraphicEngine.Primitives.Rectangle Client;
    ScriptModule Module;

    private EventProxy _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy;
    private Krug.GraphicEngine.Primitives.Rectangle _primitive;
    private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactione20fb44ee3d14ad8aeb173c7bb094033;
    private Krug.Tools.Binding.BoundValue __95Hi_32Limit;
    /// <summary>
    /// Reads the bound value live on every access. Without a binding, writes are dropped and reads
    /// return the default Single AttributeValue.
    /// </summary>
    public float _95Hi_32Limit
    {
      get
      {
        if (__95Hi_32Limit == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
        return __95Hi_32Limit.GetValue().AsSingle;
      }
      set
      {
        if (__95Hi_32Limit!=null) __95Hi_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }
    #region IStandartScript 
    /// <summary>
    /// Fetches the _95Hi_32Limit binding before subscribing, and runs _StartUserCode only after
    /// ReactionStart is attached.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
      __95Hi_32Limit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a331d158-ba50-4b11-9d92-74e7496b45b4"));
      _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy = new EventProxy(OnReactione20fb44ee3d14ad8aeb173c7bb094033);
      _primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
      Reactione20fb44ee3d14ad8aeb173c7bb094033 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactione20fb44ee3d14ad8aeb173c7bb094033");
      Reactione20fb44ee3d14ad8aeb173c7bb094033.ReactionStart += _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy.OnEvent;
      _StartUserCode();
    }
    /// <summary>
    /// Detaches with the same proxy instance that loading created, then clears the fields.
    /// </summary>
    public void _Stop()
    {
      _StopUserCode();
      Reactione20fb44ee3d14ad8aeb173c7bb094033.ReactionStart -= _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy.OnEvent;
      _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy = null;
      _primitive = null;
      Reactione20fb44ee3d14ad8aeb173c7bb094033 = null;
    }
    #endregion 
    /// <summary>
    /// Failures are logged as warnings instead of reaching the event raiser.
    /// </summary>
    private void OnReactione20fb44ee3d14ad8aeb173c7bb094033(object sender, EventArgs e) {
      try {
        Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("ee4e5db4-f325-49d7-942c-3eec31927901"));
      }
      catch (Exception exc) {
        Log.System.TraceData(TraceEventType.Warning, 0, exc);
      }
    }
    #region Модуль
    private void _StartUserCode() {
      try {
      }
      catch(Exception exc) {
        Log.System.TraceData( TraceEventType.Warning, 0, exc );
      }
    }
    private void _StopUserCode() {
      try {
      }
      catch(Exception e) {
        Log.System.TraceData( TraceEventType.Warning, 0, e );
      }
    }
    #endregion Модуль
  }
}
namespace Krug289362bc290047c7876bdf25eb90a023 {
  /// <summary>
  /// Same wiring again, with the bound value exposed as _95HiHi_32Limit and taken from its own
  /// Guid.
  /// </summary>
  public sealed class _KrugScriptLoader : System.MarshalByRefObject, IStandartScript
  {
    Krug.GraphicEngine.Primitives.Rectangle Client;
    ScriptModule Module;
    
    private EventProxy _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy;
    private Krug.GraphicEngine.Primitives.Rectangle _primitive;
    private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactione20fb44ee3d14ad8aeb173c7bb094033;
    private Krug.Tools.Binding.BoundValue __95HiHi_32Limit;
    /// <summary>
    /// Writes with no binding are ignored, and reads then return the default Single AttributeValue.
    /// </summary>
    public float _95HiHi_32Limit
    {
      get
      {
        if (__95HiHi_32Limit == null) return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
        return __95HiHi_32Limit.GetValue().AsSingle;
      }
      set
      {
        if (__95HiHi_32Limit!=null) __95HiHi_32Limit.SetValue(new Krug.Tools.AttributeValue(value));
      }
    }
    #region IStandartScript 
    /// <summary>
    /// Stores the module before any lookup, since the binding and both event sources are resolved
    /// through it.
    /// </summary>
    public void _KrugScriptLoad(ScriptModule module)
    {
      Module = module;
      Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
      __95HiHi_32Limit = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a1d92a90-b7a4-4e76-9004-df9d50cf791a"));
      _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy = new EventProxy(OnReactione20fb44ee3d14ad8aeb173c7bb094033);
      _primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
      Reactione20fb44ee3d14ad8aeb173c7bb094033 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactione20fb44ee3d14ad8aeb173c7bb094033");
      Reactione20fb44ee3d14ad8aeb173c7bb094033.ReactionStart += _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy.OnEvent;
      _StartUserCode();
    }
    /// <summary>
    /// Stop code runs first while the handler is still attached, and then the subscription is
    /// removed.
    /// </summary>
    public void _Stop()
    {
      _StopUserCode();
      Reactione20fb44ee3d14ad8aeb173c7bb094033.ReactionStart -= _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy.OnEvent;
      _OnReactione20fb44ee3d14ad8aeb173c7bb094033_Proxy = null;
      _primitive = null;
      Reactione20fb44ee3d14ad8aeb173c7bb094033 = null;
    }
    #endregion 
    /// <summary>
    /// Uses the stored Client, so the result depends on which client _KrugScriptLoad received.
    /// </summary>
    private void OnReactione20fb44ee3d14ad8aeb173c7bb094033(object sender, EventArgs e) {
      try {
        Krug.GraphicEngine.Algorithms.AlgorithmInputField.InputField.FunctionExpressionDiscret2(Client, new Guid("ee4e5db4-f325-49d7-942c-3eec31927901"));
      }
      catch (Exception exc) {
        Log.System.TraceData(TraceEventType.Warning, 0, exc);
      }
    }
    #region Модуль
    /// <summary>
    /// Exceptions here are logged, and _KrugScriptLoad still returns normally.
    /// </summary>
    private void _StartUserCode() {
      try {
      }
      catch(Exception exc) {
        Log.System.TraceData( TraceEventType.Warning, 0, exc );
      }
    }
    /// <summary>
    /// Exceptions here are logged, and _Stop continues to detach the handler.
    /// </summary>
    private void _StopUserCode() {
      try {
      }
      catch(Exception e) {
        Log.System.TraceData( TraceEventType.Warning, 0, e );
      }
    }
    #endregion Модуль
  }
}
