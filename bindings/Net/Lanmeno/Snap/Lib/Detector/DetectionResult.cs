/*
 * Exposes the constants of a Java enum to managed code through JNI. Each static property reads one
 * static field of the Java class, looked up by field name and JNI type signature, and wraps the
 * returned reference in a managed peer. ValueOf and Values call the Java static methods of the
 * same names. Every field and method lookup goes through the shared _members table, which is bound
 * to the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Lib.Detector
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='DetectionResult']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/lib/detector/DetectionResult", DoNotGenerateAcw=true)]
	public sealed class DetectionResult : global::Java.Lang.Enum
	{
		/// <summary>
		/// The string passed to GetObjectValue is the field name and its JNI type signature joined
		/// by a dot. Both parts must match the Java declaration exactly, because a mismatch only
		/// fails at run time.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_NOTHING_DETECTED")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult ErrorNothingDetected {
			// Every read asks JNI for the field again, because nothing is cached here.
			// TransferLocalRef hands the returned local reference to the wrapper, so the caller
			// never deletes it.
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("ERROR_NOTHING_DETECTED.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERROR_TOO_DARK")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult ErrorTooDark {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("ERROR_TOO_DARK.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERROR_TOO_NOISY")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult ErrorTooNoisy {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("ERROR_TOO_NOISY.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OK")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult Ok {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("OK.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OK_BARCODE")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult OkBarcode {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("OK_BARCODE.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OK_BUT_BAD_ANGLES")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult OkButBadAngles {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("OK_BUT_BAD_ANGLES.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OK_BUT_BAD_ASPECT_RATIO")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult OkButBadAspectRatio {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("OK_BUT_BAD_ASPECT_RATIO.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OK_BUT_TOO_SMALL")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult OkButTooSmall {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("OK_BUT_TOO_SMALL.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("OK_OFF_CENTER")]
		public static Net.Lanmeno.Snap.Lib.Detector.DetectionResult OkOffCenter {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (_members.StaticFields.GetObjectValue ("OK_OFF_CENTER.Lnet/lanmeno/snap/lib/detector/DetectionResult;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the single lookup table for this Java class. All static fields, static methods
		/// and peer metadata below resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/lanmeno/snap/lib/detector/DetectionResult", typeof (DetectionResult));

		/// <summary>
		/// This is the raw JNI handle of the Java class, for use by other code inside this
		/// assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this exact Java class and managed type, so the
		/// base class resolves member calls against DetectionResult.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wraps an existing Java reference. It is internal, so managed code outside the
		/// assembly cannot create new constants and only obtains instances that Java already holds.
		/// </summary>
		internal DetectionResult (IntPtr javaReference, JniHandleOwnership transfer) : base (
			javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='DetectionResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lnet/lanmeno/snap/lib/detector/DetectionResult;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult ValueOf (string name)
		{
			// This creates a local JNI reference to a Java copy of name. The finally block deletes
			// it even if valueOf throws, for example when Java rejects a name that matches no
			// constant.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// The single argument slot lives on the stack and is only valid during this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/lanmeno/snap/lib/detector/DetectionResult;", __args);
				// The result is wrapped with TransferLocalRef, so the wrapper takes ownership of
				// the local reference that valueOf returned.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='DetectionResult']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lnet/lanmeno/snap/lib/detector/DetectionResult;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult[] Values ()
		{
			// Java's values() returns a fresh array on each call. GetArray copies it into a
			// managed array of peers and releases the array's local reference, so changes to the
			// result do not affect the enum.
			return (global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lnet/lanmeno/snap/lib/detector/DetectionResult;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult));
		}

	}
}
