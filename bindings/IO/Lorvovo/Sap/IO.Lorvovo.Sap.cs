/*
 * Makes two Java enum classes (SdkFeature and Status), a license-info class and a callback
 * interface usable from managed code through Android JNI binding wrappers. The wrappers keep no
 * managed state of their own. Each enum constant, getter and method finds a Java field or method
 * in its class's static JniPeerMembers table by a "name.signature" string, calls it, and wraps the
 * returned local reference in a managed peer that takes ownership of it. SdkLicenseInfo is built
 * from a Status and a java.util.Date, and the error-handler interface declares a callback that
 * takes a Status and an SdkFeature, so both enum wrappers feed into them. Enum constants can be
 * read as static properties, looked up by integer code or by exact name, or listed in full with
 * Values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sap {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']"
	[global::Android.Runtime.Register ("io/lorvovo/sap/SdkFeature", DoNotGenerateAcw=true)]
	public sealed class SdkFeature : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='Barcode']"
		[Register ("Barcode")]
		public static global::IO.Lorvovo.Sap.SdkFeature Barcode {
			// Each read does a fresh JNI static-field lookup on the Java enum class. The key joins
			// the Java field name and its JNI type signature with a dot. Renaming the C# property
			// leaves the lookup unchanged, but the string must keep matching the Java field.
			get {
				// TransferLocalRef hands the local reference from GetObjectValue to the managed
				// peer, which then releases it, so no separate DeleteLocalRef follows. Every
				// constant property in this class and in Status repeats this pattern.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("Barcode.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='Cheque']"
		[Register ("Cheque")]
		public static global::IO.Lorvovo.Sap.SdkFeature Cheque {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("Cheque.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='CloudUpload']"
		[Register ("CloudUpload")]
		public static global::IO.Lorvovo.Sap.SdkFeature CloudUpload {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("CloudUpload.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='CreditCardRecognition']"
		[Register ("CreditCardRecognition")]
		public static global::IO.Lorvovo.Sap.SdkFeature CreditCardRecognition {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("CreditCardRecognition.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='DataIntelligence']"
		[Register ("DataIntelligence")]
		public static global::IO.Lorvovo.Sap.SdkFeature DataIntelligence {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("DataIntelligence.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='DisabilityCertRecognition']"
		[Register ("DisabilityCertRecognition")]
		public static global::IO.Lorvovo.Sap.SdkFeature DisabilityCertRecognition {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("DisabilityCertRecognition.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='EHICRecognition']"
		[Register ("EHICRecognition")]
		public static global::IO.Lorvovo.Sap.SdkFeature EHICRecognition {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("EHICRecognition.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='EdgeDetection']"
		[Register ("EdgeDetection")]
		public static global::IO.Lorvovo.Sap.SdkFeature EdgeDetection {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("EdgeDetection.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='EdgeDetectionUI']"
		[Register ("EdgeDetectionUI")]
		public static global::IO.Lorvovo.Sap.SdkFeature EdgeDetectionUI {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("EdgeDetectionUI.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='ImageProcessing']"
		[Register ("ImageProcessing")]
		public static global::IO.Lorvovo.Sap.SdkFeature ImageProcessing {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("ImageProcessing.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='InvoiceDetection']"
		[Register ("InvoiceDetection")]
		public static global::IO.Lorvovo.Sap.SdkFeature InvoiceDetection {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("InvoiceDetection.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='MRZRecognition']"
		[Register ("MRZRecognition")]
		public static global::IO.Lorvovo.Sap.SdkFeature MRZRecognition {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("MRZRecognition.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='MultipleObjectsDetection']"
		[Register ("MultipleObjectsDetection")]
		public static global::IO.Lorvovo.Sap.SdkFeature MultipleObjectsDetection {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("MultipleObjectsDetection.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='NoSdkFeature']"
		[Register ("NoSdkFeature")]
		public static global::IO.Lorvovo.Sap.SdkFeature NoSdkFeature {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("NoSdkFeature.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='OCR']"
		[Register ("OCR")]
		public static global::IO.Lorvovo.Sap.SdkFeature Ocr {
			// The C# name Ocr differs from the Java field name OCR. Both the Register attribute
			// and the lookup string keep the Java spelling, and only they decide which field is
			// read.
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("OCR.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='PDFCreation']"
		[Register ("PDFCreation")]
		public static global::IO.Lorvovo.Sap.SdkFeature PDFCreation {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("PDFCreation.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='PayformDetection']"
		[Register ("PayformDetection")]
		public static global::IO.Lorvovo.Sap.SdkFeature PayformDetection {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("PayformDetection.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='TextOrientationDetection']"
		[Register ("TextOrientationDetection")]
		public static global::IO.Lorvovo.Sap.SdkFeature TextOrientationDetection {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("TextOrientationDetection.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/field[@name='W2Detection']"
		[Register ("W2Detection")]
		public static global::IO.Lorvovo.Sap.SdkFeature W2Detection {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (_members.StaticFields.GetObjectValue ("W2Detection.Lio/lorvovo/sap/SdkFeature;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the inherited class_ref with this class's own JNI class handle, taken from
		/// _members. Code that reads SdkFeature.class_ref therefore gets io/lorvovo/sap/SdkFeature
		/// and not the base Enum class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class's member lookups at this type's table instead of the one inherited
		/// from Java.Lang.Enum.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report which Java class and managed type this binding
		/// covers. The base peer machinery compares them with an object's runtime type when it
		/// decides how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor, for example inside GetObject, to wrap an existing
		/// Java reference. The transfer argument says whether the wrapper takes over that
		/// reference. There is no public constructor, so managed code cannot create new constants.
		/// </summary>
		internal SdkFeature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Code {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/method[@name='getCode' and count(parameter)=0]"
			[Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/method[@name='getByCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getByCode", "(I)Lio/lorvovo/sap/SdkFeature;", "")]
		public static unsafe global::IO.Lorvovo.Sap.SdkFeature GetByCode (int code)
		{
			const string __id = "getByCode.(I)Lio/lorvovo/sap/SdkFeature;";
			// A one-slot stack buffer carries the int argument. Stack memory lasts until this
			// method returns, which is enough because the JNI call finishes before then.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (code);
			// Calls the static getByCode on the enum class itself, so unlike Companion.GetByCode
			// no companion instance is needed. The Java side decides which constant a code maps to
			// and what an unmatched code yields.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sap/SdkFeature;", "")]
		public static unsafe global::IO.Lorvovo.Sap.SdkFeature ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lio/lorvovo/sap/SdkFeature;";
			// Creates a Java string local reference from the managed name. The finally block
			// deletes it whether the call returns or throws, so repeated lookups do not build up
			// local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's enum valueOf takes an exact, case-sensitive constant name, such as "OCR"
				// and not "Ocr". An unknown name makes Java throw IllegalArgumentException, which
				// surfaces as an exception in managed code.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/lorvovo/sap/SdkFeature;", "")]
		public static unsafe global::IO.Lorvovo.Sap.SdkFeature[] Values ()
		{
			const string __id = "values.()[Lio/lorvovo/sap/SdkFeature;";
			// Java's values() returns a new array of all constants in declaration order. No
			// arguments are needed, so null is passed as the argument buffer.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the Java array's elements into a new managed array of wrappers and,
			// because of TransferLocalRef, releases the array's local reference. Editing the
			// returned managed array therefore leaves the Java enum unchanged.
			return (global::IO.Lorvovo.Sap.SdkFeature[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sap.SdkFeature));
		}

		/// <summary>
		/// Per-class cache of JNI field and method IDs, keyed by the "name.signature" strings used
		/// above. The class name must match the Java class exactly, or each member access fails at
		/// lookup. Static initialization fills it before any static property or method above first
		/// runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sap/SdkFeature", typeof (SdkFeature));
		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature$Companion']"
		[global::Android.Runtime.Register ("io/lorvovo/sap/SdkFeature$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Gives the nested type its own JNI class handle for
			/// io/lorvovo/sap/SdkFeature$Companion, separate from the enclosing enum's handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member lookups on Companion go through its own table, not through SdkFeature's.
			/// </summary>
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
			/// Wraps an existing Java companion object. Companion has no public constructor, so its
			/// instances come only from the runtime through this path.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkFeature$Companion']/method[@name='getByCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getByCode", "(I)Lio/lorvovo/sap/SdkFeature;", "")]
			public unsafe global::IO.Lorvovo.Sap.SdkFeature GetByCode (int code)
			{
				const string __id = "getByCode.(I)Lio/lorvovo/sap/SdkFeature;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (code);
				// Unlike the static SdkFeature.GetByCode, this calls getByCode on a Companion
				// instance (this), nonvirtually, through the nested class's member table. Both
				// calls use the same name and signature but target different Java classes.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Member table for the nested Java class. It shares no cached IDs with the enclosing
			/// SdkFeature's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sap/SdkFeature$Companion", typeof (Companion));
		}

	}

	/// <summary>
	/// Wraps a Java object that pairs a license Status with an expiration java.util.Date. All state
	/// lives in the Java object, and each getter reads it through JNI.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sap/SdkLicenseInfo", DoNotGenerateAcw=true)]
	public sealed class SdkLicenseInfo : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle for io/lorvovo/sap/SdkLicenseInfo, hiding the class_ref
		/// inherited from Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Sends base-class member lookups to this type's table.
		/// </summary>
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
		/// Used by the runtime to wrap an existing Java SdkLicenseInfo without running the Java
		/// constructor again.
		/// </summary>
		internal SdkLicenseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkLicenseInfo']/constructor[@name='SdkLicenseInfo' and count(parameter)=2 and parameter[1][@type='io.lorvovo.sap.Status'] and parameter[2][@type='java.util.Date']]"
		[Register (".ctor", "(Lio/lorvovo/sap/Status;Ljava/util/Date;)V", "")]
		public unsafe SdkLicenseInfo (global::IO.Lorvovo.Sap.Status status, global::Java.Util.Date expirationDate)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached to this wrapper, so a second Java
			// object is never created for it.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null status or expirationDate is passed to Java as a null reference. This wrapper
			// does not decide whether the Java constructor accepts null.
			__args [0] = new JniArgumentValue (status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
			__args [1] = new JniArgumentValue (expirationDate == null ? IntPtr.Zero : ((global::Java.Lang.Object) expirationDate).Handle);
			// Construction happens in two phases. StartCreateInstance allocates the Java object,
			// SetHandle binds it to this wrapper and takes ownership of the local reference, and
			// FinishCreateInstance runs the Java constructor. The same signature string and
			// arguments must be used in both phases.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/lorvovo/sap/Status;Ljava/util/Date;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lio/lorvovo/sap/Status;Ljava/util/Date;)V", this, __args);
			// Keeps both argument wrappers reachable until the JNI calls have finished. Otherwise
			// a finalizer could release their Java references while the handles copied into __args
			// are still in use.
			GC.KeepAlive (status);
			GC.KeepAlive (expirationDate);
		}

		public unsafe global::Java.Util.Date ExpirationDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkLicenseInfo']/method[@name='getExpirationDate' and count(parameter)=0]"
			[Register ("getExpirationDate", "()Ljava/util/Date;", "")]
			get {
				const string __id = "getExpirationDate.()Ljava/util/Date;";
				// Wraps whatever the Java getExpirationDate returns. A Java null becomes a null
				// managed reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkLicenseInfo']/method[@name='isValid' and count(parameter)=0]"
			[Register ("isValid", "()Z", "")]
			get {
				const string __id = "isValid.()Z";
				// The Java isValid method performs the validity test. This property only converts
				// the JNI boolean (signature ()Z) to bool and adds no logic of its own.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe global::IO.Lorvovo.Sap.Status Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SdkLicenseInfo']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()Lio/lorvovo/sap/Status;", "")]
			get {
				const string __id = "getStatus.()Lio/lorvovo/sap/Status;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns one of the Status constants as a managed wrapper, by the same
				// ownership-transfer pattern the enum properties use.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static member table for SdkLicenseInfo. Every getter and the two-phase constructor
		/// resolve their IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sap/SdkLicenseInfo", typeof (SdkLicenseInfo));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']"
	[global::Android.Runtime.Register ("io/lorvovo/sap/Status", DoNotGenerateAcw=true)]
	public sealed class Status : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/field[@name='StatusFailureAppIDMismatch']"
		[Register ("StatusFailureAppIDMismatch")]
		public static global::IO.Lorvovo.Sap.Status StatusFailureAppIDMismatch {
			// Same lookup as the SdkFeature constants: the Java field name plus the Status type
			// signature, read fresh on each access.
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (_members.StaticFields.GetObjectValue ("StatusFailureAppIDMismatch.Lio/lorvovo/sap/Status;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/field[@name='StatusFailureCorrupted']"
		[Register ("StatusFailureCorrupted")]
		public static global::IO.Lorvovo.Sap.Status StatusFailureCorrupted {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (_members.StaticFields.GetObjectValue ("StatusFailureCorrupted.Lio/lorvovo/sap/Status;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/field[@name='StatusFailureExpired']"
		[Register ("StatusFailureExpired")]
		public static global::IO.Lorvovo.Sap.Status StatusFailureExpired {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (_members.StaticFields.GetObjectValue ("StatusFailureExpired.Lio/lorvovo/sap/Status;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/field[@name='StatusFailureNotSet']"
		[Register ("StatusFailureNotSet")]
		public static global::IO.Lorvovo.Sap.Status StatusFailureNotSet {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (_members.StaticFields.GetObjectValue ("StatusFailureNotSet.Lio/lorvovo/sap/Status;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/field[@name='StatusFailureWrongOS']"
		[Register ("StatusFailureWrongOS")]
		public static global::IO.Lorvovo.Sap.Status StatusFailureWrongOS {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (_members.StaticFields.GetObjectValue ("StatusFailureWrongOS.Lio/lorvovo/sap/Status;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/field[@name='StatusOkay']"
		[Register ("StatusOkay")]
		public static global::IO.Lorvovo.Sap.Status StatusOkay {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (_members.StaticFields.GetObjectValue ("StatusOkay.Lio/lorvovo/sap/Status;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/field[@name='StatusTrial']"
		[Register ("StatusTrial")]
		public static global::IO.Lorvovo.Sap.Status StatusTrial {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (_members.StaticFields.GetObjectValue ("StatusTrial.Lio/lorvovo/sap/Status;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the JNI class handle for io/lorvovo/sap/Status, hiding the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member lookups for Status go through its own table, not through Java.Lang.Enum's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this binding covers. The base class compares it with the runtime
		/// class when choosing dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Status constant. Managed code cannot create new
		/// ones.
		/// </summary>
		internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Code {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/method[@name='getCode' and count(parameter)=0]"
			[Register ("getCode", "()I", "")]
			get {
				// Reads the constant's integer code through a nonvirtual JNI call to Status's own
				// getCode. This is the value GetByCode takes back.
				const string __id = "getCode.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/method[@name='getByCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getByCode", "(I)Lio/lorvovo/sap/Status;", "")]
		public static unsafe global::IO.Lorvovo.Sap.Status GetByCode (int code)
		{
			const string __id = "getByCode.(I)Lio/lorvovo/sap/Status;";
			// A one-slot stack buffer holds the int argument for the duration of the synchronous
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (code);
			// Calls the static Java getByCode on Status itself. The Java side decides the mapping
			// from code to constant and the result for an unmatched code.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sap/Status;", "")]
		public static unsafe global::IO.Lorvovo.Sap.Status ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lio/lorvovo/sap/Status;";
			// The Java string made from the name is deleted in the finally block, even when
			// valueOf throws for a name that matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The name must match a Java constant exactly, including case, for example
				// "StatusOkay".
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/lorvovo/sap/Status;", "")]
		public static unsafe global::IO.Lorvovo.Sap.Status[] Values ()
		{
			const string __id = "values.()[Lio/lorvovo/sap/Status;";
			// Calls values() with no arguments. The Java array comes back in declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Copies the Java array into a new managed Status array and releases the array's local
			// reference.
			return (global::IO.Lorvovo.Sap.Status[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sap.Status));
		}

		/// <summary>
		/// Per-class cache of the Status field and method IDs, looked up by the "name.signature"
		/// strings above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sap/Status", typeof (Status));
		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status$Companion']"
		[global::Android.Runtime.Register ("io/lorvovo/sap/Status$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle for the nested Java class io/lorvovo/sap/Status$Companion.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Companion's member lookups use its own table.
			/// </summary>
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
			/// Wraps an existing Java Status companion object. Its instances come only from the
			/// runtime.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='Status$Companion']/method[@name='getByCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getByCode", "(I)Lio/lorvovo/sap/Status;", "")]
			public unsafe global::IO.Lorvovo.Sap.Status GetByCode (int code)
			{
				const string __id = "getByCode.(I)Lio/lorvovo/sap/Status;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (code);
				// Calls getByCode on this Companion instance rather than statically on Status. It
				// has the same name and signature as Status.GetByCode but targets the nested
				// class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Separate member table for Status$Companion. It holds none of the IDs cached for
			/// Status.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sap/Status$Companion", typeof (Companion));
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sap']/interface[@name='ILorvovoSDKLicenseErrorHandler']"
	[Register ("io/lorvovo/sap/ILorvovoSDKLicenseErrorHandler", "", "IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandlerInvoker")]
	public interface ILorvovoSDKLicenseErrorHandler : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/interface[@name='ILorvovoSDKLicenseErrorHandler']/method[@name='handleLicenceStatusError' and count(parameter)=2 and parameter[1][@type='io.lorvovo.sap.Status'] and parameter[2][@type='io.lorvovo.sap.SdkFeature']]"
		[Register ("handleLicenceStatusError", "(Lio/lorvovo/sap/Status;Lio/lorvovo/sap/SdkFeature;)V", "GetHandleLicenceStatusError_Lio_lorvovo_sap_Status_Lio_lorvovo_sap_SdkFeature_Handler:IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandlerInvoker, Lorvovo.SDK.Core.Sap")]
		void HandleLicenceStatusError (global::IO.Lorvovo.Sap.Status p0, global::IO.Lorvovo.Sap.SdkFeature p1);

	}
}
