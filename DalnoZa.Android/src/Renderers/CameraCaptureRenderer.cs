/*
 * Shows a live preview from the device's first front-facing camera on an Android SurfaceView and
 * saves captured photos as mirrored JPEG files for CameraCaptureView. StartOrStop opens the camera
 * when the surface is created and whenever the element's IsRunning changes. Stop releases it when
 * the surface is destroyed, when IsRunning turns false, when a start fails and on dispose. A
 * capture request arrives through the element's OnCaptureInternal event carrying a
 * TaskCompletionSource. That task is kept in a field until the camera's JPEG callback,
 * OnPictureTaken, completes it with the saved file path or with null. Errors in starting, stopping
 * and capturing are reported to the analytics service and are not rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using DalnoZa.Android.Renderers;
using DalnoZa.Android.Services;
using DalnoZa.Controls;
using DalnoZa.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AHardwareCamera = Android.Hardware.Camera;
using APermissionStatus = Android.Content.PM.Permission;
using ASurfaceView = Android.Views.SurfaceView;
using ServiceLocator = DalnoZa.Services.ServiceLocator;
using Format = Android.Graphics.Format;
using Path = System.IO.Path;
using ARelativeLayout = Android.Widget.RelativeLayout;
using AColor = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(CameraCaptureView), typeof(CameraCaptureRenderer))]
namespace DalnoZa.Android.Renderers
{
	public class CameraCaptureRenderer :
		Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<CameraCaptureView, ASurfaceView>,
		ISurfaceHolderCallback,
		AHardwareCamera.IPictureCallback,
		AHardwareCamera.IShutterCallback
	{
		bool _disposed;
		AHardwareCamera _camera;
		/// <summary>
		/// Index of the camera to open, set once when the native control is created. It stays null
		/// on a device with no front-facing camera, and then Start always fails.
		/// </summary>
		int? _cameraId;
		/// <summary>
		/// Pending capture result: OnCapture sets it, and OnPictureTaken completes and clears it.
		/// Stop also clears it, so a capture still in progress when the camera stops gets no result
		/// from this renderer.
		/// </summary>
		TaskCompletionSource<string> _takePhotoTaskCompletionSource;

		public CameraCaptureRenderer(Context context) : base(context)
		{
		}

		IElementController ElementController => Element;

		#region IDisposable
		protected override void Dispose(bool disposing)
		{
			// Dispose can run more than once; the flag makes the unsubscribe and the camera
			// release happen only on the first call.
			if (_disposed) return;

			if (disposing)
			{
				if (Element != null)
				{
					// Unhooks from the element's capture event so that the element no longer holds
					// a reference to this renderer.
					Element.OnCaptureInternal -= OnCapture;
				}
				Stop();
			}

			_disposed = true;

			base.Dispose(disposing);
		}
		#endregion

		#region ViewRenderer
		protected override void OnElementChanged(ElementChangedEventArgs<CameraCaptureView> e)
		{
			if (e.OldElement != null)
			{
				// Moves the capture subscription from the old element to the new one, so capture
				// requests come only from the element currently shown.
				e.OldElement.OnCaptureInternal -= OnCapture;
			}

			if (e.NewElement != null)
			{
				if (Control == null)
				{
					var surfaceView = CreateNativeControl();
					SetNativeControl(surfaceView);
				}

				Element.OnCaptureInternal += OnCapture;
			}

			base.OnElementChanged(e);
		}

		protected override ASurfaceView CreateNativeControl()
		{
			// The front camera is looked up only here; every later Start reuses this index.
			_cameraId = GetFrontCameraId();

			var surfaceView = new ASurfaceView(Context);
			var holder = surfaceView.Holder;
			// The renderer itself receives the surface callbacks, so the camera follows the
			// surface's lifetime.
			holder.AddCallback(this);
			holder.SetType(SurfaceType.PushBuffers);

			return surfaceView;
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (e.PropertyName == CameraCaptureView.IsRunningProperty.PropertyName)
			{
				// Not awaited. StartOrStop and Start handle their own failures.
				StartOrStop();
			}
		}

		async Task StartOrStop()
		{
			if (Element == null || Control == null)
			{
				return;
			}

			var isRunning = Element.IsRunning;

			if (isRunning)
			{
				if (await Start() == false)
				{
					// A failed start releases anything already opened and writes IsRunning back to
					// false. That write raises the property change again, which only calls Stop on
					// a camera that is already stopped.
					Stop();
					ElementController?.SetValueFromRenderer(CameraCaptureView.IsRunningProperty, false);
				}
			}
			else
			{
				Stop();
			}
		}

		async Task<bool> Start()
		{
			try
			{
				// Already running: starting again does nothing and reports success.
				if (_camera != null)
				{
					return true;
				}

				if (_cameraId == null)
				{
					return false;
				}

				// Without video permission the camera is not opened, and StartOrStop turns
				// IsRunning back off.
				if (await HasPermissionService.Instance.Video() == false)
				{
					return false;
				}

				// Opening can throw, for example when another client holds the camera. The catch
				// below reports it and returns false.
				_camera = AHardwareCamera.Open(_cameraId.Value);

				if (_camera != null)
				{
					_camera.EnableShutterSound(true);
					// The preview uses the mirror-compensated rotation; see GetRequiredRotation.
					_camera.SetDisplayOrientation(GetRequiredRotation());
					_camera.SetPreviewDisplay(Control.Holder);
					_camera.StartPreview();
				}

				return _camera != null;
			}
			catch (Exception ex)
			{
				var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
				analyticsService.TrackError(ex);

				return false;
			}
		}

		/// <summary>
		/// Returns the index of the first camera facing the front, or null when none does. Example:
		/// with camera 0 facing back and camera 1 facing front, the result is 1.
		/// </summary>
		int? GetFrontCameraId()
		{
			int numberOfCameras = AHardwareCamera.NumberOfCameras;

			// Check if this device has a camera
			if (numberOfCameras == 0)
			{
				return null;
			}

			// Find the first camera that faces the front of the device
			for (int i = 0; i < numberOfCameras; i++)
			{
				var cameraInfo = new AHardwareCamera.CameraInfo();
				AHardwareCamera.GetCameraInfo(i, cameraInfo);

				if (cameraInfo.Facing == global::Android.Hardware.CameraFacing.Front)
				{
					return i;
				}
			}

			return null;
		}

		void Stop()
		{
			try
			{
				// The pending capture is dropped first, so if OnPictureTaken runs after this it
				// has no task to complete.
				_takePhotoTaskCompletionSource = null;

				// The preview is stopped before the release. Clearing the field lets a later Start
				// open the camera again.
				_camera?.StopPreview();
				_camera?.Release();
				_camera = null;
			}
			catch (Exception ex)
			{
				var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
				analyticsService.TrackError(ex);
			}
		}
		#endregion

		#region ISurfaceHolderCallback
		public void SurfaceCreated(ISurfaceHolder holder)
		{
			// Not awaited. The camera starts only if the element's IsRunning is true at this
			// moment.
			StartOrStop();
		}

		public void SurfaceChanged(ISurfaceHolder holder, Format format, int width, int height)
		{
			// Rotated the surface if there is a call to rotate the screen
			if (_camera != null)
			{
				_camera.SetDisplayOrientation(GetRequiredRotation());
			}
		}

		public void SurfaceDestroyed(ISurfaceHolder holder)
		{
			// SurfaceCreated starts the camera again when the surface comes back.
			Stop();
		}

		/// <summary>
		/// Only one handler deals with a given request, because Handled is set before the picture
		/// is taken. When the camera is off, the method returns without touching the request's
		/// task.
		/// </summary>
		async void OnCapture(object sender, CaptureEventArgs e)
		{
			if (_camera == null || e.Handled == true)
			{
				return;
			}

			e.Handled = true;

			try
			{
				_takePhotoTaskCompletionSource = e.TaskCompletionSource;
				// The arguments are the shutter callback, no raw-data callback and the JPEG
				// callback; the JPEG bytes come back in OnPictureTaken.
				_camera.TakePicture(this, null, this);
			}
			catch (Exception ex)
			{
				_takePhotoTaskCompletionSource = null;
				var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
				analyticsService.TrackError(ex);
				// The caller's task is completed with null so that an await on it does not hang
				// when the capture cannot start.
				e.TaskCompletionSource?.SetResult(null);
			}
		}
		#endregion

		/// <summary>
		/// Saves the JPEG under a new name in the temp folder; format "N" gives 32 hex digits
		/// without dashes. The task result is the file path, or null if writing fails, and it is
		/// set before the preview restarts.
		/// </summary>
		public void OnPictureTaken(byte[] data, AHardwareCamera camera)
		{
			try
			{
				var path = System.IO.Path.GetTempPath();
				var filename = System.Guid.NewGuid().ToString("N") + ".jpeg";
				var fullpath = System.IO.Path.Combine(path, filename);
				File.WriteAllBytes(fullpath, data);

				// MirrorImage catches its own errors. If it fails, the unflipped JPEG stays at the
				// path and that path is still returned.
				MirrorImage(fullpath);
				_takePhotoTaskCompletionSource?.SetResult(fullpath);
			}
			catch (Exception ex)
			{
				var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
				analyticsService.TrackError(ex);
				_takePhotoTaskCompletionSource?.SetResult(null);
			}
			// Cleared after either outcome, so each capture completes at most one task.
			_takePhotoTaskCompletionSource = null;

			try
			{
				// The platform stops the preview after a capture, so it is started again here.
				_camera?.StartPreview();
			}
			catch (Exception ex)
			{
				var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
				analyticsService.TrackError(ex);
			}
		}

		/// <summary>
		/// Rewrites the JPEG in place: it rotates the image by the uncompensated rotation, flips it
		/// left to right, and saves it at quality 100. Example: a camera orientation of 270 with
		/// the display at rotation 0 gives a 270-degree turn before the flip.
		/// </summary>
		void MirrorImage(string fullPath)
		{
			try
			{
				int required = GetRequiredRotation(false);
				global::Android.Graphics.Bitmap bmImg = global::Android.Graphics.BitmapFactory.DecodeFile(fullPath);
				global::Android.Graphics.Matrix matrix = new global::Android.Graphics.Matrix();
				matrix.PostRotate(required);
				// A negative x scale about the centre mirrors the image horizontally. The centre
				// uses integer halves of the decoded width and height.
				matrix.PostScale(-1, 1, bmImg.Width / 2, bmImg.Height / 2);
				global::Android.Graphics.Bitmap transformedImage = global::Android.Graphics.Bitmap.CreateBitmap(bmImg, 0, 0, bmImg.Width, bmImg.Height, matrix, true);
				using (FileStream bmpstream = File.Create(fullPath))
				{
					transformedImage.Compress(global::Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, bmpstream);
				}
			}
			catch (Exception ex)
			{
				var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
				analyticsService.TrackError(ex);
			}
		}

		/// <summary>
		/// Display rotation in degrees. Rotation0 and any value not listed count as 0.
		/// </summary>
		int GetDeviceOrientation()
		{
			switch (DeviceDisplay.MainDisplayInfo.Rotation)
			{
				case DisplayRotation.Rotation90:
					return 90;
				case DisplayRotation.Rotation180:
					return 180;
				case DisplayRotation.Rotation270:
					return 270;
				default:
					return 0;
			}
		}

		int GetCameraOrientation()
		{
			var info = new AHardwareCamera.CameraInfo();
			// _cameraId.Value throws when the id is null. Every caller reaches this point only
			// while a camera is open, and opening one needs a non-null id.
			AHardwareCamera.GetCameraInfo(_cameraId.Value, info);

			return info.Orientation;
		}

		/// <summary>
		/// Adds the sensor orientation and the display rotation modulo 360, then takes the
		/// complement when compensating for the mirror. Example: sensor 270 with display 90 gives 0
		/// either way. Sensor 270 with display 0 gives 270 raw and 90 compensated, and the
		/// compensated value is the one the preview gets.
		/// </summary>
		int GetRequiredRotation(bool compensateForMirror = true)
		{
			var deviceOrientation = GetDeviceOrientation();
			var cameraOrientation = GetCameraOrientation();

			var required = (cameraOrientation + deviceOrientation) % 360;
			if (compensateForMirror == false)
				return required;

			required = (360 - required) % 360; // compensate the mirror
			return required;
		}

		#region IShutterCallback
		/// <summary>
		/// Does nothing; it exists only to be passed as the shutter callback to TakePicture.
		/// </summary>
		public void OnShutter()
		{
		}
		#endregion
	}
}
