/*
 * Lets managed code call a Java cleanup class, and lets Java call managed overrides of it. Each
 * public virtual method sends its call to the Java method with the same JNI name and signature
 * through the shared _members table. Each method also has a static n_ callback and a handler
 * getter, named in its Register attribute, through which Java reaches a managed override. Object
 * arguments cross as raw handles, and GC.KeepAlive keeps them reachable until the Java call
 * returns. The two CleanUpPagesData overloads copy the array into a new Java array before the call
 * and copy it back afterwards, so element replacements made on either side are seen by the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Persistence.Cleanup {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/class[@name='Cleaner']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/persistence/cleanup/Cleaner", DoNotGenerateAcw=true)]
	public class Cleaner : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member and returns the JNI class handle held by _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the static member table, so method IDs are resolved
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class handle and managed type from _members, both for this
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected Cleaner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stays null until the handler getter first runs; after that the same delegate is reused
		/// for every registration.
		/// </summary>
		static Delegate cb_cleanUp;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this getter by the name given in the Register attribute and uses the
		/// delegate it returns as the native entry point for cleanUp.
		/// </summary>
		static Delegate GetCleanUpHandler ()
		{
			if (cb_cleanUp == null)
				cb_cleanUp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CleanUp);
			return cb_cleanUp;
		}

		/// <summary>
		/// Entry point when Java calls cleanUp on an object that has a managed peer. DoNotTransfer
		/// leaves the JNI reference owned by the Java caller, and the call to the virtual CleanUp
		/// runs any managed override.
		/// </summary>
		static void n_CleanUp (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CleanUp ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/class[@name='Cleaner']/method[@name='cleanUp' and count(parameter)=0]"
		[Register ("cleanUp", "()V", "GetCleanUpHandler")]
		public virtual unsafe void CleanUp ()
		{
			// The key is the method name, a dot, and the JNI signature. Null arguments are passed
			// because the signature ()V takes none.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cleanUp.()V", this, null);
		}

		/// <summary>
		/// Caches the delegate for the cleanUpDocumentData callback, in the same way as cb_cleanUp.
		/// </summary>
		static Delegate cb_cleanUpDocumentData_Lnet_lanmeno_snap_entity_Document_;
#pragma warning disable 0169
		static Delegate GetCleanUpDocumentData_Lnet_lanmeno_snap_entity_Document_Handler ()
		{
			if (cb_cleanUpDocumentData_Lnet_lanmeno_snap_entity_Document_ == null)
				cb_cleanUpDocumentData_Lnet_lanmeno_snap_entity_Document_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CleanUpDocumentData_Lnet_lanmeno_snap_entity_Document_);
			return cb_cleanUpDocumentData_Lnet_lanmeno_snap_entity_Document_;
		}

		/// <summary>
		/// Resolves both the receiver and the document argument without taking ownership of the
		/// references, then dispatches to the virtual method.
		/// </summary>
		static void n_CleanUpDocumentData_Lnet_lanmeno_snap_entity_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Document document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer);
			__this.CleanUpDocumentData (document);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/class[@name='Cleaner']/method[@name='cleanUpDocumentData' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Document']]"
		[Register ("cleanUpDocumentData", "(Lnet/lanmeno/snap/entity/Document;)V", "GetCleanUpDocumentData_Lnet_lanmeno_snap_entity_Document_Handler")]
		public virtual unsafe void CleanUpDocumentData (global::Net.Lanmeno.Snap.Entity.Document document)
		{
			// The signature part must match the Java method exactly, or the method ID lookup
			// fails.
			const string __id = "cleanUpDocumentData.(Lnet/lanmeno/snap/entity/Document;)V";
			// A single argument slot on the stack, valid only for the duration of this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null document is sent as IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue ((document == null) ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the document wrapper alive past the Java call, so its handle is not released
			// while Java may still be reading it.
			GC.KeepAlive (document);
		}

		static Delegate cb_cleanUpDocumentThumbnail_Lnet_lanmeno_snap_entity_Document_;
#pragma warning disable 0169
		static Delegate GetCleanUpDocumentThumbnail_Lnet_lanmeno_snap_entity_Document_Handler ()
		{
			if (cb_cleanUpDocumentThumbnail_Lnet_lanmeno_snap_entity_Document_ == null)
				cb_cleanUpDocumentThumbnail_Lnet_lanmeno_snap_entity_Document_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CleanUpDocumentThumbnail_Lnet_lanmeno_snap_entity_Document_);
			return cb_cleanUpDocumentThumbnail_Lnet_lanmeno_snap_entity_Document_;
		}

		/// <summary>
		/// Same dispatch as the data callback, but it ends in CleanUpDocumentThumbnail.
		/// </summary>
		static void n_CleanUpDocumentThumbnail_Lnet_lanmeno_snap_entity_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Document document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer);
			__this.CleanUpDocumentThumbnail (document);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/class[@name='Cleaner']/method[@name='cleanUpDocumentThumbnail' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Document']]"
		[Register ("cleanUpDocumentThumbnail", "(Lnet/lanmeno/snap/entity/Document;)V", "GetCleanUpDocumentThumbnail_Lnet_lanmeno_snap_entity_Document_Handler")]
		public virtual unsafe void CleanUpDocumentThumbnail (global::Net.Lanmeno.Snap.Entity.Document document)
		{
			const string __id = "cleanUpDocumentThumbnail.(Lnet/lanmeno/snap/entity/Document;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As in CleanUpDocumentData, a null document is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((document == null) ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (document);
		}

		/// <summary>
		/// Has its own cache field, because this overload's Java signature differs from the other
		/// CleanUpPagesData overload and needs a separate delegate.
		/// </summary>
		static Delegate cb_cleanUpPagesData_arrayLio_lorvovo_sdk_persistence_Page_;
#pragma warning disable 0169
		static Delegate GetCleanUpPagesData_arrayLio_lorvovo_sdk_persistence_Page_Handler ()
		{
			if (cb_cleanUpPagesData_arrayLio_lorvovo_sdk_persistence_Page_ == null)
				cb_cleanUpPagesData_arrayLio_lorvovo_sdk_persistence_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CleanUpPagesData_arrayLio_lorvovo_sdk_persistence_Page_);
			return cb_cleanUpPagesData_arrayLio_lorvovo_sdk_persistence_Page_;
		}

		/// <summary>
		/// Builds a managed Page array from the Java array and passes it to the override.
		/// Afterwards it writes the elements back into the Java array. For example, if the override
		/// stores a different Page at index 0, the Java caller then sees that Page at index 0.
		/// </summary>
		static void n_CleanUpPagesData_arrayLio_lorvovo_sdk_persistence_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pages)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Persistence.Page[] pages = (global::IO.Lorvovo.Sdk.Persistence.Page[]) JNIEnv.GetArray (native_pages, JniHandleOwnership.DoNotTransfer, typeof (global::IO.Lorvovo.Sdk.Persistence.Page));
			__this.CleanUpPagesData (pages);
			// When no managed array was produced, nothing is copied back.
			if (pages != null)
				JNIEnv.CopyArray (pages, native_pages);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/class[@name='Cleaner']/method[@name='cleanUpPagesData' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.persistence.Page[]']]"
		[Register ("cleanUpPagesData", "([Lio/lorvovo/sdk/persistence/Page;)V", "GetCleanUpPagesData_arrayLio_lorvovo_sdk_persistence_Page_Handler")]
		public virtual unsafe void CleanUpPagesData (global::IO.Lorvovo.Sdk.Persistence.Page[] pages)
		{
			const string __id = "cleanUpPagesData.([Lio/lorvovo/sdk/persistence/Page;)V";
			// Creates a Java array filled with the elements of pages; the argument refers to this
			// array, not to the managed one.
			IntPtr native_pages = JNIEnv.NewArray (pages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pages);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// With a null pages there is no managed array to update, so both steps are
				// skipped.
				if (pages != null) {
					JNIEnv.CopyArray (native_pages, pages);
					// Frees the local reference, so repeated calls do not fill the JNI local
					// reference table.
					JNIEnv.DeleteLocalRef (native_pages);
				}
				GC.KeepAlive (pages);
			}
		}

		static Delegate cb_cleanUpPagesData_arrayLnet_lanmeno_snap_entity_Page_;
#pragma warning disable 0169
		static Delegate GetCleanUpPagesData_arrayLnet_lanmeno_snap_entity_Page_Handler ()
		{
			if (cb_cleanUpPagesData_arrayLnet_lanmeno_snap_entity_Page_ == null)
				cb_cleanUpPagesData_arrayLnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CleanUpPagesData_arrayLnet_lanmeno_snap_entity_Page_);
			return cb_cleanUpPagesData_arrayLnet_lanmeno_snap_entity_Page_;
		}

		/// <summary>
		/// Mirrors the other array callback, with Page elements of the entity package.
		/// </summary>
		static void n_CleanUpPagesData_arrayLnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pages)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Page[] pages = (global::Net.Lanmeno.Snap.Entity.Page[]) JNIEnv.GetArray (native_pages, JniHandleOwnership.DoNotTransfer, typeof (global::Net.Lanmeno.Snap.Entity.Page));
			__this.CleanUpPagesData (pages);
			if (pages != null)
				JNIEnv.CopyArray (pages, native_pages);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/class[@name='Cleaner']/method[@name='cleanUpPagesData' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Page[]']]"
		[Register ("cleanUpPagesData", "([Lnet/lanmeno/snap/entity/Page;)V", "GetCleanUpPagesData_arrayLnet_lanmeno_snap_entity_Page_Handler")]
		public virtual unsafe void CleanUpPagesData (global::Net.Lanmeno.Snap.Entity.Page[] pages)
		{
			const string __id = "cleanUpPagesData.([Lnet/lanmeno/snap/entity/Page;)V";
			// Same copy-in, call, copy-back sequence as the other overload, here with entity Page
			// elements.
			IntPtr native_pages = JNIEnv.NewArray (pages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pages);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (pages != null) {
					JNIEnv.CopyArray (native_pages, pages);
					JNIEnv.DeleteLocalRef (native_pages);
				}
				GC.KeepAlive (pages);
			}
		}

		/// <summary>
		/// Created when the type is initialized and shared by every instance. All of the class_ref,
		/// JniPeerMembers and InvokeVirtualVoidMethod calls above go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/persistence/cleanup/Cleaner", typeof (Cleaner));
	}
}
