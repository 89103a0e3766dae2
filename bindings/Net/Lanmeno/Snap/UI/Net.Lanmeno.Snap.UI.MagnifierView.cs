/*
 * Exposes a Java magnifier view class to managed code as an Android View subclass, with every call
 * crossing JNI through the single static _members table declared at the end. Each bound method
 * comes as a triplet: a cached callback delegate, a static n_ entry point that Java calls back
 * into, and a public virtual wrapper that invokes the Java method. A managed subclass that
 * overrides a wrapper is reached from Java through the n_ entry point, while calls made from C# go
 * straight to the Java implementation. The constructor must create the Java object before any
 * other method is used, because every call needs a valid Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.UI
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MagnifierView']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/ui/MagnifierView", DoNotGenerateAcw=true)]
	public class MagnifierView : global::Android.Views.View {
	/// <summary>
	/// Raw JNI class handle for the Java class, taken from the shared peer table, so other bindings
	/// in the assembly can refer to the class without a lookup by name.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

		/// <summary>
		/// Hands the runtime this class's own member table so that method and field lookups resolve
		/// against this Java class rather than the base View class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base View machinery which Java class and managed
		/// type this binding stands for, so it can tell a managed subclass apart from this exact
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer decides whether
		/// this wrapper takes over the reference or leaves it with the caller.
		/// </summary>
		protected MagnifierView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MagnifierView']/constructor[@name='MagnifierView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MagnifierView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the managed object is being created for a Java
			// instance that exists, and in that case no second Java object may be built.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments live on the stack only for this call; a null context or attrs is passed to
			// Java as a null reference (IntPtr.Zero).
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// Passing this.GetType() lets a managed subclass be created as its own Java peer type
			// instead of always as the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
			// The wrapper takes ownership of the new local reference, so it must not be released
			// separately here.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after SetHandle, so the object is already linked to
			// this wrapper if the constructor calls back into overridden methods.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			// Keeps the managed argument wrappers reachable until the Java constructor returns, so
			// their handles cannot be released mid-call.
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Callback delegate cached after its first creation; the Register attribute on the wrapper
		/// names the getter below, which the runtime calls when it registers a managed override
		/// with Java.
		/// </summary>
		static Delegate cb_onAttachedToWindow;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapped delegate on the first request and returns that same instance on every
		/// later one.
		/// </summary>
		static Delegate GetOnAttachedToWindowHandler ()
		{
			if (cb_onAttachedToWindow == null)
				cb_onAttachedToWindow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAttachedToWindow);
			return cb_onAttachedToWindow;
		}

		/// <summary>
		/// Entry point that Java calls for onAttachedToWindow on a managed subclass.
		/// </summary>
		static void n_OnAttachedToWindow (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling JNI frame; the lookup
			// finds the managed object already tied to native__this.
			global::Net.Lanmeno.Snap.UI.MagnifierView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MagnifierView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAttachedToWindow ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MagnifierView']/method[@name='onAttachedToWindow' and count(parameter)=0]"
		[Register ("onAttachedToWindow", "()V", "GetOnAttachedToWindowHandler")]
		public virtual unsafe void OnAttachedToWindow ()
		{
			// The key combines the Java name and JNI signature; dispatch is virtual on the Java
			// side, so a Java override of the method runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onAttachedToWindow.()V", this, null);
		}

		static Delegate cb_onDetachedFromWindow;
#pragma warning disable 0169
		static Delegate GetOnDetachedFromWindowHandler ()
		{
			if (cb_onDetachedFromWindow == null)
				cb_onDetachedFromWindow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDetachedFromWindow);
			return cb_onDetachedFromWindow;
		}

		static void n_OnDetachedFromWindow (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.UI.MagnifierView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MagnifierView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDetachedFromWindow ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MagnifierView']/method[@name='onDetachedFromWindow' and count(parameter)=0]"
		[Register ("onDetachedFromWindow", "()V", "GetOnDetachedFromWindowHandler")]
		public virtual unsafe void OnDetachedFromWindow ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onDetachedFromWindow.()V", this, null);
		}

		static Delegate cb_setEnableBounding_Z;
#pragma warning disable 0169
		static Delegate GetSetEnableBounding_ZHandler ()
		{
			if (cb_setEnableBounding_Z == null)
				cb_setEnableBounding_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnableBounding_Z);
			return cb_setEnableBounding_Z;
		}

		static void n_SetEnableBounding_Z (IntPtr jnienv, IntPtr native__this, bool enableBounding)
		{
			global::Net.Lanmeno.Snap.UI.MagnifierView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MagnifierView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetEnableBounding (enableBounding);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MagnifierView']/method[@name='setEnableBounding' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnableBounding", "(Z)V", "GetSetEnableBounding_ZHandler")]
		public virtual unsafe void SetEnableBounding (bool enableBounding)
		{
			// The boolean is passed to Java as a JNI boolean (signature Z).
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enableBounding);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnableBounding.(Z)V", this, __args);
		}

		static Delegate cb_setImageRotation_F;
#pragma warning disable 0169
		static Delegate GetSetImageRotation_FHandler ()
		{
			if (cb_setImageRotation_F == null)
				cb_setImageRotation_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetImageRotation_F);
			return cb_setImageRotation_F;
		}

		static void n_SetImageRotation_F (IntPtr jnienv, IntPtr native__this, float rotation)
		{
			global::Net.Lanmeno.Snap.UI.MagnifierView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MagnifierView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetImageRotation (rotation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MagnifierView']/method[@name='setImageRotation' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setImageRotation", "(F)V", "GetSetImageRotation_FHandler")]
		public virtual unsafe void SetImageRotation (float rotation)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rotation);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setImageRotation.(F)V", this, __args);
		}

		static Delegate cb_setupMagnifier_Lnet_lanmeno_snap_ui_EditPolygonImageView_;
#pragma warning disable 0169
		static Delegate GetSetupMagnifier_Lnet_lanmeno_snap_ui_EditPolygonImageView_Handler ()
		{
			if (cb_setupMagnifier_Lnet_lanmeno_snap_ui_EditPolygonImageView_ == null)
				cb_setupMagnifier_Lnet_lanmeno_snap_ui_EditPolygonImageView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetupMagnifier_Lnet_lanmeno_snap_ui_EditPolygonImageView_);
			return cb_setupMagnifier_Lnet_lanmeno_snap_ui_EditPolygonImageView_;
		}

		static void n_SetupMagnifier_Lnet_lanmeno_snap_ui_EditPolygonImageView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			global::Net.Lanmeno.Snap.UI.MagnifierView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MagnifierView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView view = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (native_view, JniHandleOwnership.DoNotTransfer)!;
			__this.SetupMagnifier (view);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MagnifierView']/method[@name='setupMagnifier' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.ui.EditPolygonImageView']]"
		[Register ("setupMagnifier", "(Lnet/lanmeno/snap/ui/EditPolygonImageView;)V", "GetSetupMagnifier_Lnet_lanmeno_snap_ui_EditPolygonImageView_Handler")]
		public virtual unsafe void SetupMagnifier (global::Net.Lanmeno.Snap.UI.EditPolygonImageView view)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view reaches Java as a null reference; otherwise the view's own handle is
			// passed without adding a new reference.
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupMagnifier.(Lnet/lanmeno/snap/ui/EditPolygonImageView;)V", this, __args);
			// Holds the view wrapper alive until the Java call has used its handle.
			GC.KeepAlive (view);
		}

		/// <summary>
		/// One shared table per class, keyed by the JNI class name and the managed type, and
		/// created once; every property and method above resolves its JNI members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/ui/MagnifierView", typeof (MagnifierView));
	}
}
