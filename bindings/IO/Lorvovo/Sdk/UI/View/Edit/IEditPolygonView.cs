/*
 * Declares the listener contract and the editable polygon view contract, plus an invoker that lets
 * managed code call a listener implemented in Java. Calls run in two directions. When managed code
 * holds a Java listener, the invoker looks up each method ID on the object's concrete class and
 * calls it. When Java calls a listener method on a managed object, the runtime resolves the
 * handler named in the Register attribute; that handler's cached delegate forwards to an n_
 * method, which finds the managed listener and calls the interface method on it. The invoker owns
 * a global class reference from construction until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView$Listener", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new global::System.Type [] {})]
	public partial interface IEditPolygonViewListener : global::Android.Runtime.IJavaObject {


		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']/method[@name='cancelLicenseInvalid' and count(parameter)=0]"
		[Register ("cancelLicenseInvalid", "()V", "GetCancelLicenseInvalidHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void CancelLicenseInvalid ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']/method[@name='detect' and count(parameter)=0]"
		[Register ("detect", "()V", "GetDetectHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Detect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']/method[@name='rotate' and count(parameter)=0]"
		[Register ("rotate", "()V", "GetRotateHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Rotate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']/method[@name='save' and count(parameter)=0]"
		[Register ("save", "()V", "GetSaveHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void Save ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']/method[@name='selectedPolygonStateChanged' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("selectedPolygonStateChanged", "(Z)V", "GetSelectedPolygonStateChanged_ZHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListenerInvoker, IxroDex.UI")]
		void SelectedPolygonStateChanged (bool isFullPolygonSelected);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView.Listener']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView$Listener", DoNotGenerateAcw=true)]
	internal class IEditPolygonViewListenerInvoker : global::Java.Lang.Object, IEditPolygonViewListener {

		/// <summary>
		/// Static reference to the listener interface's Java class, used only by Validate to check
		/// that a handle implements it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. It is created in the
		/// constructor, deleted in Dispose, and method IDs are looked up on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Peer table keyed by the interface's Java name rather than by any implementing class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView$Listener", typeof (IEditPolygonViewListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's concrete class rather than the interface, because the invoker can
		/// wrap any Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves a handle to a managed listener; the transfer mode decides who frees the
		/// reference.
		/// </summary>
		public static IEditPolygonViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IEditPolygonViewListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle that is not an IEditPolygonView.Listener
		/// fails with an InvalidCastException naming its real class instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.ui.view.edit.IEditPolygonView.Listener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes it, so a second Dispose skips the delete;
		/// the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEditPolygonViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global reference so it
			// stays valid across later calls, and the local reference is freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for cancel calls coming from Java; it is built on the first request and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_cancel;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Cancel, so the runtime finds it by that name when
		/// binding the native method; renaming it breaks the link.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Native entry point. It wraps native__this without taking over the reference, because the
		/// reference belongs to the Java caller, and then calls Cancel on the managed listener.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IEditPolygonViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Cancel ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_cancel;
		public void Cancel ()
		{
			// The ID is looked up lazily on class_ref, the object's own class, and reused for
			// every later call.
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
			// A virtual JNI call, so the implementing Java class's method runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_cancel);
		}

		/// <summary>
		/// Handler cache for cancelLicenseInvalid. Every listener method from here on follows the
		/// same three parts as cancel: a cached delegate, a native entry point and a per-instance
		/// method ID.
		/// </summary>
		static Delegate cb_cancelLicenseInvalid;
#pragma warning disable 0169
		static Delegate GetCancelLicenseInvalidHandler ()
		{
			if (cb_cancelLicenseInvalid == null)
				cb_cancelLicenseInvalid = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelLicenseInvalid);
			return cb_cancelLicenseInvalid;
		}

		static void n_CancelLicenseInvalid (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IEditPolygonViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CancelLicenseInvalid ();
		}
#pragma warning restore 0169

		IntPtr id_cancelLicenseInvalid;
		public void CancelLicenseInvalid ()
		{
			if (id_cancelLicenseInvalid == IntPtr.Zero)
				id_cancelLicenseInvalid = JNIEnv.GetMethodID (class_ref, "cancelLicenseInvalid", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_cancelLicenseInvalid);
		}

		static Delegate cb_detect;
#pragma warning disable 0169
		static Delegate GetDetectHandler ()
		{
			if (cb_detect == null)
				cb_detect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detect);
			return cb_detect;
		}

		static void n_Detect (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IEditPolygonViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Detect ();
		}
#pragma warning restore 0169

		IntPtr id_detect;
		public void Detect ()
		{
			if (id_detect == IntPtr.Zero)
				id_detect = JNIEnv.GetMethodID (class_ref, "detect", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_detect);
		}

		static Delegate cb_reset;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IEditPolygonViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Reset ();
		}
#pragma warning restore 0169

		IntPtr id_reset;
		public void Reset ()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_reset);
		}

		static Delegate cb_rotate;
#pragma warning disable 0169
		static Delegate GetRotateHandler ()
		{
			if (cb_rotate == null)
				cb_rotate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Rotate);
			return cb_rotate;
		}

		static void n_Rotate (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IEditPolygonViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Rotate ();
		}
#pragma warning restore 0169

		IntPtr id_rotate;
		public void Rotate ()
		{
			if (id_rotate == IntPtr.Zero)
				id_rotate = JNIEnv.GetMethodID (class_ref, "rotate", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_rotate);
		}

		static Delegate cb_save;
#pragma warning disable 0169
		static Delegate GetSaveHandler ()
		{
			if (cb_save == null)
				cb_save = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Save);
			return cb_save;
		}

		static void n_Save (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IEditPolygonViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Save ();
		}
#pragma warning restore 0169

		IntPtr id_save;
		public void Save ()
		{
			if (id_save == IntPtr.Zero)
				id_save = JNIEnv.GetMethodID (class_ref, "save", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_save);
		}

		static Delegate cb_selectedPolygonStateChanged_Z;
#pragma warning disable 0169
		static Delegate GetSelectedPolygonStateChanged_ZHandler ()
		{
			if (cb_selectedPolygonStateChanged_Z == null)
				cb_selectedPolygonStateChanged_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SelectedPolygonStateChanged_Z);
			return cb_selectedPolygonStateChanged_Z;
		}

		/// <summary>
		/// Java passes the flag as a JNI boolean; it arrives here as a managed bool and is handed
		/// on unchanged.
		/// </summary>
		static void n_SelectedPolygonStateChanged_Z (IntPtr jnienv, IntPtr native__this, bool isFullPolygonSelected)
		{
			global::Java.Lang.Object.GetObject<IEditPolygonViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SelectedPolygonStateChanged (isFullPolygonSelected);
		}
#pragma warning restore 0169

		IntPtr id_selectedPolygonStateChanged_Z;
		public unsafe void SelectedPolygonStateChanged (bool isFullPolygonSelected)
		{
			if (id_selectedPolygonStateChanged_Z == IntPtr.Zero)
				id_selectedPolygonStateChanged_Z = JNIEnv.GetMethodID (class_ref, "selectedPolygonStateChanged", "(Z)V");
			// One JValue holds the flag. Unlike the parameterless methods, this call must pass an
			// argument array.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isFullPolygonSelected);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_selectedPolygonStateChanged_Z, __args);
		}

	}
}

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/interface[@name='IEditPolygonView']"
	[Register ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView", "", "IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewInvoker")]
	public interface IEditPolygonView : global::IO.Lorvovo.Sdk.UI.Utils.IStatelessView {
		/// <summary>
		/// Only getPolygon is bound, so the polygon can be read as a list of PointF values but not
		/// set through this interface.
		/// </summary>
		global::System.Collections.Generic.IList<global::Android.Graphics.PointF> Polygon {
			[Register ("getPolygon", "()Ljava/util/List;", "GetGetPolygonHandler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewInvoker, IxroDex.UI")]
			get;
		}
		/// <summary>
		/// The connector string names the handler the runtime uses when Java calls setListener on a
		/// managed view.
		/// </summary>
		[Register ("setListener", "(Lio/lorvovo/sdk/ui/view/edit/IEditPolygonView$Listener;)V", "GetSetListener_Lio_ixrodex_ui_view_edit_IEditPolygonView_Listener_Handler:IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewInvoker, IxroDex.UI")]
		void SetListener (global::IO.Lorvovo.Sdk.UI.View.Edit.IEditPolygonViewListener listener);
	}
}
