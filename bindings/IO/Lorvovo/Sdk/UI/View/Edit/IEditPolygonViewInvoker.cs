/*
 * Lets C# call methods on any Java object that implements the polygon-editing view interface, and
 * lets Java call into a C# implementation of it. Construction checks that the handle is an
 * instance of the interface, then keeps a global reference to the object's actual class. Outgoing
 * calls look up their method IDs against that class once per instance and cache them. The static
 * n_ methods carry calls the other way: the runtime obtains them through the Get...Handler
 * delegates, and each one finds the managed peer for the Java receiver and forwards the call to
 * it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Lorvovo.Sdk.UI.View.Edit {

	/// <java-name>
	/// io/lorvovo/sdk/ui/view/edit/IEditPolygonView
	/// </java-name>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView", DoNotGenerateAcw=true)]
	internal class IEditPolygonViewInvoker : global::Java.Lang.Object, global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView {
		/// <summary>
		/// Global reference to the wrapped object's concrete class. This invoker owns it and
		/// releases it in Dispose, and method IDs are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's class handle; it is used only to check incoming handles.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static new global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong type is rejected with an
		/// InvalidCastException naming both types instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"io.lorvovo.sdk.ui.view.edit.IEditPolygonView"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once and then zeroes it, so a second Dispose does not
		/// delete it again; the base class then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView", typeof (IEditPolygonViewInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IEditPolygonViewInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference. It is promoted to a global reference so it
			// stays valid after this call, and the local reference is then freed.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getPolygon;
#pragma warning disable 0169
		/// <summary>
		/// Created once and cached in the static field. CreateDelegate wraps n_GetPolygon so
		/// managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetPolygonHandler ()
		{
			if (cb_getPolygon == null)
				cb_getPolygon = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPolygon);
			return cb_getPolygon;
		}

		static IntPtr n_GetPolygon (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed implementation for the Java receiver without taking ownership of
			// it, reads its Polygon list and converts that list into a new Java list local
			// reference for the Java caller.
			return global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).Polygon);
		}
#pragma warning restore 0169

		IntPtr id_getPolygon;
		public global::System.Collections.Generic.IList<global::Android.Graphics.PointF> Polygon {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView']/method[@name='getPolygon' and count(parameter)=0]"
			get {
				// Looked up on first use and cached per instance, because the lookup depends on
				// this object's own class reference.
				if (id_getPolygon == IntPtr.Zero)
					id_getPolygon = JNIEnv.GetMethodID (class_ref, "getPolygon", "()Ljava/util/List;");
				// The returned local reference is wrapped as a list of PointF, and the wrapper
				// takes ownership of that reference.
				return global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getPolygon), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_setListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_Handler ()
		{
			if (cb_setListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_ == null)
				cb_setListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_);
			return cb_setListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_;
		}

		static void n_SetListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Both handles are borrowed from the JNI call, hence DoNotTransfer. The listener is
			// forwarded as given, including when it is null.
			global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListener listener = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListener> (native_listener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_setListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_;
		public unsafe void SetListener (global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListener listener)
		{
			if (id_setListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_ == IntPtr.Zero)
				id_setListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lio/lorvovo/sdk/ui/view/edit/IEditPolygonView$Listener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener is sent as a zero handle, which Java receives as null.
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_setListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_, __args);
		}

		static Delegate cb_updateState_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetUpdateState_Ljava_lang_Object_Handler ()
		{
			if (cb_updateState_Ljava_lang_Object_ == null)
				cb_updateState_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateState_Ljava_lang_Object_);
			return cb_updateState_Ljava_lang_Object_;
		}

		static void n_UpdateState_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// updateState accepts any Java object, so p0 is wrapped as a plain Java.Lang.Object
			// before it is passed to the managed implementation.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateState (p0);
		}
#pragma warning restore 0169

		IntPtr id_updateState_Ljava_lang_Object_;
		public unsafe void UpdateState (global::Java.Lang.Object p0)
		{
			// Resolved against the concrete class the first time it is used; later calls reuse the
			// cached ID.
			if (id_updateState_Ljava_lang_Object_ == IntPtr.Zero)
				id_updateState_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "updateState", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			// A null state is sent as a zero handle, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_updateState_Ljava_lang_Object_, __args);
		}

	}
}
