/*
 * Binds a Java enum of image filter kinds, so .NET code can name a filter, convert it to and from
 * an integer code or a constant name, and list every filter. Each constant is fetched afresh from
 * its Java static field on every property read and wrapped through Java.Lang.Object.GetObject;
 * nothing is cached on the managed side. Calls are routed by "name.signature" keys through the
 * static _members table. The nested Companion class offers the same code lookup as an instance
 * method on a Companion object. Every returned reference is handed to the wrapper with
 * TransferLocalRef, so the managed side owns and releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Process
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/ImageFilterType", DoNotGenerateAcw=true)]
	public sealed class ImageFilterType : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='BACKGROUND_CLEAN']"
		[Register ("BACKGROUND_CLEAN")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType BackgroundClean {
			get {
				// The key is the Java field name, a dot, then the field's type descriptor: for
				// example, BACKGROUND_CLEAN followed by .L…/ImageFilterType;. A renamed Java
				// constant therefore needs both the Register attribute and this key changed.
				// GetObject takes over the local reference from GetObjectValue, and every getter
				// below repeats this pattern.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("BACKGROUND_CLEAN.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='BINARIZED']"
		[Register ("BINARIZED")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType Binarized {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("BINARIZED.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='BLACK_AND_WHITE']"
		[Register ("BLACK_AND_WHITE")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType BlackAndWhite {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("BLACK_AND_WHITE.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='COLOR_DOCUMENT']"
		[Register ("COLOR_DOCUMENT")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType ColorDocument {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("COLOR_DOCUMENT.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='COLOR_ENHANCED']"
		[Register ("COLOR_ENHANCED")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType ColorEnhanced {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("COLOR_ENHANCED.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='DEEP_BINARIZATION']"
		[Register ("DEEP_BINARIZATION")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType DeepBinarization {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("DEEP_BINARIZATION.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='EDGE_HIGHLIGHT']"
		[Register ("EDGE_HIGHLIGHT")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType EdgeHighlight {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("EDGE_HIGHLIGHT.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='GRAYSCALE']"
		[Register ("GRAYSCALE")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType Grayscale {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("GRAYSCALE.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='LOW_LIGHT_BINARIZATION']"
		[Register ("LOW_LIGHT_BINARIZATION")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType LowLightBinarization {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("LOW_LIGHT_BINARIZATION.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='LOW_LIGHT_BINARIZATION_2']"
		[Register ("LOW_LIGHT_BINARIZATION_2")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType LowLightBinarization2 {
			get {
				// The Java name LOW_LIGHT_BINARIZATION_2 surfaces as LowLightBinarization2. The
				// managed name, the Register attribute and the field key are separate strings and
				// must be kept in step by hand.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("LOW_LIGHT_BINARIZATION_2.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='NONE']"
		[Register ("NONE")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType None {
			get {
				// None is a real constant object read from a Java static field, not a null
				// reference, so compare against this value rather than testing for null.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("NONE.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='OTSU_BINARIZATION']"
		[Register ("OTSU_BINARIZATION")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType OtsuBinarization {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("OTSU_BINARIZATION.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/field[@name='PURE_BINARIZED']"
		[Register ("PURE_BINARIZED")]
		public static global::IO.Lorvovo.Sdk.Process.ImageFilterType PureBinarized {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticFields.GetObjectValue ("PURE_BINARIZED.Lio/lorvovo/sdk/process/ImageFilterType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java enum class, taken from _members, for code that needs the
		/// jclass itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the Java.Lang.Object base, so inherited calls resolve
		/// against this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type. The
		/// base class compares them with the instance's actual type when choosing how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps a JNI handle, so managed code gets constants from Java rather
		/// than making new ones.
		/// </summary>
		internal ImageFilterType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/method[@name='getCode' and count(parameter)=0]"
		public unsafe int Code {
			[Register ("getCode", "()I", "")]
			get {
				// The key "getCode.()I" names the Java method and its signature: no arguments,
				// returning int. The nonvirtual call binds straight to ImageFilterType's own
				// getCode.
				const string __id = "getCode.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/method[@name='getFilterName' and count(parameter)=0]"
		public unsafe string FilterName {
			[Register ("getFilterName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getFilterName.()Ljava/lang/String;";
				// GetString converts the returned Java string reference to a .NET string and
				// releases it; a null Java result comes back as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/method[@name='getByCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getByCode", "(I)Lio/lorvovo/sdk/process/ImageFilterType;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Process.ImageFilterType GetByCode (int code)
		{
			// One stack slot holds the single int argument. The buffer lives only for this call,
			// which is why the method is unsafe.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (code);
			// A static call that needs no instance. GetObject wraps the Java result and returns
			// null when the handle is zero.
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.StaticMethods.InvokeObjectMethod ("getByCode.(I)Lio/lorvovo/sdk/process/ImageFilterType;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sdk/process/ImageFilterType;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Process.ImageFilterType ValueOf (string p0)
		{
			// The .NET string becomes a new JNI local reference; a null name gives a zero handle,
			// which Java receives as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's enum valueOf matches the exact constant name. For example, "GRAYSCALE"
				// returns Grayscale, while "Grayscale" throws IllegalArgumentException, which
				// surfaces here as a Java exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/lorvovo/sdk/process/ImageFilterType;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when valueOf throws, so the local string reference is released on
				// every path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/lorvovo/sdk/process/ImageFilterType;", "")]
		public static unsafe global::IO.Lorvovo.Sdk.Process.ImageFilterType[] Values ()
		{
			// Java's values() returns a new array on each call. GetArray copies it into a managed
			// array of wrappers in declaration order and releases the Java array reference.
			return (global::IO.Lorvovo.Sdk.Process.ImageFilterType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/lorvovo/sdk/process/ImageFilterType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sdk.Process.ImageFilterType));
		}

		/// <summary>
		/// Built once for the type and shared by every member above. Its JNI class name is what all
		/// field and method lookups resolve against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/process/ImageFilterType", typeof (ImageFilterType));

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType.Companion']"
		[Register ("io/lorvovo/sdk/process/ImageFilterType$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Companion is the nested Java class ImageFilterType$Companion, bound separately with
			/// its own member table; this property returns its raw class handle.
			/// </summary>
			internal static new IntPtr class_ref {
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
			/// Companion wrappers are only made around existing Java objects; no public constructor
			/// is bound.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='ImageFilterType.Companion']/method[@name='getByCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getByCode", "(I)Lio/lorvovo/sdk/process/ImageFilterType;", "")]
			public unsafe global::IO.Lorvovo.Sdk.Process.ImageFilterType GetByCode (int code)
			{
				// Unlike the static GetByCode above, this is an instance call on a Companion
				// object. It is invoked nonvirtually through the Companion's own table with one
				// int argument.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (code);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Process.ImageFilterType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getByCode.(I)Lio/lorvovo/sdk/process/ImageFilterType;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Kept separate from the outer _members, so keys here resolve against the Companion
			/// class only.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/process/ImageFilterType$Companion", typeof (Companion));
		}
	}
}
