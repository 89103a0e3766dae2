/*
 * Wraps a Java scan result: a list of detected barcode items and a success flag. Both are Java
 * instance fields, read and written through JNI on every access. The constructor takes a typed
 * list of items, while the property returns an untyped list.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Barcodescanner.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.barcodescanner.model']/class[@name='BarCodeScannerResult']"
	[global::Android.Runtime.RegisterAttribute ("io/lorvovo/barcodescanner/model/BarCodeScannerResult", DoNotGenerateAcw=true)]
	public class BarCodeScannerResult : global::Java.Lang.Object {

		[Register ("detectedBarCodes")]
		public global::System.Collections.IList DetectedBarCodes {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("detectedBarCodes.Ljava/util/List;", this);
				// FromJniHandle wraps the Java list in a JavaList, so the caller gets a
				// non-generic IList whose elements come back as objects and need a cast.
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle turns the managed list into a local Java list reference, which
				// is deleted once the field holds it. A null list gives a zero handle and clears
				// the field.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("detectedBarCodes.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("success")]
		public bool Success {
			get {
				return _members.InstanceFields.GetBooleanValue ("success.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("success.Z", this, value);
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

		protected BarCodeScannerResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;Z)V", "")]
		public unsafe BarCodeScannerResult (global::System.Collections.Generic.IList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeItem> items, bool isSuccess)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The typed list is converted the same way and then passed, with the flag, to the Java
			// constructor. The local reference is deleted in finally even if construction throws.
			IntPtr native_items = global::Android.Runtime.JavaList<global::IO.Lorvovo.Barcodescanner.Model.BarCodeItem>.ToLocalJniHandle (items);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_items);
				__args [1] = new JniArgumentValue (isSuccess);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Z)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Z)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_items);
				global::System.GC.KeepAlive (items);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/barcodescanner/model/BarCodeScannerResult", typeof (BarCodeScannerResult));
	}
}
