/*
 * Wraps any Java object that implements the factory interface so it can be used as
 * IComposerFactory when no more specific managed type fits. The constructor first checks that the
 * object implements the interface, then keeps a global reference to the object's runtime class.
 * ComposerForDocument looks up its method on that class once and reuses the id. Dispose releases
 * the class reference.
 */
using System;
using Android.Runtime;

namespace Net.Lanmeno.Snap.Process.Compose
{
	/// <summary>
	/// <para>Factory for composer </para>
	/// </summary>
	/// <java-name>
	/// net/lanmeno/snap/process/compose/ComposerFactory
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/compose/ComposerFactory", DoNotGenerateAcw=true)]
	internal class IComposerFactoryInvoker : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Process.Compose.IComposerFactory {

		/// <summary>
		/// Peer-member table keyed on the interface name. Validate uses it to check incoming
		/// objects.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/compose/ComposerFactory", typeof (IComposerFactoryInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns this object's own runtime class, held in class_ref, rather than the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Returns the peer for the handle typed as the interface, and transfer decides who owns
		/// the reference.
		/// </summary>
		public static global::Net.Lanmeno.Snap.Process.Compose.IComposerFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Compose.IComposerFactory> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. If the object does not implement the
		/// interface, it throws InvalidCastException naming the object's actual Java class, and no
		/// wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.process.compose.ComposerFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference. Zeroing the field afterwards stops a second
			// Dispose from deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IComposerFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference from GetObjectClass lasts only for the current native frame. It is
			// promoted to a global reference for later calls, and the local one is freed right
			// away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_composerForDocument_Lnet_lanmeno_snap_entity_Document_;
#pragma warning disable 0169
		static Delegate GetComposerForDocument_Lnet_lanmeno_snap_entity_Document_Handler ()
		{
			if (cb_composerForDocument_Lnet_lanmeno_snap_entity_Document_ == null)
				cb_composerForDocument_Lnet_lanmeno_snap_entity_Document_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ComposerForDocument_Lnet_lanmeno_snap_entity_Document_);
			return cb_composerForDocument_Lnet_lanmeno_snap_entity_Document_;
		}

		/// <summary>
		/// Entry point for calls from Java on a managed implementation of the interface. It returns
		/// the composer as a new local reference.
		/// </summary>
		static IntPtr n_ComposerForDocument_Lnet_lanmeno_snap_entity_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document)
		{
			global::Net.Lanmeno.Snap.Process.Compose.IComposerFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Compose.IComposerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Document document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ComposerForDocument (document));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method id cached per instance. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_composerForDocument_Lnet_lanmeno_snap_entity_Document_;
		public unsafe global::Net.Lanmeno.Snap.Process.Compose.IComposer ComposerForDocument (global::Net.Lanmeno.Snap.Entity.Document document)
		{
			// Looks up the method on the object's own runtime class the first time the method is
			// called.
			if (id_composerForDocument_Lnet_lanmeno_snap_entity_Document_ == IntPtr.Zero)
				id_composerForDocument_Lnet_lanmeno_snap_entity_Document_ = JNIEnv.GetMethodID (class_ref, "composerForDocument", "(Lnet/lanmeno/snap/entity/Document;)Lnet/lanmeno/snap/process/compose/Composer;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (document);
			// CallObjectMethod dispatches virtually on the Java object. The returned local
			// reference is handed to the wrapper, which takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Compose.IComposer> (JNIEnv.CallObjectMethod  (Handle, id_composerForDocument_Lnet_lanmeno_snap_entity_Document_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
