// Stand-in for android.util.DisplayMetrics of Mono.Android: the display of the headless device,
// a phone screen of 1080 x 1920 pixels at 480 dpi (density 3, 360 x 640 dp).
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public partial class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 3f;
		public float ScaledDensity { get; set; } = 3f;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
	}
}
