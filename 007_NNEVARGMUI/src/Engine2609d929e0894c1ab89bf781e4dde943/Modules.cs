/*
 * Maps each module key string to a factory delegate that builds the _KrugScriptLoader class from
 * the namespace of the same name. A caller looks up a key and invokes the delegate to get a new
 * loader object.
 */
namespace Engine2609d929e0894c1ab89bf781e4dde943
{
    using System.Collections.Generic;
    using Krug.Tools;
    
    public static class ScriptAssembly
    {
        /// <summary>
        /// The collection initializer fills this once, when the class is first used, and it throws
        /// during type initialization if any key is repeated. Each stored lambda constructs a new
        /// loader every time it is invoked.
        /// </summary>
        public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>()
        {
            { "Krug50351b9032d94d9882df100e68abb19e", () => new Krug50351b9032d94d9882df100e68abb19e._KrugScriptLoader() },

            { "Krug0572a4e271de43aeb8601289143058cc", () => new Krug0572a4e271de43aeb8601289143058cc._KrugScriptLoader() },

            { "Krugf255799a691c47cca00ea46640f695fe", () => new Krugf255799a691c47cca00ea46640f695fe._KrugScriptLoader() },

            { "Dormenix", () => new Dormenix._KrugScriptLoader() },

            { "Normevia", () => new Normevia._KrugScriptLoader() },

            { "Lorleren", () => new Lorleren._KrugScriptLoader() },

            { "Lanbevio", () => new Lanbevio._KrugScriptLoader() },

            { "Krug255f320887444d5b9d7f0faaa1fd934c", () => new Krug255f320887444d5b9d7f0faaa1fd934c._KrugScriptLoader() },

            { "Krug2ecd4fef444747e3aa5bb53cd3a76f06", () => new Krug2ecd4fef444747e3aa5bb53cd3a76f06._KrugScriptLoader() },

            { "Krug0def1502ab1c424d9d840bfad239fed0", () => new Krug0def1502ab1c424d9d840bfad239fed0._KrugScriptLoader() }
        };
    }
}
