/*
 * Wraps a Java result object that holds three ChequeField values, the raw string and the
 * DetectedQuad polygon. Every property goes straight to the Java instance field through _members.
 * A get reads a fresh reference each time, and a set writes through a temporary local reference.
 * The public constructor converts its five arguments to JNI values in the order of the Java
 * constructor signature and creates the Java instance, while the protected constructor only wraps
 * an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Chequescanner.Model {

	/// <summary>
	/// <para>Represents cheque scanner results.</para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/chequescanner/model/Result
	/// </java-name>
	[global::Android.Runtime.Register("io/lorvovo/chequescanner/model/Result", DoNotGenerateAcw=true)]
	public class Result : global::Java.Lang.Object {

		/// <java-name>
		/// accountNumber
		/// </java-name>
		[global::Android.Runtime.Register ("accountNumber")]
		public ChequeField AccountNumber {
			get {
				const string __id = "accountNumber.Lio/lorvovo/chequescanner/model/ChequeField;";
				// Each read wraps the field's current Java object. TransferLocalRef gives the
				// wrapper ownership of the local reference from the lookup.
				var __rm = _members.InstanceFields.GetObjectValue (__id, this); return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.ChequeField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "accountNumber.Lio/lorvovo/chequescanner/model/ChequeField;";
				// The setter writes through a temporary local reference, which the finally block
				// deletes once the field is set.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// chequeNumber
		/// </java-name>
		[global::Android.Runtime.Register ("chequeNumber")]
		public ChequeField ChequeNumber {
			get {
				const string __id = "chequeNumber.Lio/lorvovo/chequescanner/model/ChequeField;";
				var __rm = _members.InstanceFields.GetObjectValue (__id, this); return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.ChequeField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "chequeNumber.Lio/lorvovo/chequescanner/model/ChequeField;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// polygon
		/// </java-name>
		[global::Android.Runtime.Register ("polygon")]
		public DetectedQuad Polygon {
			get {
				const string __id = "polygon.Lio/lorvovo/chequescanner/model/DetectedQuad;";
				var __rm = _members.InstanceFields.GetObjectValue (__id, this); return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.DetectedQuad> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "polygon.Lio/lorvovo/chequescanner/model/DetectedQuad;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// rawString
		/// </java-name>
		[global::Android.Runtime.Register ("rawString")]
		public string RawString {
			get {
				const string __id = "rawString.Ljava/lang/String;";
				// JNIEnv.GetString converts the Java string into a managed string and releases the
				// local reference, as TransferLocalRef requires.
				var __rm = _members.InstanceFields.GetObjectValue (__id, this); return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "rawString.Ljava/lang/String;";
				// Strings are sent as a new Java string local reference rather than through
				// ToLocalJniHandle, because string is not a Java.Lang.Object.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// routingNumber
		/// </java-name>
		[global::Android.Runtime.Register ("routingNumber")]
		public ChequeField RoutingNumber {
			get {
				const string __id = "routingNumber.Lio/lorvovo/chequescanner/model/ChequeField;";
				var __rm = _members.InstanceFields.GetObjectValue (__id, this); return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.ChequeField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "routingNumber.Lio/lorvovo/chequescanner/model/ChequeField;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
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

		/// <summary>
		/// Wraps a Java Result that already exists and creates no Java object.
		/// </summary>
		protected Result (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-type table keyed by the Java class name, shared by every field access and by the
		/// constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/chequescanner/model/Result", typeof (Result));

		[global::Android.Runtime.Register (".ctor", "(Lio/lorvovo/chequescanner/model/ChequeField;Lio/lorvovo/chequescanner/model/ChequeField;Lio/lorvovo/chequescanner/model/ChequeField;Ljava/lang/String;Lio/lorvovo/chequescanner/model/DetectedQuad;)V", "")]
		public unsafe Result (global::IO.Lorvovo.Chequescanner.Model.ChequeField routingNumber, global::IO.Lorvovo.Chequescanner.Model.ChequeField accountNumber, global::IO.Lorvovo.Chequescanner.Model.ChequeField chequeNumber, string rawString, global::IO.Lorvovo.Chequescanner.Model.DetectedQuad polygon) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so the constructor returns
			// without creating another.
			if (Handle != IntPtr.Zero)
				return;

			// rawString is the only argument that needs its own local reference. The other
			// arguments pass the handles their wrappers already hold.
			IntPtr native_rawString = global::Android.Runtime.JNIEnv.NewString (rawString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Each null object argument is sent to Java as a null reference rather than being
				// dereferenced.
				__args [0] = new JniArgumentValue (routingNumber == null ? IntPtr.Zero : ((global::Java.Lang.Object) (routingNumber)).Handle);
				__args [1] = new JniArgumentValue (accountNumber == null ? IntPtr.Zero : ((global::Java.Lang.Object) (accountNumber)).Handle);
				__args [2] = new JniArgumentValue (chequeNumber == null ? IntPtr.Zero : ((global::Java.Lang.Object) (chequeNumber)).Handle);
				// Argument order must match the signature: routing number, account number, cheque
				// number, raw string, then polygon.
				__args [3] = new JniArgumentValue (native_rawString);
				__args [4] = new JniArgumentValue (polygon == null ? IntPtr.Zero : ((global::Java.Lang.Object) (polygon)).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/chequescanner/model/ChequeField;Lio/lorvovo/chequescanner/model/ChequeField;Lio/lorvovo/chequescanner/model/ChequeField;Ljava/lang/String;Lio/lorvovo/chequescanner/model/DetectedQuad;)V", GetType (), __args);
				// SetHandle sits between the two creation steps so that this wrapper owns the new
				// reference before FinishCreateInstance completes construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/chequescanner/model/ChequeField;Lio/lorvovo/chequescanner/model/ChequeField;Lio/lorvovo/chequescanner/model/ChequeField;Ljava/lang/String;Lio/lorvovo/chequescanner/model/DetectedQuad;)V", this, __args);
			} finally {
				// Deleting the string reference in finally keeps it from leaking when construction
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_rawString);
				// The object arguments went to Java as raw handles, so they are kept alive until
				// the constructor call has returned.
				GC.KeepAlive (routingNumber);
				GC.KeepAlive (accountNumber);
				GC.KeepAlive (chequeNumber);
				GC.KeepAlive (polygon);
			}
		}

	}
}
