/*
 * Binds the Java class SaveBarcodeTakenPictureUseCase as a sealed managed peer whose class and
 * member lookups all go through the shared static _members. The internal constructor wraps an
 * existing Java reference, while the public one creates a new Java object from a
 * BarcodeFileStorage.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Interactor {
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/interactor/SaveBarcodeTakenPictureUseCase", DoNotGenerateAcw=true)]
	public sealed class SaveBarcodeTakenPictureUseCase : global::Java.Lang.Object {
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

		internal SaveBarcodeTakenPictureUseCase (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lio/lorvovo/sdk/persistence/BarcodeFileStorage;)V", "")]
		public unsafe SaveBarcodeTakenPictureUseCase (global::IO.Lorvovo.Sdk.Persistence.BarcodeFileStorage barcodeFileStorage)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lio/lorvovo/sdk/persistence/BarcodeFileStorage;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null storage reaches the Java constructor as a null reference instead of failing
			// here.
			__args [0] = new JniArgumentValue ((barcodeFileStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeFileStorage).Handle);
			// StartCreateInstance yields the new Java reference, which SetHandle must adopt as
			// this peer's handle before FinishCreateInstance completes construction against it.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the storage peer reachable until after the JNI calls that used its raw handle
			// have returned.
			global::System.GC.KeepAlive (barcodeFileStorage);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/interactor/SaveBarcodeTakenPictureUseCase", typeof (SaveBarcodeTakenPictureUseCase));
	}
}
