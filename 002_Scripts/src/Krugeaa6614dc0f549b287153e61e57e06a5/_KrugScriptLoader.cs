/*
 * Plays a sound file once a second while any of three byte status values equals 3, 5 or 6. Loading
 * binds the three statuses, subscribes to those flagged IsStartScript and attaches OnSoundTimer to
 * a 1000 ms timer without starting it. On each notification, OnAttributeChanged picks code 5, 6 or
 * 10 from the statuses. For 5 or 6 it sets fileName and starts the timer, and for 10 it stops the
 * timer. Each tick builds the file path from the %SharedProjectItems% macro and the current
 * fileName and plays the file asynchronously through winmm PlaySound.
 */
using System;
using System.IO;
using System.Threading;

using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Clients.OPCClient;

using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Media;

namespace Krugeaa6614dc0f549b287153e61e57e06a5 {
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, Krug.Tools.Scripting.IStandartScript {
		Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
		ScriptModule Module;

		#region Внутренние реквизиты
		BoundValue _Status_32Color1;

		BoundValue _Status_32Color2;

		BoundValue _Status_32Color3;

		/// <summary>
		/// Started and stopped only by OnAttributeChanged; it ticks every 1000 ms once the start
		/// hook has set the interval.
		/// </summary>
		System.Timers.Timer soundTimer = new System.Timers.Timer();
		/// <summary>
		/// Holds the code chosen by the latest change: 5, 6 or 10.
		/// </summary>
		int Sound;
		/// <summary>
		/// Read on every tick, so a new name takes effect at the next tick without restarting the
		/// timer.
		/// </summary>
		string fileName = "Sound.wav";
		#endregion

		/// <summary>
		/// Only SND_ASYNC and SND_FILENAME are used here, OR-ed together to give 0x00020001.
		/// </summary>
		public enum SoundFlags
		{
			SND_SYNC = 0x0000, // play synchronously (default)
			SND_ASYNC = 0x0001, // play asynchronously
			SND_NODEFAULT = 0x0002, // silence (!default) if sound not found
			SND_MEMORY = 0x0004, // pszSound points to a memory file
			SND_LOOP = 0x0008, // loop the sound until next sndPlaySound
			SND_NOSTOP = 0x0010, // don't stop any currently playing sound
			SND_NOWAIT = 0x00002000, // don't wait if the driver is busy
			SND_ALIAS = 0x00010000, // name is a registry alias
			SND_ALIAS_ID = 0x00110000, // alias is a predefined ID
			SND_FILENAME = 0x00020000, // name is file name
			SND_RESOURCE = 0x00040004
		}
		[DllImport("winmm.dll", SetLastError = true)]
		static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

		#region Внешние реквизиты
		public byte Status_32Color1 {
			get {
				return _Status_32Color1 == null ? new AttributeValue(AttributeValue.TypeCode.Byte).AsByte : _Status_32Color1.GetValue().AsByte;
			}
		}

		public byte Status_32Color2 {
			get {
				return _Status_32Color2 == null ? new AttributeValue(AttributeValue.TypeCode.Byte).AsByte : _Status_32Color2.GetValue().AsByte;
			}
		}

		public byte Status_32Color3 {
			get {
				return _Status_32Color3 == null ? new AttributeValue(AttributeValue.TypeCode.Byte).AsByte : _Status_32Color3.GetValue().AsByte;
			}
		}
		#endregion

		/// <summary>
		/// The EventArgs parameter lets this method be attached as an ElapsedEventHandler through
		/// parameter contravariance. SND_ASYNC makes PlaySound return at once, so the tick does not
		/// wait for the sound to finish. Without SND_NOSTOP, a new call replaces any sound still
		/// playing.
		/// </summary>
		void OnSoundTimer(object sender, EventArgs e)
		{
			string path = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
			path = System.IO.Path.Combine(path, fileName);
			bool value = PlaySound(path, new UIntPtr(), (UInt32)SoundFlags.SND_ASYNC | (UInt32)SoundFlags.SND_FILENAME);
		}

		#region Скрипт
		/// <summary>
		/// Bound values are resolved before subscribing, and subscriptions are made before the
		/// start hook attaches the timer handler.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module) {
			Module = module;
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			_Status_32Color1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"65db2c56-c9a1-4221-9342-ea113b4c9803"));
			_Status_32Color2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"16546f7d-cbca-4116-8974-be1f454043ec"));
			_Status_32Color3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"fe630432-5959-4130-ab18-deadcc09bf59"));

			if (Module.ArgumentEngine.GetArgument(new Guid(@"65db2c56-c9a1-4221-9342-ea113b4c9803")).IsStartScript && _Status_32Color1 != null)
				_Status_32Color1.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"16546f7d-cbca-4116-8974-be1f454043ec")).IsStartScript && _Status_32Color2 != null)
				_Status_32Color2.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"fe630432-5959-4130-ab18-deadcc09bf59")).IsStartScript && _Status_32Color3 != null)
				_Status_32Color3.Advise(this);

			_StartUserCode();
		}

		public void _Stop() {
			_StopUserCode();

			if (Module.ArgumentEngine.GetArgument(new Guid(@"65db2c56-c9a1-4221-9342-ea113b4c9803")).IsStartScript && _Status_32Color1 != null)
				_Status_32Color1.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"16546f7d-cbca-4116-8974-be1f454043ec")).IsStartScript && _Status_32Color2 != null)
				_Status_32Color2.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid(@"fe630432-5959-4130-ab18-deadcc09bf59")).IsStartScript && _Status_32Color3 != null)
				_Status_32Color3.Unadvise(this);
		}
		#endregion

		private void _StartUserCode() {
			// Код запуска скрипта

			try {

/* Код запуска */
				soundTimer.Interval = 1000; // Вводим период, что будет тикать таймер
				// Подключаем в созданный таймер нашу функцию обратного вызова
				soundTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSoundTimer);
			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// The timer is stopped before the handler is detached. A new delegate for the same method
		/// and target compares equal, so the removal matches the handler added at start.
		/// </summary>
		private void _StopUserCode() {
			// Код завершения работы скрипта

			try {

/* Код завершения работы */
				soundTimer.Stop();
				soundTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnSoundTimer);
			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		#region IValueChangedCallback
		public void OnAttributeChanged(BoundValue sender) {
			// Подключенный по связи параметр изменился

			try {

/* Код обработки */

				byte[] arr = { Status_32Color1, Status_32Color2, Status_32Color3 };

				// Worked example: for statuses {3, 5, 0}, the first item sets 6, then the second
				// sets 5 and breaks, giving 5. {0, 6, 0} gives 6, and {0, 1, 2} leaves 10. A 5 in
				// any position wins, because it overrides an earlier 6 and ends the loop.
				Sound = 10;
				foreach (byte s in arr)
				{
					if (s == 5)
					{
						Sound= 5;
						break;
					}
					if (s == 6 || s == 3) Sound = 6;
				}
				if (Sound == 5)
				{
					fileName = "Piiik.wav";
					// Starting a timer that is already running leaves it running, so repeated
					// changes keep a single stream of ticks.
					soundTimer.Start();
				}
				if (Sound == 6)
				{
					fileName = "Pik.wav";
					soundTimer.Start();
				}
				// Code 10 means no status was 3, 5 or 6, so the repeating sound stops.
				if (Sound == 10) soundTimer.Stop();

			} catch (Exception ex) {
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		#endregion
	}
}
