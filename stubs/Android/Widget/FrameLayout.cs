// Stand-in for android.widget.FrameLayout of Mono.Android: the base class of the bound camera view.
// Plain stand-in with no Java VM behind it; nothing is laid out.
using System;
using Android.Runtime;

namespace Android.Widget
{
	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public partial class FrameLayout : Android.Views.ViewGroup
	{
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
