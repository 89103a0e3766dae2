// Stand-in for android.app.Application of Mono.Android: the app's process-wide context. The first
// one asked for is the plain Application, as for an app that declares none of its own.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : ContextWrapper
	{
		static Application current;
		readonly Resources resources = new Resources ();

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

		public virtual void OnCreate ()
		{
		}
	}
}
