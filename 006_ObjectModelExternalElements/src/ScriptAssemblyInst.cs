/*
 * Keeps one table, shared by the whole process, that turns a string key into a way of building a
 * loader object. The static constructor fills the table before any code can read it, storing one
 * parameterless delegate per key, but it builds no loader. A caller later looks a key up in
 * ModuleFactories and invokes the delegate it finds. That returns a newly constructed
 * _KrugScriptLoader from the namespace tied to that key, typed as Object, which the caller then
 * casts or uses. The dictionary is the only state here, and every caller shares it.
 */
using System;
using System.Collections.Generic;
using Krug.ObjectModel;
using Krug.Tools;

namespace Engine02e5e8c91ef64d1ab127e23e8f1ffaed
{
    /// <summary>
    /// As a static class it has no instances: everything goes through the ModuleFactories field,
    /// and the first touch of that field is what runs the static constructor below.
    /// </summary>
    public static class ScriptAssembly
    {
		#region Static Fields
		/// <summary>
		/// readonly only stops the field from being pointed at another dictionary. Any code that
		/// can see this public field can still add, replace or remove entries, and every caller
		/// sees those changes. Keys use the default string comparer, so matching is exact and
		/// case-sensitive: asking for "eldedex" does not find "Eldedex". Reading an absent key
		/// through the indexer throws KeyNotFoundException, while TryGetValue returns false and
		/// leaves the delegate null.
		/// </summary>
		public static readonly Dictionary<string, CreateAction<Object>> ModuleFactories = new Dictionary<string, CreateAction<Object>>();
		#endregion

