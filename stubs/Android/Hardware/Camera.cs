// Stand-in for android.hardware.Camera of Mono.Android, with its nested Size and Parameters: the
// types that bound camera members take and return. Plain stand-in with no Java VM behind it: the
// headless device has no camera.
using System;
using Android.Runtime;
using Android.Views;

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

	public enum CameraFacing
	{
		Back = 0,
		Front = 1,
	}

	public partial class Camera
	{
		Camera ()
		{
		}

		public static int NumberOfCameras => 0;

		public static void GetCameraInfo (int cameraId, CameraInfo cameraInfo) => throw new Java.Lang.Exception ("Unknown camera ID");

		public static Camera Open (int cameraId) => throw new Java.Lang.Exception ("Fail to connect to camera service");

		public void EnableShutterSound (bool enabled)
		{
		}

		public void SetDisplayOrientation (int degrees)
		{
		}

		public void SetPreviewDisplay (ISurfaceHolder holder)
		{
		}

		public void StartPreview ()
		{
		}

		public void StopPreview ()
		{
		}

		public void Release ()
		{
		}

		public void TakePicture (IShutterCallback shutter, IPictureCallback raw, IPictureCallback jpeg)
		{
		}

		[Register ("android/hardware/Camera$CameraInfo", DoNotGenerateAcw = true)]
		public partial class CameraInfo : Java.Lang.Object
		{
			public CameraFacing Facing { get; set; }

			public int Orientation { get; set; }
		}

		[Register ("android/hardware/Camera$PictureCallback", DoNotGenerateAcw = true)]
		public interface IPictureCallback : IJavaObject
		{
			void OnPictureTaken (byte [] data, Camera camera);
		}

		[Register ("android/hardware/Camera$ShutterCallback", DoNotGenerateAcw = true)]
		public interface IShutterCallback : IJavaObject
		{
			void OnShutter ();
		}
	}
}
