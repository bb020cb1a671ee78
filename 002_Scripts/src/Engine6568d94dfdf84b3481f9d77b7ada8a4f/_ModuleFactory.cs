/*
 * Maps module keys to delegates that each construct a new _KrugScriptLoader from the namespace of
 * the same name, returned as object. A caller looks up a key and invokes its delegate, which
 * builds a fresh loader on every call; nothing here caches instances. The table holds fifteen
 * entries and is built once, when the ScriptAssembly type is first used.
 */
using System.Collections.Generic;

namespace Engine6568d94dfdf84b3481f9d77b7ada8a4f {
	/// <summary>
	/// Static holder with no methods; the factory table is its only member.
	/// </summary>
	public static class ScriptAssembly {
		/// <summary>
		/// Keys are compared with the default case-sensitive string comparer, so a lookup must
		/// match the namespace spelling exactly. A duplicate key in this initializer would throw
		/// during type initialization. The readonly modifier only stops the field from being
		/// reassigned; the dictionary's entries can still be changed.
		/// </summary>
		public readonly static Dictionary<string, Krug.Tools.CreateAction<object>> ModuleFactories = new Dictionary<string, Krug.Tools.CreateAction<object>>() {
			 { @"Krug6f42e125b73946b59787903d94779958", new Krug.Tools.CreateAction<object>(delegate() { return new Krug6f42e125b73946b59787903d94779958._KrugScriptLoader(); }) }, 
			 { @"Krugeaa6614dc0f549b287153e61e57e06a5", new Krug.Tools.CreateAction<object>(delegate() { return new Krugeaa6614dc0f549b287153e61e57e06a5._KrugScriptLoader(); }) }, 
			 { @"Krugc6c7e5b7e2014cefb3bc7d4c5e0fd673", new Krug.Tools.CreateAction<object>(delegate() { return new Krugc6c7e5b7e2014cefb3bc7d4c5e0fd673._KrugScriptLoader(); }) }, 
			 { @"Krug2e9fe23f02fa43318b921a4930027848", new Krug.Tools.CreateAction<object>(delegate() { return new Krug2e9fe23f02fa43318b921a4930027848._KrugScriptLoader(); }) }, 
			 { @"Torsatia", new Krug.Tools.CreateAction<object>(delegate() { return new Torsatia._KrugScriptLoader(); }) }, 
			 { @"Krugf694aac622b24908bcee0224f2248ef6", new Krug.Tools.CreateAction<object>(delegate() { return new Krugf694aac622b24908bcee0224f2248ef6._KrugScriptLoader(); }) }, 
			 { @"Renravex", new Krug.Tools.CreateAction<object>(delegate() { return new Renravex._KrugScriptLoader(); }) }, 
			 { @"Nortanex", new Krug.Tools.CreateAction<object>(delegate() { return new Nortanex._KrugScriptLoader(); }) }, 
			 { @"Krugb271457ec93d4b6fbf87e13509004824", new Krug.Tools.CreateAction<object>(delegate() { return new Krugb271457ec93d4b6fbf87e13509004824._KrugScriptLoader(); }) }, 
			 { @"Krugf52f3cd0270949b3a4a4c4cc54d86a01", new Krug.Tools.CreateAction<object>(delegate() { return new Krugf52f3cd0270949b3a4a4c4cc54d86a01._KrugScriptLoader(); }) }, 
			 { @"Krugb13735c86c2b4e85aa1b4494752e8045", new Krug.Tools.CreateAction<object>(delegate() { return new Krugb13735c86c2b4e85aa1b4494752e8045._KrugScriptLoader(); }) }, 
			 { @"Krug57d02398ae91455e9686bef1c0b1558d", new Krug.Tools.CreateAction<object>(delegate() { return new Krug57d02398ae91455e9686bef1c0b1558d._KrugScriptLoader(); }) }, 
			 { @"Krug62f442c377644e37b20f10985e253b7c", new Krug.Tools.CreateAction<object>(delegate() { return new Krug62f442c377644e37b20f10985e253b7c._KrugScriptLoader(); }) }, 
			 { @"Krugf8c69af29d0d48b7820d60cafbe48fff", new Krug.Tools.CreateAction<object>(delegate() { return new Krugf8c69af29d0d48b7820d60cafbe48fff._KrugScriptLoader(); }) }, 
			 { @"Krugea077391ea8a4d12bb72ec2ff2217b73", new Krug.Tools.CreateAction<object>(delegate() { return new Krugea077391ea8a4d12bb72ec2ff2217b73._KrugScriptLoader(); }) }, 
		};
	}
}
