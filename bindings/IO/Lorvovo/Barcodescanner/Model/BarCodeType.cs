/*
 * Exposes the constants of a Java enum, whose values are the barcode kinds listed below, as static
 * properties, along with the enum's valueOf and values methods. Each property reads its Java
 * static field through JNI on every access and wraps the result, so nothing is cached in managed
 * code. The class is sealed and its constructor internal, so callers get instances only from these
 * properties, ValueOf or Values, never from new.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Barcodescanner.Model {

	[global::Android.Runtime.Register ("io/lorvovo/barcodescanner/model/BarCodeType", DoNotGenerateAcw=true)]
	public sealed class BarCodeType : global::Java.Lang.Enum {

		/// <summary>
		/// The Register name is the Java constant name. The C# name drops underscores and changes
		/// case, as CODE_128 becomes Code128, so ValueOf and Name() use the Java spelling.
		/// </summary>
		[Register ("AZTEC")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Aztec {
			get {
				// GetObject returns a managed wrapper for the constant. The local reference from
				// the field read passes to it with TransferLocalRef, so no explicit delete is
				// needed.
				var __v = _members.StaticFields.GetObjectValue ("AZTEC.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CODABAR")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Codabar {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CODABAR.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ValueOf("CODE_128") yields this constant, while ValueOf("Code128") matches nothing.
		/// </summary>
		[Register ("CODE_128")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Code128 {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CODE_128.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CODE_39")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Code39 {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CODE_39.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CODE_93")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Code93 {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CODE_93.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DATA_MATRIX")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType DataMatrix {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DATA_MATRIX.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("EAN_13")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Ean13 {
			get {
				var __v = _members.StaticFields.GetObjectValue ("EAN_13.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("EAN_8")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Ean8 {
			get {
				var __v = _members.StaticFields.GetObjectValue ("EAN_8.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ITF")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Itf {
			get {
				var __v = _members.StaticFields.GetObjectValue ("ITF.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PDF_417")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Pdf417 {
			get {
				var __v = _members.StaticFields.GetObjectValue ("PDF_417.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each getter reads a different static field but follows the same steps. A further
		/// constant needs one more property of this shape with its exact Java name and field
		/// signature.
		/// </summary>
		[Register ("QR_CODE")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType QrCode {
			get {
				var __v = _members.StaticFields.GetObjectValue ("QR_CODE.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("RSS_14")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Rss14 {
			get {
				var __v = _members.StaticFields.GetObjectValue ("RSS_14.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("RSS_EXPANDED")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType RssExpanded {
			get {
				var __v = _members.StaticFields.GetObjectValue ("RSS_EXPANDED.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UNKNOWN")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Unknown {
			get {
				var __v = _members.StaticFields.GetObjectValue ("UNKNOWN.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UPC_A")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType UpcA {
			get {
				var __v = _members.StaticFields.GetObjectValue ("UPC_A.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UPC_E")]
		public static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType UpcE {
			get {
				var __v = _members.StaticFields.GetObjectValue ("UPC_E.Lio/lorvovo/barcodescanner/model/BarCodeType;");
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// The constructor is internal, so only this assembly and the runtime build wrappers. The
		/// runtime calls it with a Java reference when it wraps a constant.
		/// </summary>
		internal BarCodeType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.barcodescanner.model']/enum[@name='BarCodeType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/barcodescanner/model/BarCodeType;", "")]
		public unsafe static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType ValueOf (string name)
		{
			// NewString gives a zero handle for a null name, which the Java valueOf rejects with
			// an exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A name that matches no constant makes Java throw IllegalArgumentException. It
				// reaches the caller as a Java exception rather than as a null result.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/lorvovo/barcodescanner/model/BarCodeType;", __args);
				// The returned local reference passes to the wrapper. The name reference is still
				// deleted in finally, whether or not the call threw.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.barcodescanner.model']/enum[@name='BarCodeType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("values", "()[Lio/lorvovo/barcodescanner/model/BarCodeType;", "")]
		public unsafe static global::IO.Lorvovo.Barcodescanner.Model.BarCodeType[] Values ()
		{
			// values() takes no arguments, so null is passed in place of an argument array.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lio/lorvovo/barcodescanner/model/BarCodeType;", null);
			// GetArray copies the Java array into a new managed array of wrappers and releases the
			// local reference. Java's values() returns a fresh array each time, so editing the
			// result changes no shared state.
			global::IO.Lorvovo.Barcodescanner.Model.BarCodeType[] __retval = (global::IO.Lorvovo.Barcodescanner.Model.BarCodeType[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Barcodescanner.Model.BarCodeType));
			return __retval;
		}

		/// <summary>
		/// One JniPeerMembers per class ties the Java class name to this managed type. Every field
		/// read and method call above resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/barcodescanner/model/BarCodeType", typeof (BarCodeType));
	}

}