		#region Constructors
		/// <summary>
		/// The runtime runs this constructor once, before the first access to ModuleFactories. The
		/// field initializer has already created the empty dictionary by then, so every assignment
		/// below writes into an existing table. Other threads that reach the class in the meantime
		/// wait until it finishes, so none of them sees a partly filled table. Only delegates are
		/// stored here and no loader constructor is called, so the cost of building a loader, and
		/// any exception that raises, comes later at each invocation.
		/// </summary>
		static ScriptAssembly()
		{
			// The indexer assignment is used rather than Add, so writing the same key twice does
			// not throw; the later line silently replaces the earlier delegate. With Add, a
			// repeated key would throw ArgumentException inside this constructor, and the class
			// would then fail with TypeInitializationException on every later access.
			ModuleFactories["Krugb1c51f77dee4489bbffc2327471108d3"] =
				delegate () { return new Krugb1c51f77dee4489bbffc2327471108d3._KrugScriptLoader(); };
			ModuleFactories["Krugdc33c524513549c1a50598b1a8285fb3"] =
				delegate () { return new Krugdc33c524513549c1a50598b1a8285fb3._KrugScriptLoader(); };
			ModuleFactories["Krug85bbfcfe188743c39f3dcbce46260e90"] =
				delegate () { return new Krug85bbfcfe188743c39f3dcbce46260e90._KrugScriptLoader(); };
			ModuleFactories["Krug6a2eb324743b44a4a514f7b9b263b64d"] =
				delegate () { return new Krug6a2eb324743b44a4a514f7b9b263b64d._KrugScriptLoader(); };
			ModuleFactories["Krug9bf53b69c3764901a640d87036e6e73d"] =
				delegate () { return new Krug9bf53b69c3764901a640d87036e6e73d._KrugScriptLoader(); };
			ModuleFactories["Krug2f3399fead8c4adc8386e0f9303b9ce1"] =
				delegate () { return new Krug2f3399fead8c4adc8386e0f9303b9ce1._KrugScriptLoader(); };
			// Keys need not share a form: lookup compares whole strings only, so any text works as
			// long as callers pass exactly the same text. Here the key is written the same as the
			// namespace of the loader it creates, which keeps the two easy to match by eye.
			ModuleFactories["Eldedex"] =
				delegate () { return new Eldedex._KrugScriptLoader(); };
			ModuleFactories["Gartalio"] =
				delegate () { return new Gartalio._KrugScriptLoader(); };
			ModuleFactories["Dalnotec"] =
				delegate () { return new Dalnotec._KrugScriptLoader(); };
			ModuleFactories["Solvilor"] =
				delegate () { return new Solvilor._KrugScriptLoader(); };
			ModuleFactories["Quametia"] =
				delegate () { return new Quametia._KrugScriptLoader(); };
			ModuleFactories["Fenletra"] =
				delegate () { return new Fenletra._KrugScriptLoader(); };
			ModuleFactories["Eltazo"] =
				delegate () { return new Eltazo._KrugScriptLoader(); };
			ModuleFactories["Calmevia"] =
				delegate () { return new Calmevia._KrugScriptLoader(); };
			ModuleFactories["Elrezo"] =
				delegate () { return new Elrezo._KrugScriptLoader(); };
			ModuleFactories["Jallatro"] =
				delegate () { return new Jallatro._KrugScriptLoader(); };
			ModuleFactories["Gardadex"] =
				delegate () { return new Gardadex._KrugScriptLoader(); };
			ModuleFactories["Evbevan"] =
				delegate () { return new Evbevan._KrugScriptLoader(); };
			ModuleFactories["Rentevex"] =
				delegate () { return new Rentevex._KrugScriptLoader(); };
			ModuleFactories["Fenvotec"] =
				delegate () { return new Fenvotec._KrugScriptLoader(); };
			ModuleFactories["Galnoto"] =
				delegate () { return new Galnoto._KrugScriptLoader(); };
			ModuleFactories["Solnovex"] =
				delegate () { return new Solnovex._KrugScriptLoader(); };
			ModuleFactories["Telnevo"] =
				delegate () { return new Telnevo._KrugScriptLoader(); };
			ModuleFactories["Quaralix"] =
				delegate () { return new Quaralix._KrugScriptLoader(); };
			ModuleFactories["Tordavio"] =
				delegate () { return new Tordavio._KrugScriptLoader(); };
			ModuleFactories["Garrarix"] =
				delegate () { return new Garrarix._KrugScriptLoader(); };
			ModuleFactories["Belrotia"] =
				delegate () { return new Belrotia._KrugScriptLoader(); };
			ModuleFactories["Elderen"] =
				delegate () { return new Elderen._KrugScriptLoader(); };
			ModuleFactories["Gallaza"] =
				delegate () { return new Gallaza._KrugScriptLoader(); };
			// The order of these lines has no effect on lookup. Dictionary does not promise any
			// enumeration order, so code that walks ModuleFactories should not depend on entries
			// coming back in the order written here.
			ModuleFactories["Krug415f4a92fcd743489a553f2c8e632275"] =
				delegate () { return new Krug415f4a92fcd743489a553f2c8e632275._KrugScriptLoader(); };
			ModuleFactories["Krugd86c3067fbe14c40a87c2a5f92153de0"] =
				delegate () { return new Krugd86c3067fbe14c40a87c2a5f92153de0._KrugScriptLoader(); };
			ModuleFactories["Krugb4fb584a0a45449eb65c4de33b34c12e"] =
				delegate () { return new Krugb4fb584a0a45449eb65c4de33b34c12e._KrugScriptLoader(); };
			ModuleFactories["Krug8b88da499b5046c3b7a990b0102bf5a5"] =
				delegate () { return new Krug8b88da499b5046c3b7a990b0102bf5a5._KrugScriptLoader(); };
			ModuleFactories["Krug7e4b75065c76458cae81f92f64a149c1"] =
				delegate () { return new Krug7e4b75065c76458cae81f92f64a149c1._KrugScriptLoader(); };
			ModuleFactories["Krugf16b10d8c4de420094d98e9129ec3a60"] =
				delegate () { return new Krugf16b10d8c4de420094d98e9129ec3a60._KrugScriptLoader(); };
			ModuleFactories["Kruged0f95e9053946a189af678631ce4b30"] =
				delegate () { return new Kruged0f95e9053946a189af678631ce4b30._KrugScriptLoader(); };
			ModuleFactories["Krug3a169e7d1beb4fe6a99088436e2df188"] =
				delegate () { return new Krug3a169e7d1beb4fe6a99088436e2df188._KrugScriptLoader(); };
			ModuleFactories["Krugd4088616f0cf4f848293afb99ba30be1"] =
				delegate () { return new Krugd4088616f0cf4f848293afb99ba30be1._KrugScriptLoader(); };
			ModuleFactories["Krug6f61360499874b1a85b2d026a9420797"] =
				delegate () { return new Krug6f61360499874b1a85b2d026a9420797._KrugScriptLoader(); };
			ModuleFactories["Krugb689766d141340779869abd9cf539842"] =
				delegate () { return new Krugb689766d141340779869abd9cf539842._KrugScriptLoader(); };
			ModuleFactories["Krugee40b882a3144624a2519c553210bd65"] =
				delegate () { return new Krugee40b882a3144624a2519c553210bd65._KrugScriptLoader(); };
			// A delegate is an ordinary value, so a caller may take one out once, keep it and
			// invoke it many times without repeating the dictionary lookup. Each of those calls
			// still builds a new loader.
			ModuleFactories["Krug2dd37a84ccca49b4ac7e255684d55810"] =
				delegate () { return new Krug2dd37a84ccca49b4ac7e255684d55810._KrugScriptLoader(); };
			ModuleFactories["Krugbf64ae855a91424e9a6c58fcd263daa9"] =
				delegate () { return new Krugbf64ae855a91424e9a6c58fcd263daa9._KrugScriptLoader(); };
			ModuleFactories["Krug7b2121bf991e4224a60aee037e787012"] =
				delegate () { return new Krug7b2121bf991e4224a60aee037e787012._KrugScriptLoader(); };
			ModuleFactories["Krug6fb160ad729742b895fbd83c05a54c78"] =
				delegate () { return new Krug6fb160ad729742b895fbd83c05a54c78._KrugScriptLoader(); };
			ModuleFactories["Krugb0a0673b7230488292b6cdc0804e3f4e"] =
				delegate () { return new Krugb0a0673b7230488292b6cdc0804e3f4e._KrugScriptLoader(); };
			ModuleFactories["Krug3808e0ec06dc465db0ed2942d3171682"] =
				delegate () { return new Krug3808e0ec06dc465db0ed2942d3171682._KrugScriptLoader(); };
			ModuleFactories["Kruge5b647417b734e8eb635cf8dd31ad90e"] =
				delegate () { return new Kruge5b647417b734e8eb635cf8dd31ad90e._KrugScriptLoader(); };
			ModuleFactories["Krug16e5109ea7c54f6393dedda449261269"] =
				delegate () { return new Krug16e5109ea7c54f6393dedda449261269._KrugScriptLoader(); };
			ModuleFactories["Krug27b3c9eea1af4531b8d93f4c637ac657"] =
				delegate () { return new Krug27b3c9eea1af4531b8d93f4c637ac657._KrugScriptLoader(); };
			ModuleFactories["Krugb23d084fd121494ba7e5e4e8c546aa0b"] =
				delegate () { return new Krugb23d084fd121494ba7e5e4e8c546aa0b._KrugScriptLoader(); };
			ModuleFactories["Krugaeaf69b8254c4be9b9612bd128538fbe"] =
				delegate () { return new Krugaeaf69b8254c4be9b9612bd128538fbe._KrugScriptLoader(); };
			ModuleFactories["Krug9b981477787e4f17bd367a130b4823dc"] =
				delegate () { return new Krug9b981477787e4f17bd367a130b4823dc._KrugScriptLoader(); };
			ModuleFactories["Krug0dd58569b16b4517b6af463fbf764fd4"] =
				delegate () { return new Krug0dd58569b16b4517b6af463fbf764fd4._KrugScriptLoader(); };
			ModuleFactories["Krugfb871ff4c43f4647b67c23d01d5bb6a4"] =
				delegate () { return new Krugfb871ff4c43f4647b67c23d01d5bb6a4._KrugScriptLoader(); };
			ModuleFactories["Krugc233c200cd044d298e038597231c0b26"] =
				delegate () { return new Krugc233c200cd044d298e038597231c0b26._KrugScriptLoader(); };
			// Every factory names the same class, _KrugScriptLoader, and only the namespace before
			// it decides which one is built. A new entry must qualify the name the same way, and
			// that namespace has to exist in the program or this file does not compile.
			ModuleFactories["Cyveza"] =
				delegate () { return new Cyveza._KrugScriptLoader(); };
			ModuleFactories["Renrenia"] =
				delegate () { return new Renrenia._KrugScriptLoader(); };
			ModuleFactories["Meldatec"] =
				delegate () { return new Meldatec._KrugScriptLoader(); };
			ModuleFactories["Peldedex"] =
				delegate () { return new Peldedex._KrugScriptLoader(); };
			ModuleFactories["Krug42af172b90734b89bb5f1074f4bfce4a"] =
				delegate () { return new Krug42af172b90734b89bb5f1074f4bfce4a._KrugScriptLoader(); };
			ModuleFactories["Krugf3a7567097334e1c8bdc3def0e109efa"] =
				delegate () { return new Krugf3a7567097334e1c8bdc3def0e109efa._KrugScriptLoader(); };
			ModuleFactories["Krug0303a0129a124ea09e308071a37db10d"] =
				delegate () { return new Krug0303a0129a124ea09e308071a37db10d._KrugScriptLoader(); };
			ModuleFactories["Krugda78b3bdeba94a4c902ab0af1ac0fb2f"] =
				delegate () { return new Krugda78b3bdeba94a4c902ab0af1ac0fb2f._KrugScriptLoader(); };
			ModuleFactories["Krug5062f8c11bb940e795ab7a78d60c72c1"] =
				delegate () { return new Krug5062f8c11bb940e795ab7a78d60c72c1._KrugScriptLoader(); };
			ModuleFactories["Krug1750abb52a584314a7ed25b7552b9d93"] =
				delegate () { return new Krug1750abb52a584314a7ed25b7552b9d93._KrugScriptLoader(); };
			ModuleFactories["Krug0e250aff30244176a9910c67a96081d7"] =
				delegate () { return new Krug0e250aff30244176a9910c67a96081d7._KrugScriptLoader(); };
			ModuleFactories["Krug99d4f538ebba49d38cfd20add8a85084"] =
				delegate () { return new Krug99d4f538ebba49d38cfd20add8a85084._KrugScriptLoader(); };
			ModuleFactories["Krugd4b417b38d004b01ac901a0f9d3ebd4e"] =
				delegate () { return new Krugd4b417b38d004b01ac901a0f9d3ebd4e._KrugScriptLoader(); };
			ModuleFactories["Krugd9a8b82479f54235b96821bdd2a8a399"] =
				delegate () { return new Krugd9a8b82479f54235b96821bdd2a8a399._KrugScriptLoader(); };
			ModuleFactories["Krug94bad5353d084faba8cdbfd80263b19e"] =
				delegate () { return new Krug94bad5353d084faba8cdbfd80263b19e._KrugScriptLoader(); };
			ModuleFactories["Krug4dd73f1905c4467d937751de3d6fb3e6"] =
				delegate () { return new Krug4dd73f1905c4467d937751de3d6fb3e6._KrugScriptLoader(); };
			ModuleFactories["Krugf77d04c0549a4134aa9695c23438f4e6"] =
				delegate () { return new Krugf77d04c0549a4134aa9695c23438f4e6._KrugScriptLoader(); };
			ModuleFactories["Krugbca1aac37bfb4cfa8c9b13a663ff36bf"] =
				delegate () { return new Krugbca1aac37bfb4cfa8c9b13a663ff36bf._KrugScriptLoader(); };
			ModuleFactories["Krug6a8bbc396bcf49c0b7a802bced5dee90"] =
				delegate () { return new Krug6a8bbc396bcf49c0b7a802bced5dee90._KrugScriptLoader(); };
			ModuleFactories["Krug893e1af8a904436fbe6283d4634273c9"] =
				delegate () { return new Krug893e1af8a904436fbe6283d4634273c9._KrugScriptLoader(); };
			// The delegate returns the concrete loader, but callers see it only as Object through
			// the CreateAction<Object> type. A caller therefore reaches loader-specific members
			// only after a cast, and a wrong cast fails there, in the caller, not in this table.
			ModuleFactories["Veldetia"] =
				delegate () { return new Veldetia._KrugScriptLoader(); };
			ModuleFactories["Talnonor"] =
				delegate () { return new Talnonor._KrugScriptLoader(); };
			ModuleFactories["Ixdevia"] =
				delegate () { return new Ixdevia._KrugScriptLoader(); };
			ModuleFactories["Calnotec"] =
				delegate () { return new Calnotec._KrugScriptLoader(); };
			ModuleFactories["Krug3edce0a675894db2a67d898818c22ae6"] =
				delegate () { return new Krug3edce0a675894db2a67d898818c22ae6._KrugScriptLoader(); };
			ModuleFactories["Krug6ce5518f11f64c9bbd5b996cc8dee6c2"] =
				delegate () { return new Krug6ce5518f11f64c9bbd5b996cc8dee6c2._KrugScriptLoader(); };
			ModuleFactories["Kruga950af6724dc43918c201e9c5ea0ea67"] =
				delegate () { return new Kruga950af6724dc43918c201e9c5ea0ea67._KrugScriptLoader(); };
			ModuleFactories["Krugc09ba32a57eb4a6ea08bcd7106bf1af2"] =
				delegate () { return new Krugc09ba32a57eb4a6ea08bcd7106bf1af2._KrugScriptLoader(); };
			ModuleFactories["Krug3fda62210399487d8152e4e88f37b471"] =
				delegate () { return new Krug3fda62210399487d8152e4e88f37b471._KrugScriptLoader(); };
			ModuleFactories["Krug84ee56085e214d66b94dc46ca126a7e5"] =
				delegate () { return new Krug84ee56085e214d66b94dc46ca126a7e5._KrugScriptLoader(); };
			ModuleFactories["Krugf936f961538e4095b30aa9de81d6e749"] =
				delegate () { return new Krugf936f961538e4095b30aa9de81d6e749._KrugScriptLoader(); };
			ModuleFactories["Krugc056b84ad239452a919212e92631b1ec"] =
				delegate () { return new Krugc056b84ad239452a919212e92631b1ec._KrugScriptLoader(); };
			ModuleFactories["Krug229fd2b937dc43cabcaa6a6d3573eb91"] =
				delegate () { return new Krug229fd2b937dc43cabcaa6a6d3573eb91._KrugScriptLoader(); };
			ModuleFactories["Krugdc57ff9fb82d4b51b719bb0e8007aa21"] =
				delegate () { return new Krugdc57ff9fb82d4b51b719bb0e8007aa21._KrugScriptLoader(); };
			ModuleFactories["Krug882468f51f934bca9f111027c7b43514"] =
				delegate () { return new Krug882468f51f934bca9f111027c7b43514._KrugScriptLoader(); };
			ModuleFactories["Krug82e19a3a5a9d47e484d2a06f57993316"] =
				delegate () { return new Krug82e19a3a5a9d47e484d2a06f57993316._KrugScriptLoader(); };
			ModuleFactories["Krugd1cfb5e751024ce68db02ed0cfba1043"] =
				delegate () { return new Krugd1cfb5e751024ce68db02ed0cfba1043._KrugScriptLoader(); };
			ModuleFactories["Krug2d72227b3ec1448eab554eaf716decbb"] =
				delegate () { return new Krug2d72227b3ec1448eab554eaf716decbb._KrugScriptLoader(); };
			ModuleFactories["Krugd09b00fc67464ab28b32d943e67c2330"] =
				delegate () { return new Krugd09b00fc67464ab28b32d943e67c2330._KrugScriptLoader(); };
			ModuleFactories["Krug6e9e43c6419e4cb2bcb351bccbb9440d"] =
				delegate () { return new Krug6e9e43c6419e4cb2bcb351bccbb9440d._KrugScriptLoader(); };
			ModuleFactories["Krug67d79aec59484b04a8a8e91a0acfaa5f"] =
				delegate () { return new Krug67d79aec59484b04a8a8e91a0acfaa5f._KrugScriptLoader(); };
			ModuleFactories["Krug1596d1f5a68b44b29899c851f8874210"] =
				delegate () { return new Krug1596d1f5a68b44b29899c851f8874210._KrugScriptLoader(); };
			ModuleFactories["Krug8c55e8bebfca41f991d714f07ec31bbd"] =
				delegate () { return new Krug8c55e8bebfca41f991d714f07ec31bbd._KrugScriptLoader(); };
			ModuleFactories["Krug4e8fcd7648ca4703b20873176b838e4a"] =
				delegate () { return new Krug4e8fcd7648ca4703b20873176b838e4a._KrugScriptLoader(); };
			ModuleFactories["Krugf4f5691ad566443781d2443f6f6d62c2"] =
				delegate () { return new Krugf4f5691ad566443781d2443f6f6d62c2._KrugScriptLoader(); };
			// Invoking a factory runs the loader's constructor on the caller's thread at that
			// moment. Anything that constructor throws reaches whoever invoked the delegate, while
			// this static constructor has long since finished.
			ModuleFactories["Krugd9be2487200b471abef278d6a2fa836c"] =
				delegate () { return new Krugd9be2487200b471abef278d6a2fa836c._KrugScriptLoader(); };
			ModuleFactories["Krug7140e7ea587b441d9859fdfbad049de0"] =
				delegate () { return new Krug7140e7ea587b441d9859fdfbad049de0._KrugScriptLoader(); };
			ModuleFactories["Krugbf758723405841c7b5c9afa65fbf8143"] =
				delegate () { return new Krugbf758723405841c7b5c9afa65fbf8143._KrugScriptLoader(); };
			ModuleFactories["Krug3099bac7f9aa4dea88b242ba720595b7"] =
				delegate () { return new Krug3099bac7f9aa4dea88b242ba720595b7._KrugScriptLoader(); };
			ModuleFactories["Kruga71a1ba009c4469294e9f020cbeef11b"] =
				delegate () { return new Kruga71a1ba009c4469294e9f020cbeef11b._KrugScriptLoader(); };
			ModuleFactories["Krug4a875e9c84f14741b80cf8af948af9be"] =
				delegate () { return new Krug4a875e9c84f14741b80cf8af948af9be._KrugScriptLoader(); };
			ModuleFactories["Krug0d301dccfcaf47dd9b0d14d126d3804a"] =
				delegate () { return new Krug0d301dccfcaf47dd9b0d14d126d3804a._KrugScriptLoader(); };
			ModuleFactories["Krug4f31415fa5bf45e6b5db308a609d1e3e"] =
				delegate () { return new Krug4f31415fa5bf45e6b5db308a609d1e3e._KrugScriptLoader(); };
			ModuleFactories["Krugdd95a5e710f547a5b9d451289e8a2f56"] =
				delegate () { return new Krugdd95a5e710f547a5b9d451289e8a2f56._KrugScriptLoader(); };
			ModuleFactories["Kruge5074704089f4b4ba0bb2ae0b2ba69f1"] =
				delegate () { return new Kruge5074704089f4b4ba0bb2ae0b2ba69f1._KrugScriptLoader(); };
			ModuleFactories["Krug1d636a9f017b4bc3b69a9304286ba6c7"] =
				delegate () { return new Krug1d636a9f017b4bc3b69a9304286ba6c7._KrugScriptLoader(); };
			ModuleFactories["Krug6fe35daa205f4257ad8d05f09eb5c042"] =
				delegate () { return new Krug6fe35daa205f4257ad8d05f09eb5c042._KrugScriptLoader(); };
			ModuleFactories["Krug331dbee3b5944f15ab90d6c2622dd4fe"] =
				delegate () { return new Krug331dbee3b5944f15ab90d6c2622dd4fe._KrugScriptLoader(); };
			ModuleFactories["Kruga30929d356e148cfa7732565eb5f94a8"] =
				delegate () { return new Kruga30929d356e148cfa7732565eb5f94a8._KrugScriptLoader(); };
			ModuleFactories["Kruga21d0f8e1b614d908c14b06a974993e8"] =
				delegate () { return new Kruga21d0f8e1b614d908c14b06a974993e8._KrugScriptLoader(); };
			ModuleFactories["Kruga862d976516f484e8a25037f1b5d1ca0"] =
				delegate () { return new Kruga862d976516f484e8a25037f1b5d1ca0._KrugScriptLoader(); };
			ModuleFactories["Krugdee52b44f14d451c91c848beeba9fde0"] =
				delegate () { return new Krugdee52b44f14d451c91c848beeba9fde0._KrugScriptLoader(); };
			ModuleFactories["Kruge9e6ccb54851466ba7b2ec65a3e72bc5"] =
				delegate () { return new Kruge9e6ccb54851466ba7b2ec65a3e72bc5._KrugScriptLoader(); };
			ModuleFactories["Krug99b121bbcbaf445983996021167ac6f9"] =
				delegate () { return new Krug99b121bbcbaf445983996021167ac6f9._KrugScriptLoader(); };
			ModuleFactories["Krugdca21bcce60b45f99c7b302d2e2f27ca"] =
				delegate () { return new Krugdca21bcce60b45f99c7b302d2e2f27ca._KrugScriptLoader(); };
			ModuleFactories["Krug5ab36d244d6c48cf9b456ce1132ca361"] =
				delegate () { return new Krug5ab36d244d6c48cf9b456ce1132ca361._KrugScriptLoader(); };
			// Removing a line here removes its key entirely. Later lookups of that key fail in the
			// ways described on the field, with no fallback to some default loader.
			ModuleFactories["Bellalia"] =
				delegate () { return new Bellalia._KrugScriptLoader(); };
			ModuleFactories["Krug358255d656bd47af881436b09e524b14"] =
				delegate () { return new Krug358255d656bd47af881436b09e524b14._KrugScriptLoader(); };
			ModuleFactories["Krug86ecc4f495d6424487b6473b6601d699"] =
				delegate () { return new Krug86ecc4f495d6424487b6473b6601d699._KrugScriptLoader(); };
			ModuleFactories["Krug787407a18d1d40c39dd36eb6bfeddba3"] =
				delegate () { return new Krug787407a18d1d40c39dd36eb6bfeddba3._KrugScriptLoader(); };
			ModuleFactories["Krugb845c9fcb62241f881a791431f6cb94a"] =
				delegate () { return new Krugb845c9fcb62241f881a791431f6cb94a._KrugScriptLoader(); };
			ModuleFactories["Krug1962c6225e1f45a48b4ceed850ae9b3e"] =
				delegate () { return new Krug1962c6225e1f45a48b4ceed850ae9b3e._KrugScriptLoader(); };
			// This is the last registration. Once the constructor returns, the table holds every
			// key written above and keeps them unless other code edits the public dictionary.
			// Adding a loader means one more pair in this same shape, placed anywhere in this
			// body; its position does not matter.
			ModuleFactories["Krug7ebc9813758345068124d68d9ee0f953"] =
				delegate () { return new Krug7ebc9813758345068124d68d9ee0f953._KrugScriptLoader(); };

		}
		#endregion
    }
}
