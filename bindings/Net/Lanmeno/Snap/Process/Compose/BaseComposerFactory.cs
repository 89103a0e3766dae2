/*
 * Wraps a Java factory that picks a composer for a document and is built from a simple composer
 * and a JPEG composer. ComposerForDocument calls the Java method and wraps the returned object as
 * IComposer. When a managed subclass overrides that method, Java reaches the override through the
 * static handler pair instead. The constructor must bind a Java object before ComposerForDocument
 * can be called.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process.Compose
{
	/// <summary>
	/// <para>Basic and skeletal implementation of {@link net.lanmeno.snap.process.compose.ComposerFactory} </para>
	/// </summary>
	/// <java-name>
	/// net/lanmeno/snap/process/compose/BaseComposerFactory
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/compose/BaseComposerFactory", DoNotGenerateAcw=true)]
	public class BaseComposerFactory : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Process.Compose.IComposerFactory {

		/// <summary>
		/// Peer-member table for this Java class. All calls and creation below use it, so the class
		/// name must match the Java side exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/compose/BaseComposerFactory", typeof (BaseComposerFactory));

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
		/// The runtime uses this to wrap an existing Java factory without creating a new one.
		/// </summary>
		protected BaseComposerFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Handler delegate, built on the first request and then reused.
		/// </summary>
		static Delegate cb_composerForDocument_Lnet_lanmeno_snap_entity_Document_;
#pragma warning disable 0169
		static Delegate GetComposerForDocument_Lnet_lanmeno_snap_entity_Document_Handler ()
		{
			if (cb_composerForDocument_Lnet_lanmeno_snap_entity_Document_ == null)
				cb_composerForDocument_Lnet_lanmeno_snap_entity_Document_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ComposerForDocument_Lnet_lanmeno_snap_entity_Document_);
			return cb_composerForDocument_Lnet_lanmeno_snap_entity_Document_;
		}

		/// <summary>
		/// Entry point for calls from Java. It resolves this peer and the document peer without
		/// taking over either reference, calls the managed ComposerForDocument, and returns a new
		/// local reference to the resulting composer.
		/// </summary>
		static IntPtr n_ComposerForDocument_Lnet_lanmeno_snap_entity_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document)
		{
			global::Net.Lanmeno.Snap.Process.Compose.BaseComposerFactory __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Compose.BaseComposerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Lanmeno.Snap.Entity.Document document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ComposerForDocument (document));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Links the method to its Java name and signature, and to the handler above that serves
		/// managed overrides.
		/// </summary>
		[Register ("composerForDocument", "(Lnet/lanmeno/snap/entity/Document;)Lnet/lanmeno/snap/process/compose/Composer;", "GetComposerForDocument_Lnet_lanmeno_snap_entity_Document_Handler")]
		public virtual unsafe global::Net.Lanmeno.Snap.Process.Compose.IComposer ComposerForDocument (global::Net.Lanmeno.Snap.Entity.Document document)
		{
			const string __id = "composerForDocument.(Lnet/lanmeno/snap/entity/Document;)Lnet/lanmeno/snap/process/compose/Composer;";
			// A single argument slot holds the document's Java reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (document);
			// For a managed subclass instance, this call is non-virtual on this Java class, so a
			// base call from an override does not recurse into the override.
			global::Java.Interop.JniObjectReference native_ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes ownership of the returned local reference and gives back the
			// composer typed as IComposer.
			global::Net.Lanmeno.Snap.Process.Compose.IComposer __ret = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Compose.IComposer> (native_ret.Handle, JniHandleOwnership.TransferLocalRef);
			// The document peer stays alive until the Java call is done, since only its handle was
			// passed.
			global::System.GC.KeepAlive (document);
			return __ret;
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.process.compose']/class[@name='BaseComposerFactory']/constructor[@name='BaseComposerFactory' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.process.compose.SimpleComposer'] and parameter[2][@type='net.lanmeno.snap.process.compose.JpegComposer']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/process/compose/SimpleComposer;Lnet/lanmeno/snap/process/compose/JpegComposer;)V", "")]
		public unsafe BaseComposerFactory (global::Net.Lanmeno.Snap.Process.Compose.SimpleComposer simpleComposer, global::Net.Lanmeno.Snap.Process.Compose.JpegComposer jpegComposer)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object is bound to this peer, so the method
			// returns before a second one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (simpleComposer);
			__args [1] = new JniArgumentValue (jpegComposer);
			// Creation is split in two so SetHandle binds the new Java object to this peer before
			// FinishCreateInstance completes it. GetType() makes managed subclasses get their own
			// Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/process/compose/SimpleComposer;Lnet/lanmeno/snap/process/compose/JpegComposer;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/process/compose/SimpleComposer;Lnet/lanmeno/snap/process/compose/JpegComposer;)V", this, __args);
			// Both composer wrappers are kept alive until the Java constructor has taken their
			// references.
			global::System.GC.KeepAlive (simpleComposer);
			global::System.GC.KeepAlive (jpegComposer);
		}

	}
}
