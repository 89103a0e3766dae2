/*
 * Wraps a Java VCard document, a subclass of the base document format, that adds a Java list field
 * and its own Parcelable creator. It builds its Java object from its own class through its own
 * _members. The format string field and the parcel methods come from the base class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Barcodescanner.Model.VCard {

	[global::Android.Runtime.RegisterAttribute ("io/lorvovo/barcodescanner/model/VCard/VCardDocument", DoNotGenerateAcw=true)]
	public class VCardDocument : global::IO.Lorvovo.Barcodescanner.Model.BarCodeScannerDocumentFormat {

		[Register ("DOCUMENT_FORMAT")]
		public new const string DocumentFormat = "VCard";

		[Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			get {
				// Hides the base Creator and reads this class's own static CREATOR field, which is
				// a different Java field from the base class's.
				var __v = _members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;");
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("fields")]
		public global::System.Collections.IList Fields {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("fields.Ljava/util/List;", this);
				// Same list handling as the scan result's item list: an untyped JavaList wrapper
				// on read and a converted local reference on write.
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("fields.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static new IntPtr class_ref {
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

		protected VCardDocument (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VCardDocument ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// There are no arguments, so null goes in place of an array. The base constructor
			// passed a zero handle, so no Java object exists until this call.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe VCardDocument (global::Android.OS.Parcel @in)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			global::System.GC.KeepAlive (@in);
		}

		/// <summary>
		/// This class has its own peer members, so field and constructor lookups use the VCard Java
		/// class rather than the base one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/barcodescanner/model/VCard/VCardDocument", typeof (VCardDocument));
	}
}
