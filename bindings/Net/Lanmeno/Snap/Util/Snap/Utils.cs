/*
 * Binds the static camera helpers of the Java class net/lanmeno/snap/util/snap/Utils, which work
 * on android.hardware.Camera.Parameters and Camera.Size. Each wrapper fills a stack-allocated
 * block of JNI arguments in the order of the Java signature, calls the static method through
 * _members by its name-plus-signature key, and wraps any returned Camera.Size as a managed peer,
 * with null staying null. Parameters objects travel as raw handles and are held by GC.KeepAlive
 * until the call ends. The one list argument is turned into a Java list reference and deleted
 * afterwards. Instances can be created, but every helper shown is static.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using Android.Hardware;

namespace Net.Lanmeno.Snap.Util.Snap {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.snap']/class[@name='Utils']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/snap/Utils", DoNotGenerateAcw=true)]
	public class Utils : global::Java.Lang.Object {
		
		/// <summary>
		/// JNI handle of the bound Java class, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes base-class calls resolve against net/lanmeno/snap/util/snap/Utils rather than
		/// java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Identifies the Java class and managed type of this binding for the Java.Lang.Object
		/// base; both come from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java Utils object; transfer decides who owns the
		/// reference.
		/// </summary>
		protected Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every member; method lookups use keys of the form "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/snap/Utils", typeof (Utils));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Utils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already has a handle is bound to an existing Java object and must not
			// create another.
			if (Handle != IntPtr.Zero)
				return;

			// The object is started, bound with SetHandle (which takes over the local reference),
			// and only then finished, so the managed peer is linked before construction completes.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.snap']/class[@name='Utils']/method[@name='enableAutoFocus' and count(parameter)=1 and parameter[1][@type='android.hardware.Camera.Parameters']]"
		[Register ("enableAutoFocus", "(Landroid/hardware/Camera$Parameters;)V", "")]
		public static unsafe void EnableAutoFocus (Android.Hardware.Camera.Parameters? parameters)
		{
			// In the key, Camera$Parameters is the nested Java class and V means no return value.
			const string __id = "enableAutoFocus.(Landroid/hardware/Camera$Parameters;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null parameters argument reaches Java as a null handle. The cast only extracts
				// the handle of the peer.
				__args [0] = new JniArgumentValue (parameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (parameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.snap']/class[@name='Utils']/method[@name='enableContinuousFocus' and count(parameter)=1 and parameter[1][@type='android.hardware.Camera.Parameters']]"
		[Register ("enableContinuousFocus", "(Landroid/hardware/Camera$Parameters;)V", "")]
		public static unsafe void EnableContinuousFocus (Android.Hardware.Camera.Parameters? parameters)
		{
			const string __id = "enableContinuousFocus.(Landroid/hardware/Camera$Parameters;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (parameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (parameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.snap']/class[@name='Utils']/method[@name='findByWidthAndHeight' and count(parameter)=3 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("findByWidthAndHeight", "(Landroid/hardware/Camera$Parameters;II)Landroid/hardware/Camera$Size;", "")]
		public static unsafe Android.Hardware.Camera.Size? FindByWidthAndHeight (Android.Hardware.Camera.Parameters? parameters, int width, int height)
		{
			// II in the signature means two Java ints, taken in order as width and then height.
			const string __id = "findByWidthAndHeight.(Landroid/hardware/Camera$Parameters;II)Landroid/hardware/Camera$Size;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (parameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				// Slot order must match the signature. Swapping width and height would still call
				// the same Java method, just with the values exchanged.
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned Size reference is owned by the new wrapper; a null handle comes
				// back as null.
				var __result = global::Java.Lang.Object.GetObject<Android.Hardware.Camera.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				GC.KeepAlive (parameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.snap']/class[@name='Utils']/method[@name='getBestAspectPictureSize' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='android.hardware.Camera.Parameters'] and parameter[5][@type='double']]"
		[Register ("getBestAspectPictureSize", "(IIILandroid/hardware/Camera$Parameters;D)Landroid/hardware/Camera$Size;", "")]
		public static unsafe Android.Hardware.Camera.Size? GetBestAspectPictureSize (int displayOrientation, int width, int height, Android.Hardware.Camera.Parameters? parameters, double closeEnough)
		{
			// The signature is three ints, then a Parameters reference, then a double, and the
			// argument slots below follow that order exactly.
			const string __id = "getBestAspectPictureSize.(IIILandroid/hardware/Camera$Parameters;D)Landroid/hardware/Camera$Size;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (displayOrientation);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (parameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				// closeEnough travels as a Java double in the fifth slot, without any range check
				// on the C# side.
				__args [4] = new JniArgumentValue (closeEnough);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				var __result = global::Java.Lang.Object.GetObject<Android.Hardware.Camera.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				GC.KeepAlive (parameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.snap']/class[@name='Utils']/method[@name='getLargestPictureSize' and count(parameter)=1 and parameter[1][@type='android.hardware.Camera.Parameters']]"
		[Register ("getLargestPictureSize", "(Landroid/hardware/Camera$Parameters;)Landroid/hardware/Camera$Size;", "")]
		public static unsafe Android.Hardware.Camera.Size? GetLargestPictureSize (Android.Hardware.Camera.Parameters? parameters)
		{
			// One Parameters argument in, one Camera$Size out. Null handling is the same as in
			// FindByWidthAndHeight.
			const string __id = "getLargestPictureSize.(Landroid/hardware/Camera$Parameters;)Landroid/hardware/Camera$Size;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (parameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				var __result = global::Java.Lang.Object.GetObject<Android.Hardware.Camera.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				GC.KeepAlive (parameters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.snap']/class[@name='Utils']/method[@name='getLargestSizeWithAspectRatioMatch' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;android.hardware.Camera.Size&gt;'] and parameter[2][@type='double']]"
		[Register ("getLargestSizeWithAspectRatioMatch", "(Ljava/util/List;D)Landroid/hardware/Camera$Size;", "")]
		public static unsafe Android.Hardware.Camera.Size? GetLargestSizeWithAspectRatioMatch (global::System.Collections.Generic.IList<Android.Hardware.Camera.Size>? sizes, double targetAspect)
		{
			const string __id = "getLargestSizeWithAspectRatioMatch.(Ljava/util/List;D)Landroid/hardware/Camera$Size;";
			// Builds a Java list reference from the managed IList, with a null list giving a null
			// handle. The reference is local to this call and is deleted in finally.
			IntPtr native_sizes = global::Android.Runtime.JavaList<Android.Hardware.Camera.Size>.ToLocalJniHandle (sizes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sizes);
				// targetAspect is passed as a Java double; the call signature (Ljava/util/List;D)
				// fixes the list first and the double second.
				__args [1] = new JniArgumentValue (targetAspect);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				var __result = global::Java.Lang.Object.GetObject<Android.Hardware.Camera.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_sizes);
				// Keeps sizes reachable until the Java call that uses its converted list has
				// finished.
				GC.KeepAlive (sizes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.snap']/class[@name='Utils']/method[@name='isFlashSupported' and count(parameter)=1 and parameter[1][@type='android.hardware.Camera.Parameters']]"
		[Register ("isFlashSupported", "(Landroid/hardware/Camera$Parameters;)Z", "")]
		public static unsafe bool IsFlashSupported (Android.Hardware.Camera.Parameters? parameters)
		{
			// Z in the signature means the Java boolean comes back as a C# bool with no wrapping.
			const string __id = "isFlashSupported.(Landroid/hardware/Camera$Parameters;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (parameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				// The result is returned directly; finally still keeps parameters alive until this
				// point.
				return __rm;
			} finally {
				GC.KeepAlive (parameters);
			}
		}

	}
}
