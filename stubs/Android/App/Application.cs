// Stand-in for android.app.Application of Mono.Android: the app's process-wide context. The first
// one asked for is the plain Application, as for an app that declares none of its own. Its package
// name is the one the app's AndroidManifest.xml (copied beside the program) gives; an activity
// started outside the app is only logged, as the headless device has no other apps.
using System;
using System.IO;
using System.Xml.Linq;
using Android.App.Job;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : ContextWrapper
	{
		static Application current;
		readonly Resources resources = new Resources ();
		readonly AssetManager assets = new AssetManager ();
		readonly ContentResolver contentResolver = new DeviceContentResolver ();
		readonly JobScheduler jobScheduler = new JobScheduler ();
		readonly Net.Nsd.NsdManager nsdManager = new Net.Nsd.NsdManager ();
		string packageName;

		public Application ()
			: base ((Context) null)
		{
			current = this;
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
			current = this;
		}

		public static Context Context => current ?? new Application ();

		public override Resources Resources => resources;

		public override AssetManager Assets => assets;

		public override ContentResolver ContentResolver => contentResolver;

		public override string PackageName => packageName ??= (string) XDocument.Load (Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml")).Root.Attribute ("package");

		public override Java.Lang.Object GetSystemService (string name) => name == JobSchedulerService ? jobScheduler : name == NsdService ? nsdManager : (Java.Lang.Object) null;

		public override void StartActivity (Intent intent) => Log.Info ("ActivityManager", "START " + intent);

		public virtual void OnCreate ()
		{
		}

		sealed class DeviceContentResolver : ContentResolver
		{
		}
	}
}
