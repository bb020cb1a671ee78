#pragma warning disable 1591

namespace Engine34a1adb77e144279ae800434b31f9a7d
{
	public static class ScriptAssembly
	{
		/// <summary>
		/// Lookup table from module name to factory. Keys use the default ordinal, case-sensitive
		/// string comparer, so "telvira" would not find the "Telvira" entry. Readonly fixes only
		/// the field's reference, and the dictionary itself stays mutable. Reading a name that was
		/// never added through the indexer throws KeyNotFoundException, while TryGetValue returns
		/// false instead.
		/// </summary>
		public static readonly global::System.Collections.Generic.Dictionary<global::System.String, global::Krug.Tools.CreateAction<global::System.Object>> ModuleFactories;
		
		/// <summary>
		/// The runtime runs this constructor once per application domain, before ModuleFactories is
		/// first read. Threads that touch the class first at the same time wait for it to finish,
		/// and after that the table holds all 41 entries registered below.
		/// </summary>
		static ScriptAssembly()
		{
			// Created with no capacity hint, so it grows as the 41 entries are added.
			ModuleFactories = new global::System.Collections.Generic.Dictionary<global::System.String, global::Krug.Tools.CreateAction<global::System.Object>>();
// Indexer assignment overwrites an existing key instead of throwing as Add would, so if a name
// were listed twice the later line would win. Each delegate is built from a method group, and no
// loader is created here; one is created only when the delegate is later invoked.
ModuleFactories["Krugd012533e549e4dfb95cf25f981a65402"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krugd012533e549e4dfb95cf25f981a65402);
ModuleFactories["Telvira"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Telvira);
ModuleFactories["Galsanex"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Galsanex);
ModuleFactories["Priritor"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Priritor);
ModuleFactories["Evdetor"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Evdetor);
ModuleFactories["Cyvetia"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Cyvetia);
ModuleFactories["Fenvibex"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Fenvibex);
ModuleFactories["Tortalia"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Tortalia);
ModuleFactories["Fenlevio"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Fenlevio);
ModuleFactories["Belmeto"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Belmeto);
ModuleFactories["Selmerio"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Selmerio);
ModuleFactories["Galrotor"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Galrotor);
// Keys are used verbatim, whether plain names or "Krug" followed by hex characters, and lookups
// must pass exactly the same string.
ModuleFactories["Krug1c15daa1a2e842fab5106f45664ce09f"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug1c15daa1a2e842fab5106f45664ce09f);
ModuleFactories["Krug575c69b3a270479abc90c1c4884fb3a0"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug575c69b3a270479abc90c1c4884fb3a0);
ModuleFactories["Krug058212a237024d73a6ad43755650d90c"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug058212a237024d73a6ad43755650d90c);
ModuleFactories["Krug89faecec15074129a47ee6185e24ae5f"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug89faecec15074129a47ee6185e24ae5f);
ModuleFactories["Krug6a30655fd6c44ab6b19441f9c9ccff51"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug6a30655fd6c44ab6b19441f9c9ccff51);
ModuleFactories["Krug926fb7be7ec845ada442c3b0271e8818"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug926fb7be7ec845ada442c3b0271e8818);
ModuleFactories["Krugcf01f6729a4d43bba161de4efee4f2bb"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krugcf01f6729a4d43bba161de4efee4f2bb);
ModuleFactories["Krug3c74fc39e5d342b7b0a79d3fe89bd02d"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug3c74fc39e5d342b7b0a79d3fe89bd02d);
ModuleFactories["Krug50e7e38c54b045569ad698f98983dcd1"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug50e7e38c54b045569ad698f98983dcd1);
ModuleFactories["Krug0c6f4a04e8394a819b0ad06084d97c9a"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug0c6f4a04e8394a819b0ad06084d97c9a);
ModuleFactories["Krug3ca5192233794593ab27a3cb8fac40a3"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krug3ca5192233794593ab27a3cb8fac40a3);
ModuleFactories["Dorleto"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Dorleto);
ModuleFactories["Telnonix"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Telnonix);
ModuleFactories["Fenvatro"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Fenvatro);
ModuleFactories["Bellalia"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Bellalia);
ModuleFactories["Meltelor"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Meltelor);
ModuleFactories["Alsanix"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Alsanix);
ModuleFactories["Allaren"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Allaren);
ModuleFactories["Brivetro"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Brivetro);
ModuleFactories["Ixmerex"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Ixmerex);
ModuleFactories["Melbetro"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Melbetro);
ModuleFactories["Elvaria"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Elvaria);
ModuleFactories["Dalvetro"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Dalvetro);
ModuleFactories["Elnorel"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Elnorel);
ModuleFactories["Mivaria"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Mivaria);
ModuleFactories["Krugbe31bf5680c44eba8ced3cb8a865f5e8"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krugbe31bf5680c44eba8ced3cb8a865f5e8);
ModuleFactories["Krugdc16733e253349a4a378eb8762c781da"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krugdc16733e253349a4a378eb8762c781da);
ModuleFactories["Krugade2bfe572944acda09172ce5d65f109"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Krugade2bfe572944acda09172ce5d65f109);
// Last registration. The set of keys is fixed once this constructor returns, unless other code
// writes to the public dictionary.
ModuleFactories["Kruge39b3a842a9a43e5b8b54c929c354ae6"] = new global::Krug.Tools.CreateAction<global::System.Object>(___Krug_20_Kruge39b3a842a9a43e5b8b54c929c354ae6);
		}
		
