// Stand-in for android.os.Bundle of Mono.Android: the saved state handed to an activity.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed partial class Bundle : Java.Lang.Object
	{
		public Bundle ()
		{
		}
	}
}
