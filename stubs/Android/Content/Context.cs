// Stand-in for android.content.Context and ContextWrapper of Mono.Android: what an activity or the
// application gives the code that runs in it: the app's resources and assets (read from the res/
// and assets/ folders beside the program), its system services, and the activities it starts.
// Plain stand-in with no Java VM behind it.
using System;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		public const string JobSchedulerService = "jobscheduler";

		protected Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public abstract Resources Resources { get; }

		public abstract AssetManager Assets { get; }

		public abstract ContentResolver ContentResolver { get; }

		public abstract string PackageName { get; }

		public abstract Java.Lang.Object GetSystemService (string name);

		public abstract void StartActivity (Intent intent);

		public Drawable GetDrawable (int id) => Resources.GetDrawable (id);
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public partial class ContextWrapper : Context
	{
		public ContextWrapper (Context @base)
		{
			BaseContext = @base;
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Context BaseContext { get; }

		public override Resources Resources => BaseContext.Resources;

		public override AssetManager Assets => BaseContext.Assets;

		public override ContentResolver ContentResolver => BaseContext.ContentResolver;

		public override string PackageName => BaseContext.PackageName;

		public override Java.Lang.Object GetSystemService (string name) => BaseContext.GetSystemService (name);

		public override void StartActivity (Intent intent) => BaseContext.StartActivity (intent);
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public abstract partial class ContentResolver : Java.Lang.Object
	{
	}

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed partial class ComponentName : Java.Lang.Object
	{
		public ComponentName (Context pkg, Java.Lang.Class cls)
		{
			PackageName = pkg.PackageName;
			Class = cls;
		}

		public string PackageName { get; }

		/// <summary>The class of the component (a service to start, for the job scheduler).</summary>
		internal Java.Lang.Class Class { get; }
	}
}
