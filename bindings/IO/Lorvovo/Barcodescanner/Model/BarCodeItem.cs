/*
 * Wraps a Java object that describes one detected barcode: its raw text, its type, an image and a
 * document-format object, each kept in a Java instance field. Every property reads or writes that
 * field through JNI on each access. Nothing is cached in managed code, so a value set here is seen
 * by Java at once. Getters take ownership of the local reference that the read returns. Setters
 * make a temporary local reference, store it and delete it in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Barcodescanner.Model {

	[global::Android.Runtime.RegisterAttribute ("io/lorvovo/barcodescanner/model/BarCodeItem", DoNotGenerateAcw=true)]
	public class BarCodeItem : global::Java.Lang.Object {

		[Register ("documentFormat")]
		public global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerDocumentFormat DocumentFormat {
			get {
				// A null field comes back as a zero handle, which GetObject turns into null rather
				// than into a wrapper.
				var __v = _members.InstanceFields.GetObjectValue ("documentFormat.Lio/lorvovo/barcodescanner/model/BarCodeScannerDocumentFormat;", this);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerDocumentFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle yields zero for a null value, which clears the field. After
				// SetValue the Java field holds its own reference, so the temporary local one is
				// deleted rather than left until the JNI frame ends.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("documentFormat.Lio/lorvovo/barcodescanner/model/BarCodeScannerDocumentFormat;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("image")]
		public global::Android.Graphics.Bitmap Image {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("image.Landroid/graphics/Bitmap;", this);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("image.Landroid/graphics/Bitmap;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("rawString")]
		public string RawString {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("rawString.Ljava/lang/String;", this);
				// GetString copies the Java text into a new managed string and releases the local
				// reference, so later writes to the field do not change a string already returned.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("rawString.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("type")]
		public global::IO.Lorvovo.Barcodescanner.Model.BarCodeType Type {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("type.Lio/lorvovo/barcodescanner/model/BarCodeType;", this);
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("type.Lio/lorvovo/barcodescanner/model/BarCodeType;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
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

		protected BarCodeItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILandroid/graphics/Bitmap;)V", "")]
		public unsafe BarCodeItem (string decodedRawString, string jsonString, int decodedType, global::Android.Graphics.Bitmap image)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means Java already created this object and is activating its
			// managed peer, so building a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_decodedRawString = global::Android.Runtime.JNIEnv.NewString (decodedRawString);
			IntPtr native_jsonString = global::Android.Runtime.JNIEnv.NewString (jsonString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_decodedRawString);
				__args [1] = new JniArgumentValue (native_jsonString);
				__args [2] = new JniArgumentValue (decodedType);
				__args [3] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				// StartCreateInstance makes the Java object for the runtime type, so a managed
				// subclass gets its own Java peer. SetHandle must bind that object to this wrapper
				// before FinishCreateInstance runs with this.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILandroid/graphics/Bitmap;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ILandroid/graphics/Bitmap;)V", this, __args);
			} finally {
				// Only the two string references are created here, so only they are deleted. The
				// bitmap is kept alive to this point so its wrapper cannot be finalized, and drop
				// its handle, while Java still uses it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_decodedRawString);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_jsonString);
				global::System.GC.KeepAlive (image);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/barcodescanner/model/BarCodeItem", typeof (BarCodeItem));
	}
}
