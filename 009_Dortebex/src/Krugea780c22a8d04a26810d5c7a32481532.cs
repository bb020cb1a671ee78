/*
 * Maps module keys to factory delegates, each of which builds a script loader, and defines one
 * such loader for a VolumeRectangle client. The static constructor fills the dictionary once,
 * before ScriptAssembly is first used. A caller looks up a key and invokes its delegate to get a
 * loader. That loader's _KrugScriptLoad caches the module and resolves the primitive, and its
 * _Stop runs the stop code and then clears the primitive.
 */
namespace Enginec851e54255144e8db742361afb2a9ba2
{
	using System;
	using System.Collections.Generic;
	using Krug.Tools;
	using Krug.Tools.Binding;

	public static class ScriptAssembly
	{
		/// <summary>
		/// Readonly fixes only the reference, so entries can still be added or replaced. Looking up
		/// an unknown key through the indexer throws KeyNotFoundException, while TryGetValue
		/// returns false.
		/// </summary>
		public static readonly Dictionary<string, CreateAction<object>> ModuleFactories;
		
		static ScriptAssembly()
		{
			// The default string comparer is ordinal and case-sensitive, so "alsanix" would not
			// find the "Alsanix" entry.
			ModuleFactories =
				new Dictionary<string, CreateAction<object>>();
			// Assigning through the indexer overwrites an existing key instead of throwing, so a
			// repeated key keeps only the last delegate. Each call of a delegate returns a new
			// loader, not a shared one.
			ModuleFactories["Krugea780c22a8d04a26810d5c7a32481532"] =
				delegate { return new Krugea780c22a8d04a26810d5c7a32481532._KrugScriptLoader(); };

			// A key need not match the namespace of the type it creates: this key builds the
			// loader from the Elvaria namespace.
			ModuleFactories["Krug5b7d37372caa4a0381eed209a6a4e971"] =
				delegate { return new Elvaria._KrugScriptLoader(); };

			ModuleFactories["Krug145a5216679c4984bd9ac00870e8a9cb"] =
				delegate { return new Krug145a5216679c4984bd9ac00870e8a9cb._KrugScriptLoader(); };

			ModuleFactories["Kruge3574eb2741c49f7ac848e382b4c1347"] =
				delegate { return new Kruge3574eb2741c49f7ac848e382b4c1347._KrugScriptLoader(); };

			ModuleFactories["Krugb39a0e4a49ae4808858165e88d2b710c"] =
				delegate { return new Krugb39a0e4a49ae4808858165e88d2b710c._KrugScriptLoader(); };

			ModuleFactories["Krug362f79aeda954ba3943f9cd30d9a0adb"] =
				delegate { return new Krug362f79aeda954ba3943f9cd30d9a0adb._KrugScriptLoader(); };

			ModuleFactories["Krug7c346ec36fde4c74a4ee340415e29c27"] =
				delegate { return new Krug7c346ec36fde4c74a4ee340415e29c27._KrugScriptLoader(); };

			ModuleFactories["Krug92aac6fa3ce04f8caeea681e718174b6"] =
				delegate { return new Krug92aac6fa3ce04f8caeea681e718174b6._KrugScriptLoader(); };

			ModuleFactories["Krug9fe63e4e6cb44be58aed9080b0376d0f"] =
				delegate { return new Krug9fe63e4e6cb44be58aed9080b0376d0f._KrugScriptLoader(); };

			// Plain names sit beside prefixed identifiers as keys, and lookup treats both alike.
			ModuleFactories["Alsanix"] =
				delegate { return new Alsanix._KrugScriptLoader(); };

			ModuleFactories["Krug3139f5fd3f104a59b0a9893703573433"] =
				delegate { return new Krug3139f5fd3f104a59b0a9893703573433._KrugScriptLoader(); };

			ModuleFactories["Krug9a0f7f131ac64a72be80b1c7a272249f"] =
				delegate { return new Krug9a0f7f131ac64a72be80b1c7a272249f._KrugScriptLoader(); };

			ModuleFactories["Krug4cad36efb8e44b95b6988bb0477ff2d9"] =
				delegate { return new Krug4cad36efb8e44b95b6988bb0477ff2d9._KrugScriptLoader(); };

			ModuleFactories["Krugbe2803b0a03e4d588a0c80ddcd4b70cb"] =
				delegate { return new Krugbe2803b0a03e4d588a0c80ddcd4b70cb._KrugScriptLoader(); };

			ModuleFactories["Krug3214a862f09c4ca692a3eb8534d7a8c2"] =
				delegate { return new Krug3214a862f09c4ca692a3eb8534d7a8c2._KrugScriptLoader(); };

			ModuleFactories["Krug45a6fb46c47a4d99967017dafcf373c8"] =
				delegate { return new Krug45a6fb46c47a4d99967017dafcf373c8._KrugScriptLoader(); };

			ModuleFactories["Krug09975e0310844d0a9eff73fbb1f4b736"] =
				delegate { return new Krug09975e0310844d0a9eff73fbb1f4b736._KrugScriptLoader(); };

			ModuleFactories["Krug730ec61952184844b6138f0353f97efa"] =
				delegate { return new Krug730ec61952184844b6138f0353f97efa._KrugScriptLoader(); };

			ModuleFactories["Krugc8f23a2f237a4041b1436a4a86b0a9b5"] =
				delegate { return new Krugc8f23a2f237a4041b1436a4a86b0a9b5._KrugScriptLoader(); };

			ModuleFactories["Krugaa1e4f491b874fb6bd22956469e50234"] =
				delegate { return new Krugaa1e4f491b874fb6bd22956469e50234._KrugScriptLoader(); };

			ModuleFactories["Krug2ecd4fef444747e3aa5bb53cd3a76f06"] =
				delegate { return new Krug2ecd4fef444747e3aa5bb53cd3a76f06._KrugScriptLoader(); };

			ModuleFactories["Krug050e07eb6bd04fea9b79b2180855d999"] =
				delegate { return new Krug050e07eb6bd04fea9b79b2180855d999._KrugScriptLoader(); };

			ModuleFactories["Krugd760a3d73ef34b60a5ae92e936d82054"] =
				delegate { return new Krugd760a3d73ef34b60a5ae92e936d82054._KrugScriptLoader(); };

			ModuleFactories["Bravelio"] =
				delegate { return new Bravelio._KrugScriptLoader(); };

			ModuleFactories["Syrobex"] =
				delegate { return new Syrobex._KrugScriptLoader(); };

			ModuleFactories["Eltador"] =
				delegate { return new Eltador._KrugScriptLoader(); };

			ModuleFactories["Valletor"] =
				delegate { return new Valletor._KrugScriptLoader(); };

			ModuleFactories["Galderix"] =
				delegate { return new Galderix._KrugScriptLoader(); };

			ModuleFactories["Cyvoria"] =
				delegate { return new Cyvoria._KrugScriptLoader(); };
		}
	}
}

namespace Krugea780c22a8d04a26810d5c7a32481532
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using Krug.Tools;
	using Krug.Tools.Scripting;
	
	using Krug.Tools.Logging;
	
	using Krug.GraphicEngine.Primitives;

	/// <summary>
	/// Deriving from MarshalByRefObject lets the loader be called through a proxy across
	/// application-domain boundaries instead of being copied.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		VolumeRectangle Client;
		ScriptModule Module;
		VolumeRectangle _primitive;
		
		/// <summary>
		/// Both casts throw InvalidCastException when the client or the "_primitive" source is some
		/// other type, which leaves the later steps unrun. A null source passes the cast.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (VolumeRectangle)module.Client;
			
			// Resolved by the literal name "_primitive", so Client and _primitive may be different
			// objects.
			_primitive = (VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
				
			// Start code runs only after both fields are set, so it can rely on them.
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Cleared after the stop code so that code can still use the primitive. Client and
			// Module are kept.
			_primitive = null;
		}
		
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				// Any exception is logged as a warning with event id 0 and swallowed, so
				// _KrugScriptLoad still returns normally.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				// The same handling at stop means _primitive is still cleared when the stop code
				// throws.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}
}
