/*
 * Simulates three values, each moving one unit every two seconds between a low and a high limit,
 * and publishes each value, its four limits and its two limit flags through the host's bound
 * values. _KrugScriptLoad looks up every bound value by Guid in the module's argument engine,
 * registers this object for change callbacks on the arguments flagged IsStartScript, and then
 * calls _StartUserCode. _StartUserCode starts one thread per zone unless IsConnectedOnStart is
 * set. The zone threads share only the isStop flag, and they read and write every value through
 * the properties, so each step goes to the bound values. _Stop must follow a load: it raises
 * isStop, waits for the threads, and then removes the same callbacks.
 */
namespace Krugea077391ea8a4d12bb72ec2ff2217b73
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Krug.ObjectModel;
	using Krug.Tools;
	using Krug.Tools.Binding;
	using Krug.ObjectModel.DataBase;
	using Krug.ObjectModel.ProcessIO;
	using Krug.Tools.Scripting;

	/// <summary>
	/// Script object that the host drives through _KrugScriptLoad and _Stop. Because it derives
	/// from MarshalByRefObject, callers in another application domain reach it through a proxy
	/// rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
		/// <summary>
		/// Kept from the load so that _Stop can ask the same argument engine for the IsStartScript
		/// flags and undo exactly the registrations that were made.
		/// </summary>
		ScriptModule Module;
		/// <summary>
		/// Each BoundValue is resolved once in _KrugScriptLoad and is null when the engine returns
		/// none for its Guid. Every property below checks for that null before touching the field.
		/// </summary>
		BoundValue _T1;
		BoundValue _H1;
		BoundValue _h1;
		BoundValue _OutH1;
		BoundValue _L1;
		BoundValue _l1;
		BoundValue _OutL1;
		BoundValue _IsConnectedOnStart;
		BoundValue _Quality1;
		BoundValue _State1;
		BoundValue _T2;
		BoundValue _H2;
		BoundValue _L2;
		BoundValue _h2;
		BoundValue _l2;
		BoundValue _OutL2;
		BoundValue _OutH2;
		BoundValue _State2;
		BoundValue _T3;
		BoundValue _H3;
		BoundValue _L3;
		BoundValue _h3;
		BoundValue _l3;
		BoundValue _OutL3;
		BoundValue _OutH3;
		BoundValue _State3;

		/// <summary>
		/// All properties follow this one pattern. The getter reads the bound value again on every
		/// access and converts it to the property type; when the field is null it returns the
		/// default of a new AttributeValue of that type code. The setter wraps the value in an
		/// AttributeValue and does nothing when the field is null. So a statement such as T1 +=
		/// sign reads the bound value and then writes it back.
		/// </summary>
		public float T1 { get { return _T1 != null ? _T1.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_T1 != null) _T1.SetValue(new AttributeValue(value)); } }
		public float H1 { get { return _H1 != null ? _H1.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_H1 != null) _H1.SetValue(new AttributeValue(value)); } }
		public float h1 { get { return _h1 != null ? _h1.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_h1 != null) _h1.SetValue(new AttributeValue(value)); } }
		public bool OutH1 { get { return _OutH1 != null ? _OutH1.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_OutH1 != null) _OutH1.SetValue(new AttributeValue(value)); } }
		public float L1 { get { return _L1 != null ? _L1.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_L1 != null) _L1.SetValue(new AttributeValue(value)); } }
		public float l1 { get { return _l1 != null ? _l1.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_l1 != null) _l1.SetValue(new AttributeValue(value)); } }
		public bool OutL1 { get { return _OutL1 != null ? _OutL1.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_OutL1 != null) _OutL1.SetValue(new AttributeValue(value)); } }
		/// <summary>
		/// Read only once, in _StartUserCode, where it decides whether any zone thread is started.
		/// </summary>
		public bool IsConnectedOnStart { get { return _IsConnectedOnStart != null ? _IsConnectedOnStart.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_IsConnectedOnStart != null) _IsConnectedOnStart.SetValue(new AttributeValue(value)); } }
		public string Quality1 { get { return _Quality1 != null ? _Quality1.GetValue().AsString : new AttributeValue(AttributeValue.TypeCode.String).AsString; } set { if (_Quality1 != null) _Quality1.SetValue(new AttributeValue(value)); } }
		public bool State1 { get { return _State1 != null ? _State1.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_State1 != null) _State1.SetValue(new AttributeValue(value)); } }
		public float T2 { get { return _T2 != null ? _T2.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_T2 != null) _T2.SetValue(new AttributeValue(value)); } }
		public float H2 { get { return _H2 != null ? _H2.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_H2 != null) _H2.SetValue(new AttributeValue(value)); } }
		public float L2 { get { return _L2 != null ? _L2.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_L2 != null) _L2.SetValue(new AttributeValue(value)); } }
		public float h2 { get { return _h2 != null ? _h2.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_h2 != null) _h2.SetValue(new AttributeValue(value)); } }
		public float l2 { get { return _l2 != null ? _l2.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_l2 != null) _l2.SetValue(new AttributeValue(value)); } }
		public bool OutL2 { get { return _OutL2 != null ? _OutL2.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_OutL2 != null) _OutL2.SetValue(new AttributeValue(value)); } }
		public bool OutH2 { get { return _OutH2 != null ? _OutH2.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_OutH2 != null) _OutH2.SetValue(new AttributeValue(value)); } }
		public bool State2 { get { return _State2 != null ? _State2.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_State2 != null) _State2.SetValue(new AttributeValue(value)); } }
		public float T3 { get { return _T3 != null ? _T3.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_T3 != null) _T3.SetValue(new AttributeValue(value)); } }
		public float H3 { get { return _H3 != null ? _H3.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_H3 != null) _H3.SetValue(new AttributeValue(value)); } }
		public float L3 { get { return _L3 != null ? _L3.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_L3 != null) _L3.SetValue(new AttributeValue(value)); } }
		public float h3 { get { return _h3 != null ? _h3.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_h3 != null) _h3.SetValue(new AttributeValue(value)); } }
		public float l3 { get { return _l3 != null ? _l3.GetValue().AsSingle : new AttributeValue(AttributeValue.TypeCode.Single).AsSingle; } set { if (_l3 != null) _l3.SetValue(new AttributeValue(value)); } }
		public bool OutL3 { get { return _OutL3 != null ? _OutL3.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_OutL3 != null) _OutL3.SetValue(new AttributeValue(value)); } }
		public bool OutH3 { get { return _OutH3 != null ? _OutH3.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_OutH3 != null) _OutH3.SetValue(new AttributeValue(value)); } }
		public bool State3 { get { return _State3 != null ? _State3.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if (_State3 != null) _State3.SetValue(new AttributeValue(value)); } }

		/// <summary>
		/// Stop flag shared by the three zone threads. _StartUserCode clears it and _StopUserCode
		/// sets it. Each loop checks it once per two-second pass.
		/// </summary>
		private bool isStop;
		/// <summary>
		/// Null until _StartUserCode creates the threads, which happens only when
		/// IsConnectedOnStart is false. _StopUserCode joins them in this order.
		/// </summary>
		private System.Threading.Thread Thread1;
		private System.Threading.Thread Thread2;
		private System.Threading.Thread Thread3;

		/// <summary>
		/// Thread body for zone one. It sets the limits and flags, then steps T1 by sign on each
		/// pass. With these limits T1 climbs from 797 to 811, turns, falls to 790, turns again, and
		/// keeps swinging between 790 and 811 until isStop is set.
		/// </summary>
		void Zone1()
		{
			// The loop below compares T1 only against L1 and H1; l1 and h1 are written here and
			// not read again in this method.
			L1 = 790;
			l1 = 795;
			h1 = 805;
			H1 = 810;
			// Both flags start cleared, so neither limit reports as crossed before the first pass.
			OutL1 = OutH1 = false;
			State1 = true;
			// The start value lies inside the 790 to 810 band, so the first pass raises T1 to 797
			// with both flags false.
			T1 = 796;
			// +1 moves T1 up and -1 moves it down. It changes only at a limit, so the direction
			// holds between the two turning points.
			float sign = 1;
			try
			{
				// isStop is tested only here, so a stop request takes effect after the current
				// sleep ends.
				while (!isStop)
				{
					T1 += sign;
					// Inclusive test: on the way down, T1 at 790 sets OutL1 and turns sign to +1.
					// On the next pass T1 is 791 and OutL1 clears again.
					if (T1 <= L1)
					{ OutL1 = true; sign = 1; }
					else
						OutL1 = false;

					// Strict test: on the way up, T1 at 810 leaves OutH1 false, and at 811 sign
					// turns to -1 and OutH1 is true for that one pass. The next pass brings T1
					// back to 810 and clears it.
					if (T1 > H1)
					{ sign = -1; OutH1 = true; }
					else
						OutH1 = false;

					// One step every 2000 ms. This also sets the longest time a thread can take to
					// notice isStop.
					System.Threading.Thread.Sleep(2000);
				}
			}
			catch (Exception ex)
			{
				// Any exception ends this zone's loop and its thread. It is shown in a message box
				// raised from the worker thread, while the other zones keep running.
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Same stepping as Zone1, applied to the zone-two values with limits 590 and 610. Starting
		/// from 602, T2 rises to 611, falls to 590, and repeats.
		/// </summary>
		void Zone2()
		{
			L2 = 590;
			l2 = 595;
			h2 = 605;
			H2 = 610;
			OutL2 = OutH2 = false;
			State2 = true;
			// Starts inside the band, so the first pass gives 603 with both flags false.
			T2 = 602;
			float sign = 1;
			try
			{
				while (!isStop)
				{
					T2 += sign;
					// At 590 OutL2 is set and T2 turns upward; the flag clears on the next pass at
					// 591.
					if (T2 <= L2)
					{ OutL2 = true; sign = 1; ; }
					else
						OutL2 = false;

					// The strict comparison means T2 reaches 611 before the direction reverses.
					if (T2 > H2)
					{ sign = -1; OutH2 = true; ; }
					else
						OutH2 = false;

					System.Threading.Thread.Sleep(2000);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}


		/// <summary>
		/// Same stepping as the other zones, with limits 390 and 410. Unlike them, T3 starts below
		/// the low limit and first has to climb into the band.
		/// </summary>
		void Zone3()
		{
			L3 = 390;
			l3 = 395;
			h3 = 405;
			H3 = 410;
			OutL3 = OutH3 = false;
			State3 = true;
			// Because 375 is below L3, every pass from 376 to 390 keeps OutL3 true, which is 15
			// passes or about 30 seconds. It clears at 391.
			T3 = 375;
			float sign = 1;
			try
			{
				while (!isStop)
				{
					T3 += sign;
					if (T3 <= L3)
					{ OutL3 = true; sign = 1; }
					else
						OutL3 = false;

					// Once inside the band, T3 reaches 411, turns down to 390, and then swings
					// between those two values like the other zones.
					if (T3 > H3)
					{ sign = -1; OutH3 = true; }
					else
						OutH3 = false;

					System.Threading.Thread.Sleep(2000);
				}
			}
			catch (Exception ex)
			{
				// Ends only this zone's thread. Zone1 and Zone2 continue, and isStop is left as it
				// was.
				MessageBox.Show(ex.ToString());
			}
		}



		/// <summary>
		/// Host entry point. It stores the module, resolves all bound values, registers callbacks,
		/// and starts the user code last, so the threads only ever see fields that are already
		/// assigned.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			// The explicit cast throws InvalidCastException when the module's engine is of another
			// type. That exception leaves this method before any callback is registered or any
			// thread starts.
			_T1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2a43d527-4ca9-42da-bc43-6c29395de831"));
			_H1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("06acfbfa-3a8e-47eb-992a-e368f3486e9d"));
			_h1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f36d1830-b34f-4fb9-8c2e-4f0df15b061c"));
			_OutH1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8164f9f9-60a9-464a-964f-540f69d80bcf"));
			_L1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("407a3e3c-c4f7-451d-a516-2c244ae4c466"));
			_l1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1d26d43b-5b75-49b1-8b65-751990f43693"));
			_OutL1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("37a07d11-8b77-4907-8780-9a08dce9fe95"));
			_IsConnectedOnStart = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ad5aeaa7-eeb2-40ee-970b-82cd9027a0a7"));
			_Quality1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("524de6f6-8331-410a-b1ec-d59e34e858cb"));
			_State1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("99d58de2-a06d-4021-94fd-cc657dfc24ab"));
			_T2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2967dfb9-b717-4459-b17b-9b8d795aa11a"));
			_H2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("630c8d9b-fc5e-4e1a-8439-0427d82831e5"));
			_L2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f835a83e-af9c-45b4-a9d6-c088bcaf0b2e"));
			_h2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("cccbdebe-804c-4466-997b-4eab3c6a3e57"));
			_l2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9a7ab4b2-ffd1-4ebb-87c1-deadad3bb20c"));
			_OutL2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4a067d90-c88d-4016-b5a2-e549f63cfcb9"));
			_OutH2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("080b539f-2cea-4595-92f4-9dab6e4739e8"));
			_State2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("49dcb8f0-da13-4a86-b7a3-397e90d94f02"));
			_T3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("501327e7-ffd5-41ce-ab78-2cb979026ff4"));
			_H3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("54dc03a4-e1ee-4cdd-b93c-9c0a181f0eb4"));
			_L3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("64526a95-a8ae-42df-a6db-b5c4ba3a8653"));
			_h3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("fd87f53d-87aa-47a0-8179-c90c4f6792e5"));
			_l3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ad74fc85-daa3-45f0-b324-7de3fcdf47ba"));
			_OutL3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("27615ad7-9012-4bbc-90e0-232d741b9f59"));
			_OutH3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e7dd8aaa-3fb8-488f-8d75-6c240584750c"));
			_State3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("db41cf9a-2264-4927-bc81-cd396b378e81"));
			// Registers this object with Advise only for arguments flagged IsStartScript that also
			// have a bound value. _Stop repeats exactly the same test before calling Unadvise.
			if (Module.ArgumentEngine.GetArgument(new Guid("2a43d527-4ca9-42da-bc43-6c29395de831")).IsStartScript && _T1 != null) _T1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("06acfbfa-3a8e-47eb-992a-e368f3486e9d")).IsStartScript && _H1 != null) _H1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("f36d1830-b34f-4fb9-8c2e-4f0df15b061c")).IsStartScript && _h1 != null) _h1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("8164f9f9-60a9-464a-964f-540f69d80bcf")).IsStartScript && _OutH1 != null) _OutH1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("407a3e3c-c4f7-451d-a516-2c244ae4c466")).IsStartScript && _L1 != null) _L1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("1d26d43b-5b75-49b1-8b65-751990f43693")).IsStartScript && _l1 != null) _l1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("37a07d11-8b77-4907-8780-9a08dce9fe95")).IsStartScript && _OutL1 != null) _OutL1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("ad5aeaa7-eeb2-40ee-970b-82cd9027a0a7")).IsStartScript && _IsConnectedOnStart != null) _IsConnectedOnStart.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("524de6f6-8331-410a-b1ec-d59e34e858cb")).IsStartScript && _Quality1 != null) _Quality1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("99d58de2-a06d-4021-94fd-cc657dfc24ab")).IsStartScript && _State1 != null) _State1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("2967dfb9-b717-4459-b17b-9b8d795aa11a")).IsStartScript && _T2 != null) _T2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("630c8d9b-fc5e-4e1a-8439-0427d82831e5")).IsStartScript && _H2 != null) _H2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("f835a83e-af9c-45b4-a9d6-c088bcaf0b2e")).IsStartScript && _L2 != null) _L2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("cccbdebe-804c-4466-997b-4eab3c6a3e57")).IsStartScript && _h2 != null) _h2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("9a7ab4b2-ffd1-4ebb-87c1-deadad3bb20c")).IsStartScript && _l2 != null) _l2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("4a067d90-c88d-4016-b5a2-e549f63cfcb9")).IsStartScript && _OutL2 != null) _OutL2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("080b539f-2cea-4595-92f4-9dab6e4739e8")).IsStartScript && _OutH2 != null) _OutH2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("49dcb8f0-da13-4a86-b7a3-397e90d94f02")).IsStartScript && _State2 != null) _State2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("501327e7-ffd5-41ce-ab78-2cb979026ff4")).IsStartScript && _T3 != null) _T3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("54dc03a4-e1ee-4cdd-b93c-9c0a181f0eb4")).IsStartScript && _H3 != null) _H3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("64526a95-a8ae-42df-a6db-b5c4ba3a8653")).IsStartScript && _L3 != null) _L3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("fd87f53d-87aa-47a0-8179-c90c4f6792e5")).IsStartScript && _h3 != null) _h3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("ad74fc85-daa3-45f0-b324-7de3fcdf47ba")).IsStartScript && _l3 != null) _l3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("27615ad7-9012-4bbc-90e0-232d741b9f59")).IsStartScript && _OutL3 != null) _OutL3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("e7dd8aaa-3fb8-488f-8d75-6c240584750c")).IsStartScript && _OutH3 != null) _OutH3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("db41cf9a-2264-4927-bc81-cd396b378e81")).IsStartScript && _State3 != null) _State3.Advise(this);
			// Runs after every field is set, because the zone threads read and write the bound
			// values through the properties right away.
			_StartUserCode();
		}

		/// <summary>
		/// Host exit point. It stops the threads first and removes the change callbacks afterwards.
		/// </summary>
		public void _Stop()
		{
			// Waiting for the threads before calling Unadvise means no zone is still writing bound
			// values while the registrations are being removed.
			_StopUserCode();
			// IsStartScript is read again here, so the set of Unadvise calls matches the Advise
			// calls as long as the flags are unchanged between load and stop.
			if (Module.ArgumentEngine.GetArgument(new Guid("2a43d527-4ca9-42da-bc43-6c29395de831")).IsStartScript && _T1 != null) _T1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("06acfbfa-3a8e-47eb-992a-e368f3486e9d")).IsStartScript && _H1 != null) _H1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("f36d1830-b34f-4fb9-8c2e-4f0df15b061c")).IsStartScript && _h1 != null) _h1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("8164f9f9-60a9-464a-964f-540f69d80bcf")).IsStartScript && _OutH1 != null) _OutH1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("407a3e3c-c4f7-451d-a516-2c244ae4c466")).IsStartScript && _L1 != null) _L1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("1d26d43b-5b75-49b1-8b65-751990f43693")).IsStartScript && _l1 != null) _l1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("37a07d11-8b77-4907-8780-9a08dce9fe95")).IsStartScript && _OutL1 != null) _OutL1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("ad5aeaa7-eeb2-40ee-970b-82cd9027a0a7")).IsStartScript && _IsConnectedOnStart != null) _IsConnectedOnStart.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("524de6f6-8331-410a-b1ec-d59e34e858cb")).IsStartScript && _Quality1 != null) _Quality1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("99d58de2-a06d-4021-94fd-cc657dfc24ab")).IsStartScript && _State1 != null) _State1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("2967dfb9-b717-4459-b17b-9b8d795aa11a")).IsStartScript && _T2 != null) _T2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("630c8d9b-fc5e-4e1a-8439-0427d82831e5")).IsStartScript && _H2 != null) _H2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("f835a83e-af9c-45b4-a9d6-c088bcaf0b2e")).IsStartScript && _L2 != null) _L2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("cccbdebe-804c-4466-997b-4eab3c6a3e57")).IsStartScript && _h2 != null) _h2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("9a7ab4b2-ffd1-4ebb-87c1-deadad3bb20c")).IsStartScript && _l2 != null) _l2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("4a067d90-c88d-4016-b5a2-e549f63cfcb9")).IsStartScript && _OutL2 != null) _OutL2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("080b539f-2cea-4595-92f4-9dab6e4739e8")).IsStartScript && _OutH2 != null) _OutH2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("49dcb8f0-da13-4a86-b7a3-397e90d94f02")).IsStartScript && _State2 != null) _State2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("501327e7-ffd5-41ce-ab78-2cb979026ff4")).IsStartScript && _T3 != null) _T3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("54dc03a4-e1ee-4cdd-b93c-9c0a181f0eb4")).IsStartScript && _H3 != null) _H3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("64526a95-a8ae-42df-a6db-b5c4ba3a8653")).IsStartScript && _L3 != null) _L3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("fd87f53d-87aa-47a0-8179-c90c4f6792e5")).IsStartScript && _h3 != null) _h3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("ad74fc85-daa3-45f0-b324-7de3fcdf47ba")).IsStartScript && _l3 != null) _l3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("27615ad7-9012-4bbc-90e0-232d741b9f59")).IsStartScript && _OutL3 != null) _OutL3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("e7dd8aaa-3fb8-488f-8d75-6c240584750c")).IsStartScript && _OutH3 != null) _OutH3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("db41cf9a-2264-4927-bc81-cd396b378e81")).IsStartScript && _State3 != null) _State3.Unadvise(this);
		}


		/// <summary>
		/// Clears the stop flag and, unless IsConnectedOnStart is true, starts one thread per zone.
		/// Any exception is logged instead of being passed back to _KrugScriptLoad.
		/// </summary>
		private void _StartUserCode()

		{
			try
			{

				// This must be cleared before the threads start; a true value left from an earlier
				// stop would make every loop exit on its first check.
				isStop = false;//Запуск выполнения пользовательского кода
				// When IsConnectedOnStart is true, no thread is created and the three thread
				// fields stay as they were.
				if (!IsConnectedOnStart)
				{
					Thread1 = new System.Threading.Thread(Zone1);
					Thread2 = new System.Threading.Thread(Zone2);
					Thread3 = new System.Threading.Thread(Zone3);

					// The three threads run independently and share only isStop and the host's
					// bound values.
					Thread1.Start();
					Thread2.Start();
					Thread3.Start();
				}
			}
			catch (Exception ex)
			{
				// Logs the exception as a warning with event id 0 to the system trace log.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0,ex);	
			}
		}

		/// <summary>
		/// Sets isStop and blocks until each zone thread has left its loop, which can take up to
		/// about one sleep of 2000 ms per thread.
		/// </summary>
		private void _StopUserCode()

		{
			try
			{
				// Each loop sees this at its next check, after the sleep it is in finishes.
				isStop = true;//Останов выполнения пользовательского кода


				// When _StartUserCode created no threads, Thread1 is null and this call throws.
				// The catch then logs it, and the later Joins are skipped.
				Thread1.Join();
			
				Thread2.Join();

				Thread3.Join();
			}
			catch (Exception ex)
			{
				// A failure here is only logged, so _Stop goes on to remove the callbacks either
				// way.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0,ex);
			}
		}

		/// <summary>
		/// Callback from IValueChangedCallback, called by the bound values that _KrugScriptLoad
		/// registered with Advise, with the changed value as sender.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{


			}
			catch (Exception ex)
			{
				// Any exception raised in the handler is logged as a warning and does not reach
				// the bound value that called it.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0,ex);
			}

		}
	}
}
