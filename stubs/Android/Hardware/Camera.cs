// Stand-in for android.hardware.Camera of Mono.Android, with its nested Size and Parameters: the
// types that bound camera members take and return. Plain stand-in with no Java VM behind it, and no
// camera.
using System;
using Android.Runtime;

namespace Android.Hardware
{
	[Register ("android/hardware/Camera", DoNotGenerateAcw = true)]
	public partial class Camera : Java.Lang.Object
	{
		protected Camera (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register ("android/hardware/Camera$Size", DoNotGenerateAcw = true)]
		public partial class Size : Java.Lang.Object
		{
			protected Size (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
		}

		[Register ("android/hardware/Camera$Parameters", DoNotGenerateAcw = true)]
		public partial class Parameters : Java.Lang.Object
		{
			protected Parameters (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
		}
	}
}
