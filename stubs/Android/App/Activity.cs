// Stand-in for android.app.Activity of Mono.Android: a screen of the app. The headless device runs
// its lifecycle through Instrumentation, as Android's activity thread does; nothing is drawn.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : Android.Views.ContextThemeWrapper
	{
		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		protected internal virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected internal virtual void OnStart ()
		{
		}

		protected internal virtual void OnResume ()
		{
		}

		protected internal virtual void OnPause ()
		{
		}

		protected internal virtual void OnStop ()
		{
		}
	}

	/// <summary>Runs an activity's lifecycle steps, as the system does on a device.</summary>
	[Register ("android/app/Instrumentation", DoNotGenerateAcw = true)]
	public partial class Instrumentation : Java.Lang.Object
	{
		public void CallActivityOnCreate (Activity activity, Bundle icicle) => activity.OnCreate (icicle);

		public void CallActivityOnStart (Activity activity) => activity.OnStart ();

		public void CallActivityOnResume (Activity activity) => activity.OnResume ();

		public void CallActivityOnPause (Activity activity) => activity.OnPause ();

		public void CallActivityOnStop (Activity activity) => activity.OnStop ();
	}
}
