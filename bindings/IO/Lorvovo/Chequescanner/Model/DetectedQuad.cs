/*
 * Wraps a Java object that pairs a list of PointF corners with a DetectionResult, and exposes both
 * Java fields as read-write properties. Each getter and setter reads or writes the Java field
 * directly through _members, so the managed object keeps no value of its own. The public
 * constructor builds a new Java object from managed arguments, while the protected one wraps a
 * reference that already exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Chequescanner.Model {

	/// <summary>
	/// <para>Represents a detected polygon (quad) together with its detection result.</para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/chequescanner/model/DetectedQuad
	/// </java-name>
	[global::Android.Runtime.Register("io/lorvovo/chequescanner/model/DetectedQuad", DoNotGenerateAcw=true)]
	public class DetectedQuad : global::Java.Lang.Object {

		/// <java-name>
		/// detectionResult
		/// </java-name>
		[global::Android.Runtime.Register ("detectionResult")]
		public Net.Lanmeno.Snap.Lib.Detector.DetectionResult DetectionResult {
			get {
				const string __id = "detectionResult.Lnet/lanmeno/snap/lib/detector/DetectionResult;";
				var __rm = _members.InstanceFields.GetObjectValue (__id, this); return global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "detectionResult.Lnet/lanmeno/snap/lib/detector/DetectionResult;";
				// The value becomes a local reference only for the length of the field write. The
				// finally block deletes it even if the write fails.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// points
		/// </java-name>
		[global::Android.Runtime.Register ("points")]
		public global::System.Collections.IList Points {
			get {
				const string __id = "points.Ljava/util/List;";
				// Returns the Java list as a non-generic IList, so callers see its elements
				// without a compile-time element type.
				var __rm = _members.InstanceFields.GetObjectValue (__id, this); return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "points.Ljava/util/List;";
				// The managed list is converted to a Java list local reference before it is stored
				// in the field.
				IntPtr native_value = JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DetectedQuad (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/chequescanner/model/DetectedQuad", typeof (DetectedQuad));

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;)V", "")]
		public unsafe DetectedQuad (IList<global::Android.Graphics.PointF> points, Net.Lanmeno.Snap.Lib.Detector.DetectionResult detectionResult) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the handle is already set, a Java peer exists for this object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_points = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (points);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_points);
				// A null detection result is passed to Java as a null reference.
				__args [1] = new JniArgumentValue (detectionResult == null ? IntPtr.Zero : ((global::Java.Lang.Object) (detectionResult)).Handle);
				// Creation is split around SetHandle so that this wrapper owns the new Java
				// reference before FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Lnet/lanmeno/snap/lib/detector/DetectionResult;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_points);
				// Only raw handles were passed to Java, so these calls keep the managed arguments
				// from being collected before the constructor call returns.
				GC.KeepAlive (points);
				GC.KeepAlive (detectionResult);
			}
		}

	}
}
