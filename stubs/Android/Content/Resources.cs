// Stand-in for android.content.res.Resources of Mono.Android: the app's resources on the headless
// device.
using System;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources ();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();
	}
}
