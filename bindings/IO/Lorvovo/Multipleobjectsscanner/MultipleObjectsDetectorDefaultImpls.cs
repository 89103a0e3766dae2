/*
 * Lets C# call the static Java method detectOnBitmap on the Java class
 * MultipleObjectsDetector$DefaultImpls through JNI. Every member works through the one static
 * _members table, which is bound to that Java class name. DetectOnBitmap passes the JNI handles of
 * a detector and a bitmap to the Java method, then wraps the Java list it returns as an IList of
 * Polygon.
 */
using System;

namespace IO.Lorvovo.Multipleobjectsscanner {
	/// <java-name>
	/// io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$DefaultImpls
	/// </java-name>
	[global::Android.Runtime.Register ("io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed class MultipleObjectsDetectorDefaultImpls : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member with new, and returns the JNI class handle held by _members.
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

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/multipleobjectsscanner/MultipleObjectsDetector$DefaultImpls", typeof (MultipleObjectsDetectorDefaultImpls));

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says who owns the handle
		/// after wrapping.
		/// </summary>
		internal MultipleObjectsDetectorDefaultImpls (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.multipleobjectsscanner']/class[@name='MultipleObjectsDetector.DefaultImpls']/method[@name='detectOnBitmap' and count(parameter)=2 and parameter[1][@type='io.lorvovo.multipleobjectsscanner.MultipleObjectsDetector'] and parameter[2][@type='android.graphics.Bitmap']]"
		[global::Android.Runtime.Register ("detectOnBitmap", "(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;Landroid/graphics/Bitmap;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> DetectOnBitmap (global::IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector _this, global::Android.Graphics.Bitmap image)
		{
			// The key is the Java method name plus its JNI signature: a detector and a Bitmap in,
			// a java.util.List out.
			const string __id = "detectOnBitmap.(Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;Landroid/graphics/Bitmap;)Ljava/util/List;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null argument becomes IntPtr.Zero, which Java sees as null; any other argument
				// is cast to Java.Lang.Object to get its handle.
				__args [0] = new global::Java.Interop.JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the local reference from the call to the new list
				// wrapper.
				return global::Android.Runtime.JavaList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both managed wrappers reachable until the call ends, so their Java handles
				// stay valid while Java is using them.
				global::System.GC.KeepAlive (_this);
				global::System.GC.KeepAlive (image);
			}
		}
	}
}
