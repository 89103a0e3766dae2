// Stand-in for android.app.Activity of Mono.Android: a screen of the app. The headless device runs
// its lifecycle through Instrumentation, as Android's activity thread does; its window's decor
// view is attached once it has resumed. Nothing is drawn. The device asks no user, so a permission
// request is answered Denied, and an activity started for a result gets none.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextThemeWrapper
	{
		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Window Window { get; } = new Window ();

		/// <summary>The intent the activity was started with.</summary>
		public Intent Intent { get; set; }

		public void StartActivityForResult (Intent intent, int requestCode) => StartActivity (intent);

		public void SetResult (Result resultCode) => SetResult (resultCode, null);

		public void SetResult (Result resultCode, Intent data)
		{
		}

		public virtual void Finish () => Log.Info ("ActivityManager", "FINISH " + GetType ().FullName);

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

		protected internal virtual void OnNewIntent (Intent intent)
		{
		}

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Permission [] grantResults)
		{
		}
	}

	public enum Result
	{
		Canceled = 0,
		FirstUser = 1,
		Ok = -1,
	}

	/// <summary>Marks an activity for the manifest; MainLauncher is the one the launcher starts.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public bool MainLauncher { get; set; }
	}

	/// <summary>Declares in the manifest which intents (action, categories, data) the activity is started for.</summary>
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions)
		{
			Actions = actions;
		}

		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
	}

	/// <summary>Runs an activity's lifecycle steps, as the system does on a device.</summary>
	[Register ("android/app/Instrumentation", DoNotGenerateAcw = true)]
	public partial class Instrumentation : Java.Lang.Object
	{
		public void CallActivityOnCreate (Activity activity, Bundle icicle) => activity.OnCreate (icicle);

		public void CallActivityOnStart (Activity activity) => activity.OnStart ();

		public void CallActivityOnResume (Activity activity)
		{
			activity.OnResume ();
			if (!activity.Window.DecorView.IsAttachedToWindow)
				activity.Window.DecorView.DispatchAttachedToWindow ();
		}

		public void CallActivityOnNewIntent (Activity activity, Intent intent) => activity.OnNewIntent (intent);

		public void CallActivityOnPause (Activity activity) => activity.OnPause ();

		public void CallActivityOnStop (Activity activity) => activity.OnStop ();
	}

	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed partial class PendingIntent : Java.Lang.Object
	{
		PendingIntent (Intent intent)
		{
			Intent = intent;
		}

		internal Intent Intent { get; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (intent);
	}

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 134217728,
	}
}
