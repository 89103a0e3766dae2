/*
 * Binds C# to the static methods of a Java class that drive the LEDs, using raw JNI calls. The
 * class reference is looked up once, when the type initializes. Each wrapper looks up its method
 * ID on first use, caches it in a static field, then calls the int-returning static method. The
 * constants are flag values passed as LedSeek's first argument.
 */
using System;
using Android.Graphics;
using Android.Runtime;

namespace DalnoZa.Android.Services
{
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper is generated for this type, so the named Java class
	/// must already exist in the app.
	/// </summary>
	[Register("com/example/elcapi/jnielc", DoNotGenerateAcw = true)]
	public class JniElc : Java.Lang.Object
	{
		public const int seek_all = 167;
		public const int seek_all_left = 183;

		public const int BlueRight = 163;
		public const int BlueLeft = 179;
		public const int GreenRight = 162;
		public const int GreenLeft = 178;
		public const int CyanRight = 164;
		public const int CyanLeft = 180;
		public const int RedRight = 161;
		public const int RedLeft = 177;
		public const int MagentaRight = 165;
		public const int MagentaLeft = 181;
		public const int YellowRight = 166;
		public const int YellowLeft = 182;

		static IntPtr id_LedOff;
		static IntPtr id_SeekStart;
		static IntPtr id_SeekStop;
		static IntPtr id_LedSeek;
		/// <summary>
		/// Resolved during static initialization, so a missing Java class shows up as a failure on
		/// the first access to JniElc.
		/// </summary>
		static IntPtr class_ref = JNIEnv.FindClass("com/example/elcapi/jnielc");

		public static int LedOff()
		{
			if (id_LedOff == IntPtr.Zero)
			{
				// The JNI signature "()I" means no arguments and an int result. The same holds for
				// seekstart and seekstop.
				id_LedOff = JNIEnv.GetStaticMethodID(class_ref, "ledoff", "()I");
			}

			return JNIEnv.CallStaticIntMethod(class_ref, id_LedOff);
		}

		public static int SeekStart()
		{
			if (id_SeekStart == IntPtr.Zero)
			{
				id_SeekStart = JNIEnv.GetStaticMethodID(class_ref, "seekstart", "()I");
			}

			return JNIEnv.CallStaticIntMethod(class_ref, id_SeekStart);
		}

		public static int SeekStop()
		{
			if (id_SeekStop == IntPtr.Zero)
			{
				id_SeekStop = JNIEnv.GetStaticMethodID(class_ref, "seekstop", "()I");
			}

			return JNIEnv.CallStaticIntMethod(class_ref, id_SeekStop);
		}

		public static int LedSeek(int flag, int progress)
		{
			if (id_LedSeek == IntPtr.Zero)
			{
				// "(II)I" means two int arguments, here the flag and the progress, and an int
				// result.
				id_LedSeek = JNIEnv.GetStaticMethodID(class_ref, "ledseek", "(II)I");
			}

			return JNIEnv.CallStaticIntMethod(class_ref, id_LedSeek, new JValue(flag), new JValue(progress));
		}
    }
}
