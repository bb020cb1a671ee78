/*
 * Keeps one factory per script module, keyed by module name, in a shared static table. A caller
 * looks up a name and invokes the stored delegate to build that module's loader object. Nothing
 * here runs the factories themselves.
 */
using System.Collections.Generic;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.ObjectModel;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting.Arguments;

namespace Engine8f31dc435e8941f8be64ccfe2c5ba0ac
{
	public static class ScriptAssembly
	{
		/// <summary>
		/// The table is built once during static initialization with the default comparer, so keys
		/// match case-sensitively. A repeated key in the initializer would make Add throw and fail
		/// type initialization. Readonly fixes only the reference, so entries can still change at
		/// run time. Each call creates a new loader, returned as object for callers to cast.
		/// </summary>
		public static readonly Dictionary<string, CreateAction<object>> ModuleFactories
			= new Dictionary<string, CreateAction<object>>()
			{
				{"Krug58a0430ca58a4a2487a6c016258362f7", () => {return new Krug58a0430ca58a4a2487a6c016258362f7._KrugScriptLoader();}},
				{"Krugda2c88fc37c44b3487959a3750f65cc8", () => {return new Krugda2c88fc37c44b3487959a3750f65cc8._KrugScriptLoader();}},
				{"Krug92e76fe29e5048e6ad6dc132734041f4", () => {return new Krug92e76fe29e5048e6ad6dc132734041f4._KrugScriptLoader();}},
				{"Rentario", () => {return new Rentario._KrugScriptLoader();}},
				{"Renlalio", () => {return new Renlalio._KrugScriptLoader();}},
				{"Garsalia", () => {return new Garsalia._KrugScriptLoader();}},
				{"Belsatro", () => {return new Belsatro._KrugScriptLoader();}},
				{"Daldaria", () => {return new Daldaria._KrugScriptLoader();}},
				{"Valdavo", () => {return new Valdavo._KrugScriptLoader();}},
				{"Pribetor", () => {return new Pribetor._KrugScriptLoader();}},
				{"Jallelix", () => {return new Jallelix._KrugScriptLoader();}},
				{"Syvelor", () => {return new Syvelor._KrugScriptLoader();}},
				{"Tordabex", () => {return new Tordabex._KrugScriptLoader();}},
				{"Zalvidex", () => {return new Zalvidex._KrugScriptLoader();}},
				{"Prinovo", () => {return new Prinovo._KrugScriptLoader();}},
				{"Weldador", () => {return new Weldador._KrugScriptLoader();}},
				{"Belnelix", () => {return new Belnelix._KrugScriptLoader();}},

			};

	}
}
