/*
 * Binds the Java composer that does nothing. It has a no-argument constructor and one method,
 * ComposeDocument. In both call directions the pages cross as a Java array copy, and the elements
 * are written back after the call. As a result, element replacements made on either side show up
 * in the caller's array. The static handler pair lets a managed subclass override ComposeDocument
 * and still be reached from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process.Compose
{
	/// <summary>
	/// <para>{@link net.lanmeno.snap.process.compose.Composer} which does nothing. </para>
	/// </summary>
	/// <java-name>
	/// net/lanmeno/snap/process/compose/ComposerFactory$DummyComposer
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/compose/ComposerFactory$DummyComposer", DoNotGenerateAcw=true)]
	public class ComposerFactoryDummyComposer : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Process.Compose.IComposer {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/compose/ComposerFactory$DummyComposer", typeof (ComposerFactoryDummyComposer));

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

		protected ComposerFactoryDummyComposer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the Java object with its no-argument constructor and binds it to this peer.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ComposerFactoryDummyComposer ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java object is already bound, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Passes null because the Java constructor takes no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_;
#pragma warning disable 0169
		static Delegate GetComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Handler ()
		{
			if (cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ == null)
				cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_);
			return cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_;
		}

		/// <summary>
		/// Entry point for calls from Java. It copies the Java page array into a new managed array,
		/// runs the managed method, and then copies the elements back so the Java caller sees any
		/// replacements.
		/// </summary>
		static void n_ComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document, IntPtr native_pages)
		{
			global::Net.Lanmeno.Snap.Process.Compose.ComposerFactoryDummyComposer __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Compose.ComposerFactoryDummyComposer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Document document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Page[] pages = (global::Net.Lanmeno.Snap.Entity.Page[]) JNIEnv.GetArray (native_pages, JniHandleOwnership.DoNotTransfer, typeof (global::Net.Lanmeno.Snap.Entity.Page));
			__this.ComposeDocument (document, pages);
			// Skips the copy back when the array arrived as null.
			if (pages != null)
				JNIEnv.CopyArray (pages, native_pages);
		}
#pragma warning restore 0169

		/// <summary>
		/// Because of params, a call such as ComposeDocument(doc, p1, p2) arrives here as a
		/// two-element pages array.
		/// </summary>
		[Register ("composeDocument", "(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V", "GetComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Handler")]
		public virtual unsafe void ComposeDocument (global::Net.Lanmeno.Snap.Entity.Document document, params global::Net.Lanmeno.Snap.Entity.Page[] pages)
		{
			const string __id = "composeDocument.(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V";
			// The Java side receives a new array filled from pages. Changes it makes reach the
			// managed array only through the CopyArray in the finally block.
			IntPtr native_pages = JNIEnv.NewArray (pages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (document);
				__args [1] = new JniArgumentValue (native_pages);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs in finally, so the copy back and the release of the local array reference
				// also happen when the Java method throws.
				if (pages != null) {
					JNIEnv.CopyArray (native_pages, pages);
					JNIEnv.DeleteLocalRef (native_pages);
					global::System.GC.KeepAlive (document);
					global::System.GC.KeepAlive (pages);
				}
			}
		}

	}
}
