// Stand-in for android.util.Pair of Mono.Android: the element type of a collection the scanning
// SDK's cleanup hands back. Plain stand-in.
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/Pair", DoNotGenerateAcw = true)]
	public partial class Pair : Java.Lang.Object
	{
		protected Pair (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
