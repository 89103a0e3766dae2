// Stand-in for android.util of Mono.Android: the device log (written to the standard error, as
// logcat lines), attribute sets and units.
using System;
using Android.Runtime;

namespace Android.Util
{
	public static class Log
	{
		static int Write (char priority, string tag, string msg)
		{
			Console.Error.WriteLine ($"{priority}/{tag}: {msg}");
			return 0;
		}

		public static int Debug (string tag, string msg) => Write ('D', tag, msg);

		public static int Info (string tag, string msg) => Write ('I', tag, msg);

		public static int Error (string tag, string msg) => Write ('E', tag, msg);
	}

	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
	}
}