		/// <summary>
		/// Each factory takes no arguments and calls the parameterless constructor of its
		/// namespace's _KrugScriptLoader, which matches the CreateAction&lt;object&gt; signature
		/// used above. For example, invoking ModuleFactories["Telvira"] runs ___Krug_20_Telvira and
		/// yields a new Telvira._KrugScriptLoader as object. For the
		/// Krugd012533e549e4dfb95cf25f981a65402 loader shown below, nothing is wired until
		/// _KrugScriptLoad is called.
		/// </summary>
		static global::System.Object ___Krug_20_Krugd012533e549e4dfb95cf25f981a65402() { return new global::Krugd012533e549e4dfb95cf25f981a65402._KrugScriptLoader(); }
		/// <summary>
		/// The global:: prefix pins each type to the root namespace, so a nested namespace with the
		/// same name cannot shadow the target.
		/// </summary>
		static global::System.Object ___Krug_20_Telvira() { return new global::Telvira._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Galsanex() { return new global::Galsanex._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Priritor() { return new global::Priritor._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Evdetor() { return new global::Evdetor._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Cyvetia() { return new global::Cyvetia._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Fenvibex() { return new global::Fenvibex._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Tortalia() { return new global::Tortalia._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Fenlevio() { return new global::Fenlevio._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Belmeto() { return new global::Belmeto._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Selmerio() { return new global::Selmerio._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Galrotor() { return new global::Galrotor._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug1c15daa1a2e842fab5106f45664ce09f() { return new global::Krug1c15daa1a2e842fab5106f45664ce09f._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug575c69b3a270479abc90c1c4884fb3a0() { return new global::Krug575c69b3a270479abc90c1c4884fb3a0._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug058212a237024d73a6ad43755650d90c() { return new global::Krug058212a237024d73a6ad43755650d90c._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug89faecec15074129a47ee6185e24ae5f() { return new global::Krug89faecec15074129a47ee6185e24ae5f._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug6a30655fd6c44ab6b19441f9c9ccff51() { return new global::Krug6a30655fd6c44ab6b19441f9c9ccff51._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug926fb7be7ec845ada442c3b0271e8818() { return new global::Krug926fb7be7ec845ada442c3b0271e8818._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krugcf01f6729a4d43bba161de4efee4f2bb() { return new global::Krugcf01f6729a4d43bba161de4efee4f2bb._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug3c74fc39e5d342b7b0a79d3fe89bd02d() { return new global::Krug3c74fc39e5d342b7b0a79d3fe89bd02d._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug50e7e38c54b045569ad698f98983dcd1() { return new global::Krug50e7e38c54b045569ad698f98983dcd1._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug0c6f4a04e8394a819b0ad06084d97c9a() { return new global::Krug0c6f4a04e8394a819b0ad06084d97c9a._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krug3ca5192233794593ab27a3cb8fac40a3() { return new global::Krug3ca5192233794593ab27a3cb8fac40a3._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Dorleto() { return new global::Dorleto._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Telnonix() { return new global::Telnonix._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Fenvatro() { return new global::Fenvatro._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Bellalia() { return new global::Bellalia._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Meltelor() { return new global::Meltelor._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Alsanix() { return new global::Alsanix._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Allaren() { return new global::Allaren._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Brivetro() { return new global::Brivetro._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Ixmerex() { return new global::Ixmerex._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Melbetro() { return new global::Melbetro._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Elvaria() { return new global::Elvaria._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Dalvetro() { return new global::Dalvetro._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Elnorel() { return new global::Elnorel._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Mivaria() { return new global::Mivaria._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krugbe31bf5680c44eba8ced3cb8a865f5e8() { return new global::Krugbe31bf5680c44eba8ced3cb8a865f5e8._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krugdc16733e253349a4a378eb8762c781da() { return new global::Krugdc16733e253349a4a378eb8762c781da._KrugScriptLoader(); }
		static global::System.Object ___Krug_20_Krugade2bfe572944acda09172ce5d65f109() { return new global::Krugade2bfe572944acda09172ce5d65f109._KrugScriptLoader(); }
		/// <summary>
		/// These factories are static and read no fields, so they hold no state between calls; each
		/// call still returns a separate instance.
		/// </summary>
		static global::System.Object ___Krug_20_Kruge39b3a842a9a43e5b8b54c929c354ae6() { return new global::Kruge39b3a842a9a43e5b8b54c929c354ae6._KrugScriptLoader(); }
	}
}
#pragma warning restore 1591
#line hidden
