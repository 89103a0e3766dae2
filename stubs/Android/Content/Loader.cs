// Stand-in for android.content.Loader of Mono.Android: the base class of the scanning SDK's
// background loader. Plain stand-in.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Loader", DoNotGenerateAcw = true)]
	public partial class Loader : Java.Lang.Object
	{
		protected Loader (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
