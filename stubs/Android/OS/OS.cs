// Stand-in for android.os of Mono.Android: the build of the headless device (Android 11, API 30),
// the parcel's values (IParcelable.cs), and AsyncTask, whose background work runs on the thread pool and whose result comes
// back on the main looper.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21,
		Q = 29,
		R = 30,
	}

	public static partial class Build
	{
		public static partial class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
		}
	}

	/// <summary>A parcel: values are read back in the order they were written.</summary>
	public sealed partial class Parcel
	{
		readonly List<object> values = new List<object> ();
		int position;

		Parcel ()
		{
		}

		public static Parcel Obtain () => new Parcel ();

		public void WriteInt (int val) => values.Add (val);

		public int ReadInt () => (int) values [position++];
	}

	[Register ("android/os/AsyncTask", DoNotGenerateAcw = true)]
	public abstract partial class AsyncTask<TParams, TProgress, TResult> : Java.Lang.Object
	{
		protected AsyncTask ()
		{
		}

		public bool IsCancelled { get; private set; }

		public bool Cancel (bool mayInterruptIfRunning)
		{
			IsCancelled = true;
			return true;
		}

		public AsyncTask<TParams, TProgress, TResult> Execute (params TParams [] @params)
		{
			var looper = Looper.MainLooper;
			Task.Run (() => {
				var result = RunInBackground (@params);
				looper.Post (() => {
					if (IsCancelled)
						OnCancelled ();
					else
						OnPostExecute (result);
				});
			});
			return this;
		}

		protected abstract TResult RunInBackground (params TParams [] @params);

		protected virtual void OnPostExecute (TResult result)
		{
		}

		protected virtual void OnCancelled ()
		{
		}
	}
}
