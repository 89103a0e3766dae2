// Stand-in for android.hardware.Camera of Mono.Android, with its nested Size and Parameters: the
// types that bound camera members take and return. Plain stand-in with no Java VM behind it: the
// headless device has one front camera, whose picture is a blank JPEG of its picture size.
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using SkiaSharp;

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
		const int PictureWidth = 640, PictureHeight = 480;

		readonly Looper looper;

		Camera (Looper looper)
		{
			this.looper = looper;
		}

		/// <summary>
		/// Fixed at one here, whereas Android reports the device's camera count.
		/// </summary>
		public static int NumberOfCameras => 1;

		public static void GetCameraInfo (int cameraId, CameraInfo cameraInfo)
		{
			if (cameraId != 0)
				throw new Java.Lang.Exception ("Unknown camera ID");
			// Orientation stays 0 here, whereas Android also fills in the sensor's mounting angle.
			cameraInfo.Facing = CameraFacing.Front;
		}

		/// <summary>The callbacks come on the looper of the thread that opened the camera.</summary>
		public static Camera Open (int cameraId)
		{
			if (cameraId != 0)
				throw new Java.Lang.Exception ("Fail to connect to camera service");
			return new Camera (Looper.MyLooper () ?? Looper.MainLooper);
		}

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
			// Nothing about the preview or the parameters is checked: the posted message runs the
			// shutter, raw (null data) and JPEG callbacks in turn, and the JPEG is a blank white
			// 640 by 480 image rather than a real capture.
			new Handler (looper).Post (() => {
				shutter?.OnShutter ();
				raw?.OnPictureTaken (null, this);
				using (var bitmap = new SKBitmap (PictureWidth, PictureHeight)) {
					bitmap.Erase (SKColors.White);
					using (var data = bitmap.Encode (SKEncodedImageFormat.Jpeg, 90))
						jpeg?.OnPictureTaken (data.ToArray (), this);
				}
			});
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
