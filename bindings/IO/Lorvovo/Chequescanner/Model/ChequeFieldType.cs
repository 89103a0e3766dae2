/*
 * Exposes a Java enum of cheque field kinds to C#. Every constant read and every valueOf or values
 * call goes into Java through the shared _members table, and each returned Java reference is
 * wrapped as a managed ChequeFieldType. Nothing is cached on the managed side, so each property
 * read does a fresh JNI static-field lookup. Instances can only come from Java, because the sole
 * constructor is internal and wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Chequescanner.Model {

	/// <summary>
	/// <para>Type of a cheque field, such as routing number, account number and cheque number.</para>
	/// </summary>
	/// <java-name>
	/// io/lorvovo/chequescanner/model/ChequeFieldType
	/// </java-name>
	[global::Android.Runtime.Register("io/lorvovo/chequescanner/model/ChequeFieldType", DoNotGenerateAcw=true)]
	public sealed class ChequeFieldType : global::Java.Lang.Enum {

		/// <java-name>
		/// AccountNumber
		/// </java-name>
		[global::Android.Runtime.Register ("AccountNumber")]
		public static IO.Lorvovo.Chequescanner.Model.ChequeFieldType AccountNumber {
			get {
				// The id is the field name followed by its JNI type descriptor, which the lookup
				// needs to resolve the static field.
				const string __id = "AccountNumber.Lio/lorvovo/chequescanner/model/ChequeFieldType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the wrapper ownership of the local reference returned by
				// the lookup, so the wrapper is the one that releases it.
				return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.ChequeFieldType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ChequeNumber
		/// </java-name>
		[global::Android.Runtime.Register ("ChequeNumber")]
		public static IO.Lorvovo.Chequescanner.Model.ChequeFieldType ChequeNumber {
			get {
				const string __id = "ChequeNumber.Lio/lorvovo/chequescanner/model/ChequeFieldType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.ChequeFieldType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// RoutingNumber
		/// </java-name>
		[global::Android.Runtime.Register ("RoutingNumber")]
		public static IO.Lorvovo.Chequescanner.Model.ChequeFieldType RoutingNumber {
			get {
				const string __id = "RoutingNumber.Lio/lorvovo/chequescanner/model/ChequeFieldType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.ChequeFieldType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Undefined
		/// </java-name>
		[global::Android.Runtime.Register ("Undefined")]
		public static IO.Lorvovo.Chequescanner.Model.ChequeFieldType Undefined {
			get {
				const string __id = "Undefined.Lio/lorvovo/chequescanner/model/ChequeFieldType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.ChequeFieldType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same _members table used by every call
		/// in this type.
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
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ChequeFieldType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-type table keyed by the Java class name. Every static field read and static method
		/// call below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/chequescanner/model/ChequeFieldType", typeof (ChequeFieldType));

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/chequescanner/model/ChequeFieldType;", "")]
		public static unsafe IO.Lorvovo.Chequescanner.Model.ChequeFieldType ValueOf (string name)
		{
			// Converts the managed name to a Java string local reference, which must be deleted
			// after the call.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A Java enum's valueOf rejects a name that matches no constant by throwing
				// IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/lorvovo/chequescanner/model/ChequeFieldType;", __args);
				return global::Java.Lang.Object.GetObject<IO.Lorvovo.Chequescanner.Model.ChequeFieldType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the call throws, so the string reference is released on both
				// paths.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lio/lorvovo/chequescanner/model/ChequeFieldType;", "")]
		public static unsafe IO.Lorvovo.Chequescanner.Model.ChequeFieldType[] Values ()
		{
			// Converts the returned Java array into a managed ChequeFieldType array. Java's values
			// returns the constants in their declaration order.
			return (IO.Lorvovo.Chequescanner.Model.ChequeFieldType[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/lorvovo/chequescanner/model/ChequeFieldType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (IO.Lorvovo.Chequescanner.Model.ChequeFieldType));
		}
	}
}
