// Stand-in for android.content.Context and ContextWrapper of Mono.Android: what an activity or the
// application gives the code that runs in it. Plain stand-in with no Java VM behind it; the app's
// files live in the app-data folder (DALNOZA_APPDATA moves it, as for Xamarin.Essentials).
using System;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public abstract Resources Resources { get; }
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

		public Context BaseContext { get; private set; }

		public override Resources Resources => BaseContext?.Resources ?? Resources.System;
	}
}
