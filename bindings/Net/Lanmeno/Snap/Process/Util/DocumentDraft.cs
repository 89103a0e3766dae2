/*
 * Binds the Java class DocumentDraft, which pairs one Document with an array of Page objects and
 * implements Android's Parcelable. Instances come from Java, from the public document-and-pages
 * constructor, or from the protected Parcel constructor. The Parcel constructor and WriteToParcel
 * are the two sides of parceling, with the static Creator as the Java-side factory. Each accessor
 * and method calls into Java on every use; nothing is cached in managed code. The static callback
 * delegates let Java reach overrides in managed subclasses.
 */
using System;
using Android.Runtime;
using Net.Lanmeno.Snap.Entity;

namespace Net.Lanmeno.Snap.Process.Util {
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/util/DocumentDraft", DoNotGenerateAcw=true)]
	public class DocumentDraft : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Shared JNI lookups for this Java type, used by every member below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/process/util/DocumentDraft", typeof (DocumentDraft));

		/// <summary>
		/// Each of these four delegates is created on first request by its handler getter and then
		/// reused.
		/// </summary>
		static Delegate cb_getDocument;
		static Delegate cb_describeContents;
		static Delegate cb_getPages;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Used by the runtime to wrap an existing Java DocumentDraft without constructing a new
		/// one.
		/// </summary>
		protected DocumentDraft (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe DocumentDraft (global::Android.OS.Parcel @in)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java peer already exists, as when Java created a managed
			// subclass.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/os/Parcel;)V";
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue ((@in == null) ? IntPtr.Zero : ((Java.Lang.Object) @in).Handle);
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (@in);
		}

		/// <summary>
		/// Because of params, the pages can be listed one by one. For example, new
		/// DocumentDraft(doc, p1, p2, p3) passes a three-element array that becomes a three-element
		/// Java Page array.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V", "")]
		public unsafe DocumentDraft(Net.Lanmeno.Snap.Entity.Document document, params Net.Lanmeno.Snap.Entity.Page[] pages)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java array holding the page handles. It is a local reference that the
			// finally block releases.
			IntPtr native_pages = Android.Runtime.JNIEnv.NewArray(pages);
			try {
				const string __id = "(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V";
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
				__args [0] = new Java.Interop.JniArgumentValue ((document == null) ? IntPtr.Zero : ((Java.Lang.Object) document).Handle);
				__args [1] = new Java.Interop.JniArgumentValue (native_pages);
				// The Java object is allocated first and attached to this wrapper, and only then
				// does the Java constructor body run.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance (__id, GetType (), __args).Handle,
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only a non-null managed array has a Java counterpart to copy back from and free.
				if (pages != null) {
					// Copies the Java array's elements back into the managed pages array, so any
					// change made on the Java side during construction shows up to the caller.
					// Then it frees the local array reference.
					Android.Runtime.JNIEnv.CopyArray(native_pages, pages);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_pages);
				}
				// Keeps the document and the pages array reachable until the JNI calls above have
				// finished.
				GC.KeepAlive (document);
				GC.KeepAlive (pages);
			}
		}

		static Delegate GetGetDocumentHandler ()
		{
			if (cb_getDocument == null)
				cb_getDocument = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetDocument));
			return cb_getDocument;
		}

		/// <summary>
		/// Java calls this when getDocument is overridden in managed code. It returns a new local
		/// handle to the managed Document.
		/// </summary>
		static IntPtr n_GetDocument (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Document);
		}

		/// <summary>
		/// Each read calls Java getDocument and wraps the result. Repeated reads go back to Java
		/// every time.
		/// </summary>
		public virtual unsafe Net.Lanmeno.Snap.Entity.Document Document {
			[global::Android.Runtime.Register ("getDocument", "()Lnet/lanmeno/snap/entity/Document;", "GetGetDocumentHandler")]
			get {
				const string __id = "getDocument.()Lnet/lanmeno/snap/entity/Document;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Entity.Document> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_DescribeContents));
			return cb_describeContents;
		}

		/// <summary>
		/// Bridges Java describeContents to a managed override and returns its int unchanged.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Returns whatever the Java describeContents reports, with no managed processing.
			const string __id = "describeContents.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		static Delegate GetGetPagesHandler ()
		{
			if (cb_getPages == null)
				cb_getPages = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetPages));
			return cb_getPages;
		}

		/// <summary>
		/// Returns a managed override's pages to Java as a new Java array.
		/// </summary>
		static IntPtr n_GetPages (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPages ());
		}

		[global::Android.Runtime.Register ("getPages", "()[Lnet/lanmeno/snap/entity/Page;", "GetGetPagesHandler")]
		public virtual unsafe Net.Lanmeno.Snap.Entity.Page[] GetPages ()
		{
			const string __id = "getPages.()[Lnet/lanmeno/snap/entity/Page;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (Net.Lanmeno.Snap.Entity.Page[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Net.Lanmeno.Snap.Entity.Page));
		}

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, int> (n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java passes the flags as a raw int. They are cast to ParcelableWriteFlags before the
		/// managed WriteToParcel is called.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentDraft> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}

		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue ((dest == null) ? IntPtr.Zero : ((Java.Lang.Object) dest).Handle);
			__args [1] = new Java.Interop.JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the Parcel wrapper alive until the Java write has finished.
			GC.KeepAlive (dest);
		}
	}
}
