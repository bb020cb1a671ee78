/*
 * Maps module names to factories that create each module's script loader, so a caller holding a
 * name can build a loader on demand. The static constructor registers fifteen entries, one per
 * loader namespace, and each key is that namespace's own name.
 */
using System.Collections.Generic;
using Krug.Tools;
using Krug.Tools.Scripting;

namespace Enginef127775d6f034d0c9484bbfa5f274bd4{
	public static class ScriptAssembly 
	{
		/// <summary>
		/// Static field initializers run before this body, so ModuleFactories already exists here
		/// even though it is declared below. Indexer assignment replaces an existing key instead of
		/// throwing, so a repeated name would keep only the last factory.
		/// </summary>
		static ScriptAssembly()
		{
			ModuleFactories[@"Krug92729fa0afa541f18e02501cd12d5302"] = () => new Krug92729fa0afa541f18e02501cd12d5302._KrugScriptLoader();
			ModuleFactories[@"Krugb6104037d4434135b251d8c4bf113601"] = () => new Krugb6104037d4434135b251d8c4bf113601._KrugScriptLoader();
			ModuleFactories[@"Krug708fb1ed2ab24f139f35d5a78fc1c6e3"] = () => new Krug708fb1ed2ab24f139f35d5a78fc1c6e3._KrugScriptLoader();
			ModuleFactories[@"Krug924b67e04dff40e1bd4744253546c3b7"] = () => new Krug924b67e04dff40e1bd4744253546c3b7._KrugScriptLoader();
			ModuleFactories[@"Krug03756d22e3384fef80706f47c8b4e1a0"] = () => new Krug03756d22e3384fef80706f47c8b4e1a0._KrugScriptLoader();
			ModuleFactories[@"Kruge9a6ad7693a74f8b88dbae53077b01bd"] = () => new Kruge9a6ad7693a74f8b88dbae53077b01bd._KrugScriptLoader();
			ModuleFactories[@"Krugea274bb6ea2d47358da7aae79abaebba"] = () => new Krugea274bb6ea2d47358da7aae79abaebba._KrugScriptLoader();
			ModuleFactories[@"Krug374b7938d6ee4337866d2db6f02c3f76"] = () => new Krug374b7938d6ee4337866d2db6f02c3f76._KrugScriptLoader();
			ModuleFactories[@"Krug9540e9d69c6a42339db624b61eacc884"] = () => new Krug9540e9d69c6a42339db624b61eacc884._KrugScriptLoader();
			ModuleFactories[@"Tordabex"] = () => new Tordabex._KrugScriptLoader();
			ModuleFactories[@"Krug5a25664d0b3245f2a440f1259ed1cae3"] = () => new Krug5a25664d0b3245f2a440f1259ed1cae3._KrugScriptLoader();
			ModuleFactories[@"Prinovo"] = () => new Prinovo._KrugScriptLoader();
			ModuleFactories[@"Weldador"] = () => new Weldador._KrugScriptLoader();
			ModuleFactories[@"Krugdc07f2fb48d14bb2a2dda252a0aa985b"] = () => new Krugdc07f2fb48d14bb2a2dda252a0aa985b._KrugScriptLoader();
			ModuleFactories[@"Krugaa63a50b842b402bbbca3823850bc03f"] = () => new Krugaa63a50b842b402bbbca3823850bc03f._KrugScriptLoader();
		}
		/// <summary>
		/// Each stored lambda returns a new _KrugScriptLoader every time it is invoked, and nothing
		/// is cached between calls.
		/// </summary>
		public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();
	}
}
