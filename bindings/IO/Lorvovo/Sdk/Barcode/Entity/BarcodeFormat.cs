/*
 * Exposes a Java enumeration of barcode symbologies to managed code as a sealed class whose static
 * properties each read one Java static field and wrap it. All members go through the shared static
 * _members table, which names the Java class and resolves fields and methods by a "name.signature"
 * key. Each JNI result arrives as a local reference that GetObject or GetArray takes over with
 * TransferLocalRef, so callers never free it. ValueOf and Values forward to the enum's own static
 * methods.
 */
using Android.Runtime;
using Java.Interop;
using System;



namespace IO.Lorvovo.Sdk.Barcode.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/class[@name='BarcodeFormat']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/entity/BarcodeFormat", DoNotGenerateAcw=true)]
	public sealed class BarcodeFormat : global::Java.Lang.Enum {

		[Register ("AZTEC")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Aztec {
			get {
				// The key is the Java field name and its JNI type descriptor joined by a dot.
				// Every constant property below follows this pattern, and a typo in either half
				// makes the field lookup fail at run time rather than at compile time.
				const string __id = "AZTEC.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				// The static field is read again on every access, because nothing in this class
				// caches it, so each read of Aztec crosses JNI.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to GetObject, which owns and releases
				// it, so no DeleteLocalRef follows in this getter.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CODABAR")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Codabar {
			get {
				const string __id = "CODABAR.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CODE_128")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Code128 {
			get {
				const string __id = "CODE_128.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CODE_39")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Code39 {
			get {
				const string __id = "CODE_39.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CODE_93")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Code93 {
			get {
				const string __id = "CODE_93.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DATA_MATRIX")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? DataMatrix {
			get {
				const string __id = "DATA_MATRIX.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("EAN_13")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Ean13 {
			get {
				const string __id = "EAN_13.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("EAN_8")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Ean8 {
			get {
				const string __id = "EAN_8.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ITF")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Itf {
			get {
				const string __id = "ITF.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PDF_417")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Pdf417 {
			get {
				const string __id = "PDF_417.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("QR_CODE")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? QrCode {
			get {
				const string __id = "QR_CODE.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("RSS_14")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Rss14 {
			get {
				const string __id = "RSS_14.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("RSS_EXPANDED")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? RssExpanded {
			get {
				const string __id = "RSS_EXPANDED.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Unknown is read the same way as the other constants. Like them it is nullable, because
		/// GetObject returns null when the field holds a null reference.
		/// </summary>
		[Register ("UNKNOWN")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? Unknown {
			get {
				const string __id = "UNKNOWN.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UPC_A")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? UpcA {
			get {
				const string __id = "UPC_A.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UPC_E")]
		public static global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? UpcE {
			get {
				const string __id = "UPC_E.Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// _members is declared after the getters that use it, but as a static field initializer it
		/// runs before any static field is first read, so those getters always see it set.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/barcode/entity/BarcodeFormat", typeof (BarcodeFormat));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding JniPeerMembers makes the base Java.Lang.Object resolve instance members
		/// through this class's table rather than the Enum one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java instance, as GetObject does
		/// for the constant fields and for the result of ValueOf. transfer says whether the wrapper
		/// takes over the reference.
		/// </summary>
		internal BarcodeFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat? ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";
			// NewString makes a Java string local reference from p0. The finally releases it even
			// when valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A Java enum's valueOf throws for a name that matches no constant. Matching uses
				// the Java constant name such as "QR_CODE", not the managed property name QrCode.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat[]? Values ()
		{
			const string __id = "values.()[Lio/lorvovo/sdk/barcode/entity/BarcodeFormat;";
			try {
				// values() takes no arguments, so a null argument pointer is passed. A Java enum
				// returns a new array on each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray converts the Java array into a managed BarcodeFormat[] and takes over
				// the returned local reference.
				return (global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormat));
			} finally {
			}
		}

	}
}
