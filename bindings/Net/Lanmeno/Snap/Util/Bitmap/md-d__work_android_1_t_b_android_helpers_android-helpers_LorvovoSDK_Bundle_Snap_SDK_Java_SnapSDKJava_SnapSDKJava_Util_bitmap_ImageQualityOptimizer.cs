/*
 * Exposes a Java image class and its nested paper-format enum to managed code. Each member packs
 * its arguments into JNI values and calls the Java side through the per-class peer-member cache
 * held in _members. Java can also call the virtual OptimizeImage overload into a managed override,
 * through the lazily built delegate and the static n_ callback. The two-argument overload only
 * calls into Java. PaperFormat reads its constants and per-constant sizes from Java static and
 * instance fields on every access and keeps none of them in managed fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Util.Bitmap {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/bitmap/ImageQualityOptimizer", DoNotGenerateAcw=true)]
	public class ImageQualityOptimizer : global::Java.Lang.Object {

		/// <summary>
		/// One cache per class holds the Java class reference and the method and field IDs, looked
		/// up by the "name.signature" strings the members pass. All instances share it, and the
		/// nested enum keeps a separate one for its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/bitmap/ImageQualityOptimizer", typeof (ImageQualityOptimizer));

		/// <summary>
		/// Raw JNI handle of the Java class held by _members; the new modifier hides the base
		/// class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime where this wrapper sits in the
		/// hierarchy. An instance whose GetType() differs from ThresholdType is a managed subclass,
		/// and the runtime uses that to choose between virtual and non-virtual Java dispatch for
		/// calls made on it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected ImageQualityOptimizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer']/constructor[@name='ImageQualityOptimizer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ImageQualityOptimizer ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle, so a non-zero handle here means the
			// wrapper is being built for a Java object that already exists, and a second Java
			// object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed rather than this class so that a managed subclass gets an
			// instance of its own Java class. StartCreateInstance, SetHandle and
			// FinishCreateInstance must run in this order, because the finishing step works on the
			// handle already bound to this wrapper.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference over to this wrapper, which keeps its own
			// reference from now on, so __r must not be deleted afterwards.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built on first request by the handler below and then reused for every instance; it stays
		/// null until Java needs to call into a managed override.
		/// </summary>
		static Delegate cb_optimizeImage_Landroid_graphics_Bitmap_FFJ;

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer']/method[@name='optimizeImage' and count(parameter)=4 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='long']]"
		[Register ("optimizeImage", "(Landroid/graphics/Bitmap;FFJ)Landroid/graphics/Bitmap;", "GetOptimizeImage_Landroid_graphics_Bitmap_FFJHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap OptimizeImage (global::Android.Graphics.Bitmap bitmap, float widthInches, float heightInches, long maxRequiredDpi)
		{
			// The signature reads Bitmap, float, float, long (the J) and returns Bitmap. It must
			// match the Java method exactly, or the method ID lookup fails when the call is made.
			const string __id = "optimizeImage.(Landroid/graphics/Bitmap;FFJ)Landroid/graphics/Bitmap;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null bitmap becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JniArgumentValue (widthInches);
			__args [2] = new JniArgumentValue (heightInches);
			__args [3] = new JniArgumentValue (maxRequiredDpi);
			try {
				// Virtual invoke, so when this wrapper stands for a Java subclass that overrides
				// optimizeImage, that override runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is handed to a Bitmap wrapper, which takes
				// ownership of it; a null Java result gives a null Bitmap.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the raw handle of bitmap sits in __args, so this keeps the managed wrapper,
				// and the Java reference it owns, alive until the Java call has returned or
				// thrown.
				GC.KeepAlive (bitmap);
			}
		}

		/// <summary>
		/// Named in the Register attribute above. The runtime calls it when it registers native
		/// methods for a managed subclass, and the delegate it returns routes Java calls to
		/// n_OptimizeImage_Landroid_graphics_Bitmap_FFJ.
		/// </summary>
		static Delegate GetOptimizeImage_Landroid_graphics_Bitmap_FFJHandler ()
		{
			if (cb_optimizeImage_Landroid_graphics_Bitmap_FFJ == null)
				cb_optimizeImage_Landroid_graphics_Bitmap_FFJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float, float, long, IntPtr>) n_OptimizeImage_Landroid_graphics_Bitmap_FFJ);
			return cb_optimizeImage_Landroid_graphics_Bitmap_FFJ;
		}

		/// <summary>
		/// Entry point from Java: it finds the managed peer of the Java object and runs the managed
		/// OptimizeImage, which may be a subclass override.
		/// </summary>
		static IntPtr n_OptimizeImage_Landroid_graphics_Bitmap_FFJ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, float widthInches, float heightInches, long maxRequiredDpi)
		{
			// DoNotTransfer because these references belong to the calling Java frame; the
			// wrappers only borrow them.
			var __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for Java to own; a null result becomes
			// a zero handle, which is a Java null.
			return JNIEnv.ToLocalJniHandle (__this.OptimizeImage (bitmap, widthInches, heightInches, maxRequiredDpi));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer']/method[@name='optimizeImage' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='long']]"
		[Register ("optimizeImage", "(Landroid/graphics/Bitmap;J)Landroid/graphics/Bitmap;", "")]
		public unsafe global::Android.Graphics.Bitmap OptimizeImage (global::Android.Graphics.Bitmap bitmap, long requiredDpi)
		{
			// Same Java name, but the signature is Bitmap, long and returns Bitmap; this differing
			// signature selects the overload on the Java side.
			const string __id = "optimizeImage.(Landroid/graphics/Bitmap;J)Landroid/graphics/Bitmap;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [1] = new JniArgumentValue (requiredDpi);
			try {
				// A non-virtual invoke always runs the method as declared in this Java class, even
				// when a Java subclass overrides it. The member is not virtual here and has no
				// handler, so a managed subclass cannot override it for Java callers either.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (bitmap);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']"
		[global::Android.Runtime.Register ("net/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat", DoNotGenerateAcw=true)]
		public sealed class PaperFormat : global::Java.Lang.Enum {

			/// <summary>
			/// Separate cache for the nested enum's Java class, which Java names with a $ after the
			/// outer class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat", typeof (PaperFormat));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only this assembly and the runtime can make PaperFormat wrappers; each
			/// one wraps a Java object it is given rather than creating one.
			/// </summary>
			internal PaperFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;", "")]
			public static unsafe global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat ValueOf (string name)
			{
				// The name is copied into a new Java string whose local reference this method
				// owns; the finally block deletes it whether or not the call throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// For a Java enum, an unknown name makes valueOf throw
					// IllegalArgumentException, so the caller gets an exception rather than a null
					// result.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;", __args);
					return global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;", "")]
			public static unsafe global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat[] Values ()
			{
				const string __id = "values.()[Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;";
				// For a Java enum, values() builds a new array on each call, and GetArray then
				// copies its elements into a new managed array, so callers may change the result
				// freely.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat));
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='A1']"
			[Register ("A1")]
			public static global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat A1 {
				get {
					const string __id = "A1.Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;";
					// Reads the Java static field on every access instead of caching it. The ID is
					// the field name, a dot, then the field's type signature.
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='A2']"
			[Register ("A2")]
			public static global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat A2 {
				get {
					const string __id = "A2.Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='A3']"
			[Register ("A3")]
			public static global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat A3 {
				get {
					const string __id = "A3.Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='A4']"
			[Register ("A4")]
			public static global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat A4 {
				get {
					const string __id = "A4.Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='A5']"
			[Register ("A5")]
			public static global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat A5 {
				get {
					const string __id = "A5.Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='US_LEGAL']"
			[Register ("US_LEGAL")]
			public static global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat UsLegal {
				get {
					const string __id = "US_LEGAL.Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='US_LETTER']"
			[Register ("US_LETTER")]
			public static global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat UsLetter {
				get {
					const string __id = "US_LETTER.Lnet/lanmeno/snap/util/bitmap/ImageQualityOptimizer$PaperFormat;";
					// Same pattern as A1; the Java constant US_LETTER appears here as UsLetter.
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Util.Bitmap.ImageQualityOptimizer.PaperFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='heightInches']"
			[Register ("heightInches")]
			public float HeightInches {
				get {
					// F is the JNI type code for float. The value is read straight from the Java
					// field, with no getter method involved.
					const string __id = "heightInches.F";

					var __v = _members.InstanceFields.GetSingleValue (__id, this);
					return __v;
				}
				set {
					const string __id = "heightInches.F";

					// Writes straight into the Java field of this enum constant. A Java enum
					// constant is a single shared object, so every holder of the constant sees the
					// new value.
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.util.bitmap']/class[@name='ImageQualityOptimizer.PaperFormat']/field[@name='widthInches']"
			[Register ("widthInches")]
			public float WidthInches {
				get {
					const string __id = "widthInches.F";

					// Mirrors HeightInches: the width is read and written through the Java field
					// widthInches with the same float signature.
					var __v = _members.InstanceFields.GetSingleValue (__id, this);
					return __v;
				}
				set {
					const string __id = "widthInches.F";

					_members.InstanceFields.SetValue (__id, this, value);
				}
			}
		}
	}
}
