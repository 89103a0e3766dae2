/*
 * Gives managed code access to a Java interface with two read-only getters: one returns a
 * collection of Android Pair values for documents, the other a collection of strings for pages. A
 * Java object that reaches managed code as this interface is wrapped in
 * IUnreferencedSourcesProviderInvoker. The invoker checks the handle against the interface, holds
 * a global reference to the object's concrete class, and looks up each getter's method ID on first
 * use. In the other direction, the static n_ callbacks let Java call a managed implementation and
 * turn its collection into a local Java handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Persistence.Cleanup {

	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/interface[@name='UnreferencedSourcesProvider']"
	[Register ("net/lanmeno/snap/persistence/cleanup/UnreferencedSourcesProvider", "", "Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProviderInvoker")]
	public partial interface IUnreferencedSourcesProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/interface[@name='UnreferencedSourcesProvider']/method[@name='getUnreferencedDocuments' and count(parameter)=0]"
		[Register ("getUnreferencedDocuments", "()Ljava/util/Collection;", "GetGetUnreferencedDocumentsHandler:Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProviderInvoker, Lorvovo.SDK.Bundle")]
		global::System.Collections.Generic.ICollection<global::Android.Util.Pair> UnreferencedDocuments { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/interface[@name='UnreferencedSourcesProvider']/method[@name='getUnreferencedSDKPages' and count(parameter)=0]"
		[Register ("getUnreferencedSDKPages", "()Ljava/util/Collection;", "GetGetUnreferencedSDKPagesHandler:Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProviderInvoker, Lorvovo.SDK.Bundle")]
		global::System.Collections.Generic.ICollection<string> UnreferencedSDKPages { get; }

	}

	/// <summary>
	/// The Register attribute names the Java interface. DoNotGenerateAcw means no Java-side wrapper
	/// is produced, because this class only wraps objects that already exist in Java.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/persistence/cleanup/UnreferencedSourcesProvider", DoNotGenerateAcw=true)]
	internal class IUnreferencedSourcesProviderInvoker : global::Java.Lang.Object, IUnreferencedSourcesProvider {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/persistence/cleanup/UnreferencedSourcesProvider", typeof (IUnreferencedSourcesProviderInvoker));

		/// <summary>
		/// The interface's class handle, used only by Validate to check instances.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike _members, this returns the concrete class of the wrapped object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference to the wrapped object's concrete class, set by the constructor and
		/// released by Dispose. It is stored per instance because different implementations have
		/// different classes.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a Java handle, typed as the interface.
		/// </summary>
		public static IUnreferencedSourcesProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUnreferencedSourcesProvider> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the actual Java class, when the handle does not
		/// implement the interface. It returns the handle so it can run inline before the base
		/// constructor takes the reference.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.persistence.cleanup.UnreferencedSourcesProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after deletion, so a second Dispose does not delete the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUnreferencedSourcesProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives the current JNI frame, and the local copy is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getUnreferencedDocuments;
#pragma warning disable 0169
		static Delegate GetGetUnreferencedDocumentsHandler ()
		{
			if (cb_getUnreferencedDocuments == null)
				cb_getUnreferencedDocuments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnreferencedDocuments);
			return cb_getUnreferencedDocuments;
		}

		/// <summary>
		/// Called by Java when a managed class implements the interface. ToLocalJniHandle turns the
		/// managed collection into a Java collection returned as a local reference.
		/// </summary>
		static IntPtr n_GetUnreferencedDocuments (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaCollection<global::Android.Util.Pair>.ToLocalJniHandle (__this.UnreferencedDocuments);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read. Resolved against class_ref, so the lookup finds the concrete
		/// class's implementation.
		/// </summary>
		IntPtr id_getUnreferencedDocuments;
		public unsafe global::System.Collections.Generic.ICollection<global::Android.Util.Pair> UnreferencedDocuments {
			get {
				if (id_getUnreferencedDocuments == IntPtr.Zero)
					id_getUnreferencedDocuments = JNIEnv.GetMethodID (class_ref, "getUnreferencedDocuments", "()Ljava/util/Collection;");
				// Every read calls Java again. TransferLocalRef hands ownership of the returned
				// local reference to the wrapping collection.
				return global::Android.Runtime.JavaCollection<global::Android.Util.Pair>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getUnreferencedDocuments), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUnreferencedSDKPages;
#pragma warning disable 0169
		static Delegate GetGetUnreferencedSDKPagesHandler ()
		{
			if (cb_getUnreferencedSDKPages == null)
				cb_getUnreferencedSDKPages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnreferencedSDKPages);
			return cb_getUnreferencedSDKPages;
		}

		static IntPtr n_GetUnreferencedSDKPages (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as the documents callback, with string elements.
			return JavaCollection<string>.ToLocalJniHandle (__this.UnreferencedSDKPages);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance, like id_getUnreferencedDocuments.
		/// </summary>
		IntPtr id_getUnreferencedSDKPages;
		public unsafe global::System.Collections.Generic.ICollection<string> UnreferencedSDKPages {
			get {
				if (id_getUnreferencedSDKPages == IntPtr.Zero)
					id_getUnreferencedSDKPages = JNIEnv.GetMethodID (class_ref, "getUnreferencedSDKPages", "()Ljava/util/Collection;");
				// Like UnreferencedDocuments, each read makes a fresh Java call and the wrapper
				// takes over the local reference.
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getUnreferencedSDKPages), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
