/*
 * Binds a Java enum of PDF page-size choices, giving .NET code one property per constant, plus
 * lookup by name and the full list. Each property reads the Java static field on every access and
 * wraps it with GetObject. ValueOf and Values are static calls routed through the _members table
 * by "name.signature" keys. The only constructor takes an existing Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Process
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/PDFPageSize", DoNotGenerateAcw=true)]
	public sealed class PDFPageSize : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/field[@name='A4']"
		[Register ("A4")]
		public static global::IO.Lorvovo.Sdk.Process.PDFPageSize A4 {
			get {
				// The field key is A4 plus the type descriptor; the wrapper takes ownership of the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (_members.StaticFields.GetObjectValue ("A4.Lio/lorvovo/sdk/process/PDFPageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/field[@name='AUTO']"
		[Register ("AUTO")]
		public static global::IO.Lorvovo.Sdk.Process.PDFPageSize Auto {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (_members.StaticFields.GetObjectValue ("AUTO.Lio/lorvovo/sdk/process/PDFPageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/field[@name='AUTO_LOCALE']"
		[Register ("AUTO_LOCALE")]
		public static global::IO.Lorvovo.Sdk.Process.PDFPageSize AutoLocale {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (_members.StaticFields.GetObjectValue ("AUTO_LOCALE.Lio/lorvovo/sdk/process/PDFPageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/field[@name='FIXED_A4']"
		[Register ("FIXED_A4")]
		public static global::IO.Lorvovo.Sdk.Process.PDFPageSize FixedA4 {
			get {
				// FixedA4 and A4 are separate Java constants with separate keys; the binding keeps
				// them distinct and adds no mapping between them.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (_members.StaticFields.GetObjectValue ("FIXED_A4.Lio/lorvovo/sdk/process/PDFPageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/field[@name='FIXED_US_LETTER']"
		[Register ("FIXED_US_LETTER")]
		public static global::IO.Lorvovo.Sdk.Process.PDFPageSize FixedUsLetter {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (_members.StaticFields.GetObjectValue ("FIXED_US_LETTER.Lio/lorvovo/sdk/process/PDFPageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/field[@name='FROM_IMAGE']"
		[Register ("FROM_IMAGE")]
		public static global::IO.Lorvovo.Sdk.Process.PDFPageSize FromImage {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (_members.StaticFields.GetObjectValue ("FROM_IMAGE.Lio/lorvovo/sdk/process/PDFPageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/field[@name='US_LETTER']"
		[Register ("US_LETTER")]
		public static global::IO.Lorvovo.Sdk.Process.PDFPageSize UsLetter {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (_members.StaticFields.GetObjectValue ("US_LETTER.Lio/lorvovo/sdk/process/PDFPageSize;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle of the enum, taken from _members.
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
		/// Reports the Java class and managed type that the base compares against an instance's
		/// real type when dispatching.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The sole constructor wraps a handle obtained from Java, and transfer decides who
		/// releases it.
		/// </summary>
		internal PDFPageSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sdk/process/PDFPageSize;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Process.PDFPageSize ValueOf (string p0)
		{
			// Creates a JNI local string for the name; null becomes a zero handle, which is passed
			// to Java as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf requires the exact constant name. For example, "US_LETTER" maps
				// to UsLetter, while "UsLetter" throws IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/lorvovo/sdk/process/PDFPageSize;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.PDFPageSize> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the local string whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='PDFPageSize']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/lorvovo/sdk/process/PDFPageSize;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Process.PDFPageSize[] Values ()
		{
			// Each call yields a fresh array from Java, copied into a managed array of wrappers in
			// declaration order; reordering that array does not affect the Java constants.
			return (global::IO.Lorvovo.Sdk.Process.PDFPageSize[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/lorvovo/sdk/process/PDFPageSize;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sdk.Process.PDFPageSize));
		}

		/// <summary>
		/// Shared member table; every key above is resolved against this JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/process/PDFPageSize", typeof (PDFPageSize));
	}
}
