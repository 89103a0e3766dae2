/*
 * Binds the Java composer that saves pages as JPEG, built from a document store strategy and a
 * page store strategy. ComposeDocument passes the pages to Java as an array copy and copies the
 * elements back afterwards. The static handler pair lets a managed subclass override
 * ComposeDocument and still be reached when Java calls it. The constructor must bind a Java object
 * before ComposeDocument is called.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process.Compose
{
	/// <summary>
	/// <para>{@link net.lanmeno.snap.process.compose.Composer} that saves pages as JPEG </para>
	/// </summary>
	/// <java-name>
	/// net/lanmeno/snap/process/compose/JpegComposer
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/compose/JpegComposer", DoNotGenerateAcw=true)]
	public class JpegComposer : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Process.Compose.IComposer {

		/// <summary>
		/// Peer-member table for the JPEG composer class. Method calls and instance creation both
		/// go through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/compose/JpegComposer", typeof (JpegComposer));

		internal static IntPtr class_ref {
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

		/// <summary>
		/// The runtime uses this to wrap a Java composer that already exists; transfer tells this
		/// peer whether to take over the reference.
		/// </summary>
		protected JpegComposer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Handler delegate, created once and then reused.
		/// </summary>
		static Delegate cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ComposeDocument refers to this method by name, so a managed
		/// override gets a native entry point for Java calls.
		/// </summary>
		static Delegate GetComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Handler ()
		{
			if (cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ == null)
				cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_);
			return cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_;
		}

		/// <summary>
		/// Entry point for calls from Java. It wraps the document, copies the Java page array into
		/// a managed array, and calls the possibly overridden managed method.
		/// </summary>
		static void n_ComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document, IntPtr native_pages)
		{
			global::Net.Lanmeno.Snap.Process.Compose.JpegComposer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Compose.JpegComposer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Document document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Page[] pages = (global::Net.Lanmeno.Snap.Entity.Page[]) JNIEnv.GetArray (native_pages, JniHandleOwnership.DoNotTransfer, typeof (global::Net.Lanmeno.Snap.Entity.Page));
			__this.ComposeDocument (document, pages);
			// Writes managed element changes back into the Java array. A null array has nothing to
			// copy.
			if (pages != null)
				JNIEnv.CopyArray (pages, native_pages);
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps the method to its Java name and signature, and to the handler above for overrides.
		/// </summary>
		[Register ("composeDocument", "(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V", "GetComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Handler")]
		public virtual unsafe void ComposeDocument (global::Net.Lanmeno.Snap.Entity.Document document, params global::Net.Lanmeno.Snap.Entity.Page[] pages)
		{
			const string __id = "composeDocument.(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V";
			// Builds a Java array holding the pages. Replacements made by Java come back only
			// through the CopyArray in the finally block.
			IntPtr native_pages = JNIEnv.NewArray (pages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (document);
				__args [1] = new JniArgumentValue (native_pages);
				// For a managed subclass instance, the call is non-virtual on this Java class, so
				// an override calling base does not dispatch back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The finally block still copies elements back and releases the local array
				// reference when the Java method throws, provided pages is not null.
				if (pages != null) {
					JNIEnv.CopyArray (native_pages, pages);
					JNIEnv.DeleteLocalRef (native_pages);
					global::System.GC.KeepAlive (document);
					global::System.GC.KeepAlive (pages);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.process.compose']/class[@name='JpegComposer']/constructor[@name='JpegComposer' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.persistence.DocumentStoreStrategy'] and parameter[2][@type='net.lanmeno.snap.persistence.PageStoreStrategy']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", "")]
		public unsafe JpegComposer (global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy documentStoreStrategy, global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy pageStoreStrategy)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound, so the method returns
			// before a second one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (documentStoreStrategy);
			__args [1] = new JniArgumentValue (pageStoreStrategy);
			// Creates the Java object for the runtime type and binds it with SetHandle before
			// FinishCreateInstance completes the construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", this, __args);
			// Both strategy wrappers stay alive until the Java constructor has received their
			// references.
			global::System.GC.KeepAlive (documentStoreStrategy);
			global::System.GC.KeepAlive (pageStoreStrategy);
		}

	}
}
