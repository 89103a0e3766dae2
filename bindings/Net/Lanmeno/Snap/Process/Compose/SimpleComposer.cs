/*
 * Wraps a Java class that composes a document from pages, so managed code can create, call and
 * subclass it. The constructor builds the Java peer from two store strategies, and ComposeDocument
 * marshals the document and page array to Java and calls the Java method. Calls from Java come
 * back in through the handler named in ComposeDocument's Register attribute: n_ComposeDocument
 * wraps the raw handles, calls the managed method and copies the array back. All JNI lookups go
 * through the shared _members field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process.Compose;

[global::Android.Runtime.Register("net/lanmeno/snap/process/compose/SimpleComposer", DoNotGenerateAcw=true)]
public partial class SimpleComposer : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Process.Compose.IComposer
{
	/// <summary>
	/// JNI member cache keyed by the Java class name; class_ref, the threshold properties and both
	/// method calls below resolve through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/compose/SimpleComposer", typeof (SimpleComposer));

	internal static new IntPtr class_ref {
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
	/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
	/// javaReference.
	/// </summary>
	protected SimpleComposer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static Delegate? cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_;
	/// <summary>
	/// Creates the native-callable delegate once and caches it. The runtime finds it through the
	/// name given as the third argument of Register on ComposeDocument.
	/// </summary>
	static Delegate GetComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Handler ()
	{
		if (cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ == null)
			cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_);
		return cb_composeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_;
	}

	static void n_ComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document, IntPtr native_pages)
	{
		// DoNotTransfer because these handles are borrowed from the incoming JNI call and stay
		// owned by Java.
		var __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Process.Compose.SimpleComposer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var document = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Document> (native_document, JniHandleOwnership.DoNotTransfer)!;
		// Copies the Java array into a managed Page[]; a null Java array yields null, which is
		// passed on as is.
		var pages = (global::Net.Lanmeno.Snap.Entity.Page[]?) JNIEnv.GetArray (native_pages, JniHandleOwnership.DoNotTransfer, typeof (global::Net.Lanmeno.Snap.Entity.Page));
		__this.ComposeDocument (document, pages!);
		// Writes elements an override may have replaced back into the caller's Java array; skipped
		// when the array was null.
		if (pages!= null)
			JNIEnv.CopyArray (pages, native_pages);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.process.compose']/class[@name='SimpleComposer']/constructor[@name='SimpleComposer' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.persistence.DocumentStoreStrategy'] and parameter[2][@type='net.lanmeno.snap.persistence.PageStoreStrategy']]"
	[Register (".ctor", "(Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferenceCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
	public unsafe SimpleComposer (global::Net.Lanmeno.Snap.Persistence.DocumentStoreStrategy documentStoreStrategy, global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy pageStoreStrategy) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means the Java object already exists, so no second instance is
		// created.
		if (Handle != IntPtr.Zero)
			return;
		const string __id = "(Lnet/lanmeno/snap/persistence/DocumentStoreStrategy;Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		// A null strategy is passed to Java as a null reference.
		__args [0] = new JniArgumentValue ((documentStoreStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) documentStoreStrategy).Handle);
		__args [1] = new JniArgumentValue ((pageStoreStrategy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pageStoreStrategy).Handle);
		// Passes this object's runtime type rather than SimpleComposer, so a managed subclass is
		// created with its own peer type.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
		// TransferLocalRef lets this wrapper take over the local reference returned by the
		// constructor call.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		// Only raw handles went to Java, so both arguments are kept alive until the constructor
		// call has finished.
		global::System.GC.KeepAlive (documentStoreStrategy);
		global::System.GC.KeepAlive (pageStoreStrategy);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process.compose']/class[@name='SimpleComposer']/method[@name='composeDocument' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.entity.Document'] and parameter[2][@type='net.lanmeno.snap.entity.Page[]']]"
	[Register ("composeDocument", "(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V", "GetComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Handler")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferenceCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
	public virtual unsafe void ComposeDocument (global::Net.Lanmeno.Snap.Entity.Document document, params global::Net.Lanmeno.Snap.Entity.Page[] pages)
	{
		const string __id = "composeDocument.(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V";
		// Builds a new Java array holding the handles of the managed pages.
		var native_pages = JNIEnv.NewArray (pages);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((document == null) ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
			__args [1] = new JniArgumentValue (native_pages);
			// Virtual dispatch, so a Java subclass override runs instead of the base method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			if (pages != null) {
				// When pages is not null, this copies back any elements Java replaced, releases
				// the local array reference and keeps the arguments alive until the call has
				// returned.
				JNIEnv.CopyArray (native_pages, pages);
				JNIEnv.DeleteLocalRef (native_pages);
				global::System.GC.KeepAlive (document);
				global::System.GC.KeepAlive (pages);
			}
		}
	}

}
