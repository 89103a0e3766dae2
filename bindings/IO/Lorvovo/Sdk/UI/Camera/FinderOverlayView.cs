/*
 * Gives .NET code access to a Java camera finder overlay view. The constructor creates the Java
 * view from a context and an attribute set. Each method places its arguments into JniArgumentValue
 * slots and calls the Java method non-virtually through the shared _members table. Managed lists
 * are copied into local Java list references, which are deleted in finally blocks, and
 * GC.KeepAlive keeps the managed arguments reachable until the Java call returns. The protected
 * HandleDetectionResult passes a detection result together with the frame width, height and
 * orientation and a polygon of points.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Net.Lanmeno.Snap.Camera;
using Net.Lanmeno.Snap.Lib.Detector;

namespace IO.Lorvovo.Sdk.UI.Camera
{
	[Register ("io/lorvovo/sdk/ui/camera/FinderOverlayView", DoNotGenerateAcw = true)]
	public class FinderOverlayView : BaseFinderOverlayView
    {
        /// <summary>
        /// Lookup table for the Java class and its method IDs; every constructor, property and
        /// method in this class uses it.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/camera/FinderOverlayView", typeof(FinderOverlayView));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

		/// <summary>
		/// Calls the Java getter without virtual dispatch, then hands ownership of the returned
		/// local reference to the wrapper object that GetObject returns.
		/// </summary>
		public unsafe global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler ContourDetectorFrameHandler {
			[Register ("getContourDetectorFrameHandler", "()Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler;", "")]
			get {
				const string __id = "getContourDetectorFrameHandler.()Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe FinderOverlayView(Android.Content.Context context, Android.Util.IAttributeSet attr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips Java construction when a handle already exists, so a peer that is already
            // bound is not given a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Two stack slots, in the order of the JNI signature; a null context or attribute set
            // becomes a zero handle, which Java receives as null.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
            __args [1] = new JniArgumentValue (attr == null ? IntPtr.Zero : ((global::Java.Lang.Object) attr).Handle);
            SetHandle(_members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType(), __args).Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
            // Keeps context and attr reachable until the Java constructor has finished using their
            // handles.
            GC.KeepAlive (context);
            GC.KeepAlive (attr);
        }

        [Register("setRequiredAspectRatios", "(Ljava/util/List;)V", "")]
		public unsafe void SetRequiredAspectRatios(System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> requiredAspectRatios)
		{
			const string __id = "setRequiredAspectRatios.(Ljava/util/List;)V";
			// Copies the managed list into a new local Java list reference, which belongs to this
			// method and is freed in finally even if the call throws.
			IntPtr native_requiredAspectRatios = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.ToLocalJniHandle (requiredAspectRatios);
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requiredAspectRatios);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requiredAspectRatios);
				GC.KeepAlive (requiredAspectRatios);
			}
		}

		[Register ("handleDetectionResult", "(Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;IIILjava/util/List;)V", "")]
		protected unsafe void HandleDetectionResult (global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio> requiredAspectRatios, global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult detectionResult, int frameWidth, int frameHeight, int frameOrientation, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon)
		{
			const string __id = "handleDetectionResult.(Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;IIILjava/util/List;)V";
			IntPtr native_requiredAspectRatios = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Lib.Detector.PageAspectRatio>.ToLocalJniHandle (requiredAspectRatios);
			IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (polygon);
			try {
				// Slot order must follow the signature: aspect ratios, detection result, width,
				// height, orientation, polygon; for example, a 1920x1080 frame with orientation 90
				// puts 1920, 1080 and 90 into slots 2 to 4.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_requiredAspectRatios);
				__args [1] = new JniArgumentValue (detectionResult == null ? IntPtr.Zero : detectionResult.Handle);
				__args [2] = new JniArgumentValue (frameWidth);
				__args [3] = new JniArgumentValue (frameHeight);
				__args [4] = new JniArgumentValue (frameOrientation);
				__args [5] = new JniArgumentValue (native_polygon);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
                // Both temporary list references are deleted here, so neither one leaks when the
                // Java call throws.
                Android.Runtime.JNIEnv.DeleteLocalRef(native_requiredAspectRatios);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_polygon);
				GC.KeepAlive (requiredAspectRatios);
				GC.KeepAlive (detectionResult);
				GC.KeepAlive (polygon);
			}
		}

		/// <summary>
		/// Used to wrap an existing Java view, with transfer deciding who owns javaReference.
		/// </summary>
		protected FinderOverlayView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
