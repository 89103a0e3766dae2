// Stand-in for androidx.fragment.app.Fragment (Xamarin.AndroidX.Fragment): a portion of an
// activity's user interface; the scanning SDK's screens derive from it. Plain stand-in.
using System;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public partial class Fragment : Java.Lang.Object
	{
		public Fragment ()
		{
		}

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
