/*
 * Wraps a Java object that holds a format name string and a parse flag, and that can be written to
 * and rebuilt from an Android Parcel. Each property reads or writes its Java instance field
 * through JNI on every access. Java calls to describeContents and writeToParcel reach managed code
 * through registered handlers. Each handler builds and caches a delegate whose static callback
 * finds the managed peer and calls the virtual method, so a managed subclass can override either
 * one. The VCard document subclass reuses this path with its own Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Barcodescanner.Model {

	[global::Android.Runtime.RegisterAttribute ("io/lorvovo/barcodescanner/model/BarCodeScannerDocumentFormat", DoNotGenerateAcw=true)]
	public class BarCodeScannerDocumentFormat : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Matches the Java name of the documentFormat field below, so code that looks the field up
		/// by name can use this constant instead of a literal.
		/// </summary>
		[Register ("DOCUMENT_FORMAT_FIELD_NAME")]
		public const string DocumentFormatFieldName = "documentFormat";

		/// <summary>
		/// Hold the delegates handed to the runtime. Keeping them in static fields stops the
		/// garbage collector from collecting a delegate that native code still calls.
		/// </summary>
		static Delegate cb_describeContents;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Each read fetches the static CREATOR field through JNI again and wraps it. The
				// creator is what Android uses to rebuild parcelled instances of this Java class.
				var __v = _members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;");
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("documentFormat")]
		public string DocumentFormat {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("documentFormat.Ljava/lang/String;", this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("documentFormat.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("parsedSuccessful")]
		public bool ParsedSuccessful {
			get {
				// A boolean field is read as a primitive, so no JNI reference is made and none
				// needs deleting, unlike the string property above.
				return _members.InstanceFields.GetBooleanValue ("parsedSuccessful.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("parsedSuccessful.Z", this, value);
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

		protected BarCodeScannerDocumentFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe BarCodeScannerDocumentFormat (global::Android.OS.Parcel @in)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null parcel is passed as a zero handle, that is a Java null, and the Java
			// constructor decides what happens then. KeepAlive below holds the parcel wrapper
			// until the call is done.
			__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			global::System.GC.KeepAlive (@in);
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe BarCodeScannerDocumentFormat (string documentFormat)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_documentFormat = global::Android.Runtime.JNIEnv.NewString (documentFormat);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_documentFormat);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_documentFormat);
			}
		}

		static Delegate GetDescribeContentsHandler ()
		{
			// Creates the delegate on the first request only and returns the cached one after
			// that.
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_DescribeContents));
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the native call frame, and
			// the wrapper must not delete it.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerDocumentFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Invokes the Java describeContents through JNI. An override in a managed subclass
			// replaces this when Java asks for the value.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
		}

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, int> (n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerDocumentFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The parcel is wrapped the same way, and the raw int flags are cast to the managed
			// enum before the virtual call, so an override sees typed flags.
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			// Flags go back to Java as a plain int, the reverse of the cast in the callback above.
			__args [1] = new JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			global::System.GC.KeepAlive (dest);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/barcodescanner/model/BarCodeScannerDocumentFormat", typeof (BarCodeScannerDocumentFormat));
	}
}
