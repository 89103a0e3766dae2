// Stand-in for android.view.ContextThemeWrapper of Mono.Android: a context with a theme.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public partial class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper ()
			: base (Android.App.Application.Context)
		{
		}

		public ContextThemeWrapper (Context @base, int themeResId)
			: base (@base)
		{
		}

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
