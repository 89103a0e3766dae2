// Stand-in for android.os.Looper of Mono.Android: the message queue of a thread. The thread that
// Xamarin.Forms.Forms.Init runs on becomes the main thread; Forms posts its main-thread work and
// timers here, and whoever plays the device (the launcher, a test) pumps it with Loop() until
// Quit(). While Loop() runs, the thread's SynchronizationContext posts to the queue, so an await
// on the main thread comes back to it, as on a device.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
	public sealed class Looper
	{
		[ThreadStatic]
		static Looper current;
		static Looper main;
		static readonly Stopwatch clock = Stopwatch.StartNew ();

		readonly Thread thread = Thread.CurrentThread;
		readonly SortedDictionary<(long due, long seq), Action> queue = new SortedDictionary<(long, long), Action> ();
		long seq;
		bool quitting;
		bool safely;

		Looper ()
		{
		}

		public static Looper MainLooper => main;

		public static Looper MyLooper () => current;

		public bool IsCurrentThread => Thread.CurrentThread == thread;

		/// <summary>Gives the calling thread a looper (a new one if its last one has quit).</summary>
		public static void Prepare ()
		{
			if (current == null || current.quitting)
				current = new Looper ();
		}

		/// <summary>Makes the calling thread's looper the main one.</summary>
		public static void PrepareMainLooper ()
		{
			Prepare ();
			main = current;
		}

		/// <summary>Runs the calling thread's messages, each when it is due, until the looper quits.</summary>
		public static void Loop ()
		{
			var me = current ?? throw new InvalidOperationException ("No Looper; Looper.Prepare() wasn't called on this thread.");
			var previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext (new LooperSynchronizationContext (me));
			try {
				while (me.Next () is Action action)
					action ();
			} finally {
				SynchronizationContext.SetSynchronizationContext (previous);
			}
		}

		/// <summary>Ends Loop() before the next message; the messages left are dropped.</summary>
		public void Quit () => Stop (false);

		/// <summary>Ends Loop() once the messages already due have run; later ones are dropped.</summary>
		public void QuitSafely () => Stop (true);

		void Stop (bool safely)
		{
			lock (queue) {
				quitting = true;
				this.safely = safely;
				Monitor.PulseAll (queue);
			}
		}

		internal bool HasQuit {
			get {
				lock (queue)
					return quitting;
			}
		}

		internal static long UptimeMillis => clock.ElapsedMilliseconds;

		/// <summary>Queues an action to run on this looper's thread after the delay; false once it has quit.</summary>
		internal bool Post (Action action, long delayMillis = 0)
		{
			lock (queue) {
				if (quitting)
					return false;
				queue.Add ((UptimeMillis + Math.Max (0, delayMillis), seq++), action);
				Monitor.PulseAll (queue);
				return true;
			}
		}

		Action Next ()
		{
			lock (queue) {
				while (true) {
					var now = UptimeMillis;
					var due = queue.Count > 0 ? FirstKey () : (long.MaxValue, 0L);
					if (quitting && (!safely || due.Item1 > now)) {
						queue.Clear ();
						return null;
					}
					if (due.Item1 <= now) {
						var action = queue [due];
						queue.Remove (due);
						return action;
					}
					var wait = due.Item1 - now;
					Monitor.Wait (queue, wait > int.MaxValue ? Timeout.Infinite : (int) wait);
				}
			}
		}

		(long, long) FirstKey ()
		{
			using (var e = queue.Keys.GetEnumerator ()) {
				e.MoveNext ();
				return e.Current;
			}
		}

		sealed class LooperSynchronizationContext : SynchronizationContext
		{
			readonly Looper looper;

			public LooperSynchronizationContext (Looper looper)
			{
				this.looper = looper;
			}

			public override void Post (SendOrPostCallback d, object state) => looper.Post (() => d (state));

			public override void Send (SendOrPostCallback d, object state)
			{
				if (looper.IsCurrentThread) {
					d (state);
					return;
				}
				using (var done = new ManualResetEventSlim ()) {
					looper.Post (() => {
						try {
							d (state);
						} finally {
							done.Set ();
						}
					});
					done.Wait ();
				}
			}

			public override SynchronizationContext CreateCopy () => this;
		}
	}
}
