/*
 * Exposes a Java image view that holds a polygon of PointF corners to C#, forwarding each property
 * and method through the JNI peer members in _members to the Java method with the same name and
 * signature. Calls run in two directions: managed callers reach Java through the Invoke* calls,
 * and Java reaches managed overrides through the cached n_* callbacks that the Register attributes
 * name as connectors. Each of the two Java listener interfaces is mirrored as a C# interface with
 * an Invoker, which wraps a Java-side implementation, and an Implementor, which Java calls to
 * raise the EditPolygonAnimationEnd or EditPolygonDrag event. Lists cross the boundary as local
 * JNI references, and whoever calls ToLocalJniHandle deletes them once the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.UI {
	/// <summary>
	/// DoNotGenerateAcw marks this as a wrapper over a Java class that already exists, so the JNI
	/// name here must match it exactly or every lookup through _members fails.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/ui/EditPolygonImageView", DoNotGenerateAcw=true)]
	public class EditPolygonImageView : global::AndroidX.AppCompat.Widget.AppCompatImageView {
		/// <summary>
		/// Hides the base class_ref, so code asking this type for its class reference gets the Java
		/// class bound in _members rather than the base view's class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every Invoke* call in this class resolves its method ID through these peer members, so
		/// they must name this exact Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets InvokeVirtual* choose its call. It makes a
		/// virtual Java call when this object's type is exactly EditPolygonImageView. For a managed
		/// subclass it makes a non-virtual call on this Java class, so an override that calls base
		/// does not loop back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the JNI reference and releases it later.
		/// </summary>
		protected EditPolygonImageView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='EditPolygonImageView']/constructor[@name='EditPolygonImageView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe EditPolygonImageView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this object is already bound to a Java instance, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI constructor signature: a Context and an AttributeSet, returning void.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class instead of this one. SetHandle takes over the local reference from the
				// first step, so the managed object is bound before FinishCreateInstance completes
				// construction.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps context and attrs, and with them their Java handles, alive until the Java
				// constructor has used them.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Connector delegate for the Polygon getter. GetGetPolygonHandler creates it on first
		/// request and then reuses it.
		/// </summary>
		static Delegate cb_getPolygon;
		public unsafe static global::System.Collections.Generic.IList<global::Android.Graphics.PointF> DefaultPolygon {
			[global::Android.Runtime.Register ("getDefaultPolygon", "()Ljava/util/List;", "")]
			get {
				const string __id = "getDefaultPolygon.()Ljava/util/List;";
				try {
					// Each read calls the static Java getDefaultPolygon and wraps the result,
					// taking ownership of its local reference. Nothing is cached on the managed
					// side, so every read yields a new wrapper.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Named in the Register attribute on the Polygon getter. The runtime asks for it when a
		/// managed subclass overrides Polygon, so that Java calls to getPolygon reach n_GetPolygon.
		/// </summary>
		static Delegate GetGetPolygonHandler ()
		{
			if (cb_getPolygon == null)
				cb_getPolygon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPolygon);
			return cb_getPolygon;
		}

		static IntPtr n_GetPolygon (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the Java object. DoNotTransfer leaves the reference with
			// the Java caller.
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual managed property, which may be an override, and hands the
			// list back to Java as a local reference serving as the method's result.
			return global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (__this.Polygon);
		}
		static Delegate cb_setPolygon_Ljava_util_List_;
		/// <summary>
		/// Connector for the Polygon setter, cached the same way as the getter's.
		/// </summary>
		static Delegate GetSetPolygon_Ljava_util_List_Handler ()
		{
			if (cb_setPolygon_Ljava_util_List_ == null)
				cb_setPolygon_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPolygon_Ljava_util_List_);
			return cb_setPolygon_Ljava_util_List_;
		}

		static void n_SetPolygon_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polygon)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming list is wrapped without taking ownership of Java's reference, and a
			// zero handle becomes null.
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_polygon, JniHandleOwnership.DoNotTransfer);
			__this.Polygon = polygon;
		}

		/// <summary>
		/// Get and set each make one JNI call, with no managed backing field, so the Java object is
		/// the only place the polygon is stored on this side.
		/// </summary>
		public unsafe virtual global::System.Collections.Generic.IList<global::Android.Graphics.PointF> Polygon {
			[global::Android.Runtime.Register ("getPolygon", "()Ljava/util/List;", "GetGetPolygonHandler")]
			get {
				const string __id = "getPolygon.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned IList is a live wrapper over whatever Java list getPolygon
					// returned, and a null result from Java becomes null here.
					return global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setPolygon", "(Ljava/util/List;)V", "GetSetPolygon_Ljava_util_List_Handler")]
			set {
				const string __id = "setPolygon.(Ljava/util/List;)V";
				// Converted before the try so the finally only deletes a reference that exists. A
				// null value becomes a zero handle.
				var native_polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_polygon);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted even when the Java call throws, so repeated sets do not accumulate
					// local references in the JNI table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_polygon);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Connector for RotateClockwise. It is built once and routes Java calls to rotateClockwise
		/// into a managed override.
		/// </summary>
		static Delegate cb_rotateClockwise;
		static Delegate GetRotateClockwiseHandler ()
		{
			if (cb_rotateClockwise == null)
				cb_rotateClockwise = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RotateClockwise);
			return cb_rotateClockwise;
		}

		static void n_RotateClockwise (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RotateClockwise ();
		}
		/// <summary>
		/// Takes no arguments, so null is passed in place of an argument array.
		/// </summary>
		[global::Android.Runtime.Register ("rotateClockwise", "()V", "GetRotateClockwiseHandler")]
		public unsafe virtual void RotateClockwise ()
		{
			const string __id = "rotateClockwise.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same connector pattern as RotateClockwise, for the counter-clockwise direction.
		/// </summary>
		static Delegate cb_rotateCounterClockwise;
		static Delegate GetRotateCounterClockwiseHandler ()
		{
			if (cb_rotateCounterClockwise == null)
				cb_rotateCounterClockwise = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RotateCounterClockwise);
			return cb_rotateCounterClockwise;
		}

		static void n_RotateCounterClockwise (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RotateCounterClockwise ();
		}
		/// <summary>
		/// As with RotateClockwise, the call goes virtual or non-virtual depending on whether a
		/// managed subclass is the caller.
		/// </summary>
		[global::Android.Runtime.Register ("rotateCounterClockwise", "()V", "GetRotateCounterClockwiseHandler")]
		public unsafe virtual void RotateCounterClockwise ()
		{
			const string __id = "rotateCounterClockwise.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector for SetEdgeColor, created on first request and then reused.
		/// </summary>
		static Delegate cb_setEdgeColor_I;
		static Delegate GetSetEdgeColor_IHandler ()
		{
			if (cb_setEdgeColor_I == null)
				cb_setEdgeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEdgeColor_I);
			return cb_setEdgeColor_I;
		}

		static void n_SetEdgeColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEdgeColor (color);
		}
		[global::Android.Runtime.Register ("setEdgeColor", "(I)V", "GetSetEdgeColor_IHandler")]
		public unsafe virtual void SetEdgeColor (int color)
		{
			// The int is passed to Java unchanged. Nothing on this side checks or interprets it.
			const string __id = "setEdgeColor.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (color);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector for SetEdgeColorOnLine, cached like the others.
		/// </summary>
		static Delegate cb_setEdgeColorOnLine_I;
		static Delegate GetSetEdgeColorOnLine_IHandler ()
		{
			if (cb_setEdgeColorOnLine_I == null)
				cb_setEdgeColorOnLine_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEdgeColorOnLine_I);
			return cb_setEdgeColorOnLine_I;
		}

		static void n_SetEdgeColorOnLine_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEdgeColorOnLine (color);
		}
		[global::Android.Runtime.Register ("setEdgeColorOnLine", "(I)V", "GetSetEdgeColorOnLine_IHandler")]
		public unsafe virtual void SetEdgeColorOnLine (int color)
		{
			// This is a separate Java method from setEdgeColor. Both take an int that is forwarded
			// as is.
			const string __id = "setEdgeColorOnLine.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (color);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector for SetEdgeWidth. The float parameter type must match the Action signature, or
		/// the delegate will not bind.
		/// </summary>
		static Delegate cb_setEdgeWidth_F;
		static Delegate GetSetEdgeWidth_FHandler ()
		{
			if (cb_setEdgeWidth_F == null)
				cb_setEdgeWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetEdgeWidth_F);
			return cb_setEdgeWidth_F;
		}

		static void n_SetEdgeWidth_F (IntPtr jnienv, IntPtr native__this, float width)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEdgeWidth (width);
		}
		[global::Android.Runtime.Register ("setEdgeWidth", "(F)V", "GetSetEdgeWidth_FHandler")]
		public unsafe virtual void SetEdgeWidth (float width)
		{
			// The width is forwarded without a range check, so zero or a negative value reaches
			// Java as given.
			const string __id = "setEdgeWidth.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (width);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector for the animation-end listener setter, created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_setEditPolygonAnimationEndListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonAnimationEndListener_;
		static Delegate GetSetEditPolygonAnimationEndListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonAnimationEndListener_Handler ()
		{
			if (cb_setEditPolygonAnimationEndListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonAnimationEndListener_ == null)
				cb_setEditPolygonAnimationEndListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonAnimationEndListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEditPolygonAnimationEndListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonAnimationEndListener_);
			return cb_setEditPolygonAnimationEndListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonAnimationEndListener_;
		}

		static void n_SetEditPolygonAnimationEndListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonAnimationEndListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_editPolygonAnimationEndListener)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener arrives as its existing managed peer if there is one. Otherwise it is
			// wrapped by IEditPolygonAnimationEndListenerInvoker, the type named in the
			// interface's Register attribute.
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListener editPolygonAnimationEndListener = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListener> (native_editPolygonAnimationEndListener, JniHandleOwnership.DoNotTransfer);
			__this.SetEditPolygonAnimationEndListener (editPolygonAnimationEndListener);
		}
		[global::Android.Runtime.Register ("setEditPolygonAnimationEndListener", "(Lnet/lanmeno/snap/ui/EditPolygonImageView$EditPolygonAnimationEndListener;)V", "GetSetEditPolygonAnimationEndListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonAnimationEndListener_Handler")]
		public unsafe virtual void SetEditPolygonAnimationEndListener (global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListener editPolygonAnimationEndListener)
		{
			const string __id = "setEditPolygonAnimationEndListener.(Lnet/lanmeno/snap/ui/EditPolygonImageView$EditPolygonAnimationEndListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast needs a Java-backed object, so a class that implements the interface
				// without deriving from Java.Lang.Object fails with InvalidCastException. A null
				// listener is sent as a zero handle.
				__args [0] = new JniArgumentValue ((editPolygonAnimationEndListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editPolygonAnimationEndListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener's Java handle alive until Java has received it.
				GC.KeepAlive (editPolygonAnimationEndListener);
			}
		}
		/// <summary>
		/// Holds the event implementor weakly, so this field by itself does not keep it alive. The
		/// add accessor creates and installs a new one once it has been collected.
		/// </summary>
		WeakReference weak_implementor_SetEditPolygonAnimationEndListener;

		public event EventHandler EditPolygonAnimationEnd {
			add {
				// Reuses the implementor held in the weak reference while it is alive. Otherwise
				// it builds one with the factory, installs it through
				// SetEditPolygonAnimationEndListener and stores it, then adds value to its
				// Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListener, global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListenerImplementor>(ref weak_implementor_SetEditPolygonAnimationEndListener, __CreateIEditPolygonAnimationEndListenerImplementor, __v => SetEditPolygonAnimationEndListener (__v), __i => __i.Handler += value);
			}
			remove {
				// Removes value from the implementor's Handler. When __IsEmpty then reports no
				// handlers left, it clears the Java listener by passing null to the setter.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListener, global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListenerImplementor>(ref weak_implementor_SetEditPolygonAnimationEndListener, global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListenerImplementor.__IsEmpty, __v => SetEditPolygonAnimationEndListener (null), __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this view as the sender, so event subscribers receive the view rather than the
		/// implementor.
		/// </summary>
		global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListenerImplementor __CreateIEditPolygonAnimationEndListenerImplementor ()
		{
			return new global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListenerImplementor (this);
		}

		/// <summary>
		/// Connector for the drag listener setter, cached the same way as the animation-end one.
		/// </summary>
		static Delegate cb_setEditPolygonDragListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonDragListener_;
		static Delegate GetSetEditPolygonDragListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonDragListener_Handler ()
		{
			if (cb_setEditPolygonDragListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonDragListener_ == null)
				cb_setEditPolygonDragListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonDragListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEditPolygonDragListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonDragListener_);
			return cb_setEditPolygonDragListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonDragListener_;
		}

		static void n_SetEditPolygonDragListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonDragListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_editPolygonDragListener)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as a managed peer or through IEditPolygonDragListenerInvoker, as for the
			// animation-end listener.
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListener editPolygonDragListener = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListener> (native_editPolygonDragListener, JniHandleOwnership.DoNotTransfer);
			__this.SetEditPolygonDragListener (editPolygonDragListener);
		}
		[global::Android.Runtime.Register ("setEditPolygonDragListener", "(Lnet/lanmeno/snap/ui/EditPolygonImageView$EditPolygonDragListener;)V", "GetSetEditPolygonDragListener_Lnet_lanmeno_snap_ui_EditPolygonImageView_EditPolygonDragListener_Handler")]
		public unsafe virtual void SetEditPolygonDragListener (global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListener editPolygonDragListener)
		{
			const string __id = "setEditPolygonDragListener.(Lnet/lanmeno/snap/ui/EditPolygonImageView$EditPolygonDragListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same rule as the animation-end setter: the listener must be Java-backed, and
				// null becomes a zero handle.
				__args [0] = new JniArgumentValue ((editPolygonDragListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editPolygonDragListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (editPolygonDragListener);
			}
		}
		/// <summary>
		/// Weak holder for the drag implementor, kept separate from the animation-end one so each
		/// event manages its own Java listener.
		/// </summary>
		WeakReference weak_implementor_SetEditPolygonDragListener;

		public event EventHandler<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.EditPolygonDragEventArgs> EditPolygonDrag {
			add {
				// Works like EditPolygonAnimationEnd: the first add installs an implementor, and
				// later adds only extend its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListener, global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListenerImplementor>(ref weak_implementor_SetEditPolygonDragListener, __CreateIEditPolygonDragListenerImplementor, __v => SetEditPolygonDragListener (__v), __i => __i.Handler += value);
			}
			remove {
				// The Java drag listener is cleared only when the last handler has been removed.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListener, global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListenerImplementor>(ref weak_implementor_SetEditPolygonDragListener, global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListenerImplementor.__IsEmpty, __v => SetEditPolygonDragListener (null), __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The view becomes the sender of every EditPolygonDrag event.
		/// </summary>
		global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListenerImplementor __CreateIEditPolygonDragListenerImplementor ()
		{
			return new global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListenerImplementor (this);
		}

		/// <summary>
		/// Connector for SetLines, whose delegate takes two list handles after the environment and
		/// object handles.
		/// </summary>
		static Delegate cb_setLines_Ljava_util_List_Ljava_util_List_;
		static Delegate GetSetLines_Ljava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_setLines_Ljava_util_List_Ljava_util_List_ == null)
				cb_setLines_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLines_Ljava_util_List_Ljava_util_List_);
			return cb_setLines_Ljava_util_List_Ljava_util_List_;
		}

		static void n_SetLines_Ljava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_horizontalLines, IntPtr native_verticalLines)
		{
			global::Net.Lanmeno.Snap.UI.EditPolygonImageView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both lists are wrapped without taking ownership, so Java keeps its references to
			// them.
			global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.Line2D> horizontalLines = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Lib.Detector.Line2D>.FromJniHandle (native_horizontalLines, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.Line2D> verticalLines = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Lib.Detector.Line2D>.FromJniHandle (native_verticalLines, JniHandleOwnership.DoNotTransfer);
			__this.SetLines (horizontalLines, verticalLines);
		}
		[global::Android.Runtime.Register ("setLines", "(Ljava/util/List;Ljava/util/List;)V", "GetSetLines_Ljava_util_List_Ljava_util_List_Handler")]
		public unsafe virtual void SetLines (global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.Line2D> horizontalLines, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Lib.Detector.Line2D> verticalLines)
		{
			const string __id = "setLines.(Ljava/util/List;Ljava/util/List;)V";
			// Both lists are converted before the try, and a null list becomes a zero handle.
			var native_horizontalLines = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Lib.Detector.Line2D>.ToLocalJniHandle (horizontalLines);
			var native_verticalLines = global::Android.Runtime.JavaList<global::Net.Lanmeno.Snap.Lib.Detector.Line2D>.ToLocalJniHandle (verticalLines);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_horizontalLines);
				__args [1] = new JniArgumentValue (native_verticalLines);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both local references are deleted whether or not the Java call succeeds.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_horizontalLines);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_verticalLines);
				// Keeps both managed lists alive until the Java call has returned.
				GC.KeepAlive (horizontalLines);
				GC.KeepAlive (verticalLines);
			}
		}

		/// <summary>
		/// Binds this type to its Java class. Every constructor, method and property above goes
		/// through it, and class_ref and ThresholdClass read their handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/ui/EditPolygonImageView", typeof (EditPolygonImageView));

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='EditPolygonImageView']/interface[@name='EditPolygonImageView.EditPolygonAnimationEndListener']"
		[Register ("net/lanmeno/snap/ui/EditPolygonImageView$EditPolygonAnimationEndListener", "", "Net.Lanmeno.Snap.UI.EditPolygonImageView/IEditPolygonAnimationEndListenerInvoker")]
		public interface IEditPolygonAnimationEndListener : IJavaObject {
			/// <summary>
			/// The connector named here lives in the Invoker. It lets Java call onAnimationEnded on
			/// a managed implementation of the interface.
			/// </summary>
			[Register ("onAnimationEnded", "()V", "GetOnAnimationEndedHandler:Net.Lanmeno.Snap.UI.EditPolygonImageView/IEditPolygonAnimationEndListenerInvoker, Lorvovo.SDK.Bundle")]
			void OnAnimationEnded ();

		}

		/// <summary>
		/// Wraps a Java object that implements the listener but has no managed peer, so C# can call
		/// it through the interface.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/ui/EditPolygonImageView$EditPolygonAnimationEndListener", DoNotGenerateAcw=true)]
		internal class IEditPolygonAnimationEndListenerInvoker : global::Java.Lang.Object, IEditPolygonAnimationEndListener {
			/// <summary>
			/// Global reference to the wrapped object's runtime class. Method IDs are looked up on
			/// it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/ui/EditPolygonImageView$EditPolygonAnimationEndListener", typeof (IEditPolygonAnimationEndListenerInvoker));

			/// <summary>
			/// The interface's own class, used by Validate for its instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Uses the object's actual class rather than the interface.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the existing managed peer when there is one, creating a wrapper otherwise.
			/// </summary>
			public static IEditPolygonAnimationEndListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEditPolygonAnimationEndListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects handles whose object does not implement the Java interface, and names
				// the actual class in the exception message.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.ui.EditPolygonImageView.EditPolygonAnimationEndListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference once and zeroes it, so a second Dispose does
				// not delete it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEditPolygonAnimationEndListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Obtains the class as a local reference, promotes it to a global one that
				// outlives this call, and then deletes the local one.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onAnimationEnded;
			/// <summary>
			/// Connector named in the interface's Register attribute, created once and then reused.
			/// </summary>
			static Delegate GetOnAnimationEndedHandler ()
			{
				if (cb_onAnimationEnded == null)
					cb_onAnimationEnded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnimationEnded);
				return cb_onAnimationEnded;
			}

			static void n_OnAnimationEnded (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed implementation behind the Java object and calls its
				// OnAnimationEnded.
				global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListener __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonAnimationEndListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAnimationEnded ();
			}

			IntPtr id_onAnimationEnded;
			public unsafe void OnAnimationEnded ()
			{
				// The method ID is looked up on the first call and cached for this wrapper's
				// lifetime. The lookup depends on class_ref, which the constructor has already
				// set.
				if (id_onAnimationEnded == IntPtr.Zero)
					id_onAnimationEnded = JNIEnv.GetMethodID (class_ref, "onAnimationEnded", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAnimationEnded);
			}

		}

		/// <summary>
		/// The Java class Java calls when the animation-end event is subscribed to. It forwards
		/// each callback to the managed Handler.
		/// </summary>
		[global::Android.Runtime.Register ("mono/net/lanmeno/snap/ui/EditPolygonImageView_EditPolygonAnimationEndListenerImplementor")]
		internal sealed class IEditPolygonAnimationEndListenerImplementor : global::Java.Lang.Object, IEditPolygonAnimationEndListener {

			/// <summary>
			/// The object reported as sender to subscribers. The view's factory sets it to the view
			/// itself.
			/// </summary>
			object sender;
			/// <summary>
			/// Multicast delegate that the event's add and remove accessors change. A null value
			/// means there are no subscribers.
			/// </summary>
			public EventHandler Handler;

			/// <summary>
			/// Creates the Java half with its no-argument constructor. The wrapper takes over the
			/// local reference, and FinishCreateInstance completes construction after the handle is
			/// bound.
			/// </summary>
			public IEditPolygonAnimationEndListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/lanmeno/snap/ui/EditPolygonImageView_EditPolygonAnimationEndListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnAnimationEnded ()
			{
				// Copied into a local so that a handler removed between the null check and the
				// call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Used by the event's remove accessor to decide whether the Java listener can be
			/// cleared.
			/// </summary>
			internal static bool __IsEmpty (IEditPolygonAnimationEndListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='EditPolygonImageView']/interface[@name='EditPolygonImageView.EditPolygonDragListener']"
		[Register ("net/lanmeno/snap/ui/EditPolygonImageView$EditPolygonDragListener", "", "Net.Lanmeno.Snap.UI.EditPolygonImageView/IEditPolygonDragListenerInvoker")]
		public interface IEditPolygonDragListener : IJavaObject {
			/// <summary>
			/// The connector lives in IEditPolygonDragListenerInvoker. The Java bool maps to the C#
			/// bool parameter.
			/// </summary>
			[Register ("onPolygonSelectedStateChanged", "(Z)V", "GetOnPolygonSelectedStateChanged_ZHandler:Net.Lanmeno.Snap.UI.EditPolygonImageView/IEditPolygonDragListenerInvoker, Lorvovo.SDK.Bundle")]
			void OnPolygonSelectedStateChanged (bool isFullPolygonSelected);

		}

		/// <summary>
		/// Wraps a Java drag listener that has no managed peer. It has the same lifetime rules as
		/// the animation-end invoker.
		/// </summary>
		[global::Android.Runtime.Register ("net/lanmeno/snap/ui/EditPolygonImageView$EditPolygonDragListener", DoNotGenerateAcw=true)]
		internal class IEditPolygonDragListenerInvoker : global::Java.Lang.Object, IEditPolygonDragListener {
			/// <summary>
			/// Global class reference, released in Dispose.
			/// </summary>
			IntPtr class_ref;

			static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/ui/EditPolygonImageView$EditPolygonDragListener", typeof (IEditPolygonDragListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IEditPolygonDragListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEditPolygonDragListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException when the object does not implement the Java drag
			/// listener interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.lanmeno.snap.ui.EditPolygonImageView.EditPolygonDragListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before the base disposal and guards against releasing
			/// it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor takes the handle, so a wrong type fails
			/// before any wrapper exists.
			/// </summary>
			public IEditPolygonDragListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onPolygonSelectedStateChanged_Z;
			/// <summary>
			/// Connector for managed implementations of the drag callback, created on first request
			/// and then reused.
			/// </summary>
			static Delegate GetOnPolygonSelectedStateChanged_ZHandler ()
			{
				if (cb_onPolygonSelectedStateChanged_Z == null)
					cb_onPolygonSelectedStateChanged_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnPolygonSelectedStateChanged_Z);
				return cb_onPolygonSelectedStateChanged_Z;
			}

			static void n_OnPolygonSelectedStateChanged_Z (IntPtr jnienv, IntPtr native__this, bool isFullPolygonSelected)
			{
				// Resolves the managed implementation and forwards the flag unchanged.
				global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListener __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.EditPolygonImageView.IEditPolygonDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnPolygonSelectedStateChanged (isFullPolygonSelected);
			}

			IntPtr id_onPolygonSelectedStateChanged_Z;
			public unsafe void OnPolygonSelectedStateChanged (bool isFullPolygonSelected)
			{
				// The first call looks up the method ID and caches it. The signature (Z)V matches
				// a single boolean argument.
				if (id_onPolygonSelectedStateChanged_Z == IntPtr.Zero)
					id_onPolygonSelectedStateChanged_Z = JNIEnv.GetMethodID (class_ref, "onPolygonSelectedStateChanged", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The bool is packed into a JValue for the JNI call.
				__args [0] = new JValue (isFullPolygonSelected);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPolygonSelectedStateChanged_Z, __args);
			}

		}

		/// <summary>
		/// Event data for EditPolygonDrag, holding the flag received from
		/// onPolygonSelectedStateChanged.
		/// </summary>
		public class EditPolygonDragEventArgs : global::System.EventArgs {

			public EditPolygonDragEventArgs (bool isFullPolygonSelected)
			{
				this.isFullPolygonSelected = isFullPolygonSelected;
			}

			/// <summary>
			/// Set only in the constructor, so each instance reports the value it was created with.
			/// </summary>
			bool isFullPolygonSelected;
			public bool IsFullPolygonSelected {
				get { return isFullPolygonSelected; }
			}
		}

		/// <summary>
		/// Java-side target for the drag listener. Each callback becomes an EditPolygonDrag event
		/// raised with the view as sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/net/lanmeno/snap/ui/EditPolygonImageView_EditPolygonDragListenerImplementor")]
		internal sealed class IEditPolygonDragListenerImplementor : global::Java.Lang.Object, IEditPolygonDragListener {

			object sender;
			public EventHandler<EditPolygonImageView.EditPolygonDragEventArgs> Handler;

			/// <summary>
			/// The Java object is created before the sender is stored, so the handle is valid
			/// before any callback can arrive.
			/// </summary>
			public IEditPolygonDragListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/lanmeno/snap/ui/EditPolygonImageView_EditPolygonDragListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Copies the handler before checking it, and builds a new EditPolygonDragEventArgs for
			/// each callback.
			/// </summary>
			public void OnPolygonSelectedStateChanged (bool isFullPolygonSelected)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new EditPolygonDragEventArgs (isFullPolygonSelected));
			}

			/// <summary>
			/// True when no handler remains, which lets the remove accessor clear the Java drag
			/// listener.
			/// </summary>
			internal static bool __IsEmpty (IEditPolygonDragListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
