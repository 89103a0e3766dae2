/*
 * Binds a Java View that keeps a polygon in a list field. Managed code can create it, set its
 * corner radius, stroke width and two pairs of fill and stroke colors, call UpdatePolygon, and
 * read or replace three of its Java fields. Each setter passes its one primitive unchanged to the
 * Java method of the same name, and UpdatePolygon passes a detection result, an orientation int
 * and a point list. Every method has a lazily made callback delegate and an n_ entry point, so
 * Java calls on a managed subclass reach its overrides. The field properties read and write Java
 * fields directly, without calling any Java method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/ui/PolygonView", DoNotGenerateAcw=true)]
	public class PolygonView : global::Android.Views.View {

		/// <summary>
		/// Shared by all instances; both constructors, every method and every field property use it
		/// to find Java members by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/ui/PolygonView", typeof (PolygonView));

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
		/// Wraps a Java view that already exists; transfer states whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected PolygonView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/constructor[@name='PolygonView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PolygonView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java built the view and is making its managed peer, so
			// the Java constructor must not run again.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Either argument may be null and is then sent to Java as null; no check happens
				// here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// Using the runtime type lets a managed subclass of PolygonView get an instance of
				// its own Java type; SetHandle binds this wrapper before FinishCreateInstance so
				// callbacks made during construction can find it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The wrappers must stay reachable until the Java constructor returns, since
				// __args holds only their raw handles.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/constructor[@name='PolygonView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PolygonView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the same early exit as in the two-argument constructor, for views Java
			// created itself.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Holds the cached setCornerRadius callback delegate; it stays null until
		/// GetSetCornerRadius_FHandler first runs.
		/// </summary>
		static Delegate cb_setCornerRadius_F;
#pragma warning disable 0169
		static Delegate GetSetCornerRadius_FHandler ()
		{
			// CreateDelegate wraps the entry point so a managed exception is reported back across
			// JNI instead of unwinding through native frames.
			if (cb_setCornerRadius_F == null)
				cb_setCornerRadius_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetCornerRadius_F);
			return cb_setCornerRadius_F;
		}

		/// <summary>
		/// The float arrives by value, so only the view handle needs a lookup to find the managed
		/// peer.
		/// </summary>
		static void n_SetCornerRadius_F (IntPtr jnienv, IntPtr native__this, float cornerRadius)
		{
			global::Net.Lanmeno.Snap.UI.PolygonView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.PolygonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCornerRadius (cornerRadius);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/method[@name='setCornerRadius' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setCornerRadius", "(F)V", "GetSetCornerRadius_FHandler")]
		public virtual unsafe void SetCornerRadius (float cornerRadius)
		{
			// The key is the Java method name plus its JNI signature; (F)V means one float
			// argument and no result, and it has to agree with the Register attribute.
			const string __id = "setCornerRadius.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A primitive goes in as a jfloat, so no JNI reference is created and nothing
				// needs releasing afterwards.
				__args [0] = new JniArgumentValue (cornerRadius);
				// For a managed subclass the call is nonvirtual, so base.SetCornerRadius in an
				// override reaches Java instead of recursing through n_SetCornerRadius_F.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setFillColor_I;
#pragma warning disable 0169
		static Delegate GetSetFillColor_IHandler ()
		{
			if (cb_setFillColor_I == null)
				cb_setFillColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFillColor_I);
			return cb_setFillColor_I;
		}

		static void n_SetFillColor_I (IntPtr jnienv, IntPtr native__this, int fillColor)
		{
			global::Net.Lanmeno.Snap.UI.PolygonView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.PolygonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFillColor (fillColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/method[@name='setFillColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFillColor", "(I)V", "GetSetFillColor_IHandler")]
		public virtual unsafe void SetFillColor (int fillColor)
		{
			// (I)V is one Java int and no result; fillColor is passed exactly as given, with no
			// range check here.
			const string __id = "setFillColor.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fillColor);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the cached setFillColorOK callback; this pair and the setStrokeColorOK pair follow
		/// the same pattern as their counterparts without OK.
		/// </summary>
		static Delegate cb_setFillColorOK_I;
#pragma warning disable 0169
		static Delegate GetSetFillColorOK_IHandler ()
		{
			if (cb_setFillColorOK_I == null)
				cb_setFillColorOK_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFillColorOK_I);
			return cb_setFillColorOK_I;
		}

		static void n_SetFillColorOK_I (IntPtr jnienv, IntPtr native__this, int fillColorOK)
		{
			global::Net.Lanmeno.Snap.UI.PolygonView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.PolygonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFillColorOK (fillColorOK);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/method[@name='setFillColorOK' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFillColorOK", "(I)V", "GetSetFillColorOK_IHandler")]
		public virtual unsafe void SetFillColorOK (int fillColorOK)
		{
			const string __id = "setFillColorOK.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fillColorOK);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		static Delegate cb_setStrokeColor_I;
#pragma warning disable 0169
		static Delegate GetSetStrokeColor_IHandler ()
		{
			if (cb_setStrokeColor_I == null)
				cb_setStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStrokeColor_I);
			return cb_setStrokeColor_I;
		}

		static void n_SetStrokeColor_I (IntPtr jnienv, IntPtr native__this, int strokeColor)
		{
			global::Net.Lanmeno.Snap.UI.PolygonView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.PolygonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStrokeColor (strokeColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/method[@name='setStrokeColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStrokeColor", "(I)V", "GetSetStrokeColor_IHandler")]
		public virtual unsafe void SetStrokeColor (int strokeColor)
		{
			// As with setFillColor, the int is forwarded untouched.
			const string __id = "setStrokeColor.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (strokeColor);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setStrokeColorOK_I;
#pragma warning disable 0169
		static Delegate GetSetStrokeColorOK_IHandler ()
		{
			if (cb_setStrokeColorOK_I == null)
				cb_setStrokeColorOK_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStrokeColorOK_I);
			return cb_setStrokeColorOK_I;
		}

		static void n_SetStrokeColorOK_I (IntPtr jnienv, IntPtr native__this, int strokeColorOK)
		{
			global::Net.Lanmeno.Snap.UI.PolygonView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.PolygonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStrokeColorOK (strokeColorOK);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/method[@name='setStrokeColorOK' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStrokeColorOK", "(I)V", "GetSetStrokeColorOK_IHandler")]
		public virtual unsafe void SetStrokeColorOK (int strokeColorOK)
		{
			const string __id = "setStrokeColorOK.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This uses the same int forwarding as SetFillColorOK.
				__args [0] = new JniArgumentValue (strokeColorOK);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setStrokeWidth_F;
#pragma warning disable 0169
		static Delegate GetSetStrokeWidth_FHandler ()
		{
			if (cb_setStrokeWidth_F == null)
				cb_setStrokeWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetStrokeWidth_F);
			return cb_setStrokeWidth_F;
		}

		static void n_SetStrokeWidth_F (IntPtr jnienv, IntPtr native__this, float strokeWidth)
		{
			global::Net.Lanmeno.Snap.UI.PolygonView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.PolygonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStrokeWidth (strokeWidth);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/method[@name='setStrokeWidth' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setStrokeWidth", "(F)V", "GetSetStrokeWidth_FHandler")]
		public virtual unsafe void SetStrokeWidth (float strokeWidth)
		{
			// (F)V works as in setCornerRadius: one float in, nothing returned.
			const string __id = "setStrokeWidth.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (strokeWidth);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Backed by a Java field rather than a method: the getter and setter touch the field by
		/// name and type signature, so Java code that reads the field runs no managed code, and no
		/// n_ callback exists for it.
		/// </summary>
		[Register ("contourDetectorResultHandler")]
		public global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler ContourDetectorResultHandler {
			get {
				// The $ in the type signature marks ResultHandler as nested inside
				// ContourDetectorFrameHandler; the string must match the field's declared Java
				// type.
				const string __id = "contourDetectorResultHandler.Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field's local reference is handed to the wrapper; a null field gives null.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Camera.ContourDetectorFrameHandler.IResultHandler> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "contourDetectorResultHandler.Lnet/lanmeno/snap/camera/ContourDetectorFrameHandler$ResultHandler;";
				// value becomes a fresh local reference, or IntPtr.Zero for null so the field is
				// cleared; the finally deletes the local reference, since the field keeps its own
				// reference once SetValue returns.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JniObjectReference __v = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __v);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the cached updatePolygon callback delegate, whose Action type matches the five JNI
		/// parameters of the entry point.
		/// </summary>
		static Delegate cb_updatePolygon_Lnet_lanmeno_snap_lib_detector_DetectionResult_ILjava_util_List_;
#pragma warning disable 0169
		static Delegate GetUpdatePolygon_Lnet_lanmeno_snap_lib_detector_DetectionResult_ILjava_util_List_Handler ()
		{
			if (cb_updatePolygon_Lnet_lanmeno_snap_lib_detector_DetectionResult_ILjava_util_List_ == null)
				cb_updatePolygon_Lnet_lanmeno_snap_lib_detector_DetectionResult_ILjava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_UpdatePolygon_Lnet_lanmeno_snap_lib_detector_DetectionResult_ILjava_util_List_);
			return cb_updatePolygon_Lnet_lanmeno_snap_lib_detector_DetectionResult_ILjava_util_List_;
		}

		static void n_UpdatePolygon_Lnet_lanmeno_snap_lib_detector_DetectionResult_ILjava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detectionResult, int frameOrientation, IntPtr native_polygon)
		{
			global::Net.Lanmeno.Snap.UI.PolygonView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.PolygonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both object arguments are borrowed from the Java caller, so neither wrapper takes
			// ownership of its handle.
			global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult detectionResult = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult> (native_detectionResult, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped as IList<PointF> for the override without taking ownership
			// of the caller's reference.
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_polygon, JniHandleOwnership.DoNotTransfer);
			// UpdatePolygon is protected, so this entry point is how Java reaches a managed
			// subclass override of it.
			__this.UpdatePolygon (detectionResult, frameOrientation, polygon);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='PolygonView']/method[@name='updatePolygon' and count(parameter)=3 and parameter[1][@type='net.lanmeno.snap.lib.detector.DetectionResult'] and parameter[2][@type='int'] and parameter[3][@type='java.util.List&lt;android.graphics.PointF&gt;']"
		[Register ("updatePolygon", "(Lnet/lanmeno/snap/lib/detector/DetectionResult;ILjava/util/List;)V", "GetUpdatePolygon_Lnet_lanmeno_snap_lib_detector_DetectionResult_ILjava_util_List_Handler")]
		protected virtual unsafe void UpdatePolygon (global::Net.Lanmeno.Snap.Lib.Detector.DetectionResult detectionResult, int frameOrientation, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> polygon)
		{
			// The signature is an object, an int and a List in that order, with no result; the
			// argument array below must follow the same order.
			const string __id = "updatePolygon.(Lnet/lanmeno/snap/lib/detector/DetectionResult;ILjava/util/List;)V";
			// Converted before the try so the finally can delete it; detectionResult reuses its
			// existing handle and frameOrientation needs no reference.
			IntPtr native_polygon = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (polygon);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((detectionResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) detectionResult).Handle);
				__args [1] = new JniArgumentValue (frameOrientation);
				__args [2] = new JniArgumentValue (native_polygon);
				// For a managed subclass this call is nonvirtual, so base.UpdatePolygon inside an
				// override reaches Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_polygon);
				// Keeps both managed arguments reachable until the Java call returns, since __args
				// holds only raw handles.
				global::System.GC.KeepAlive (detectionResult);
				global::System.GC.KeepAlive (polygon);
			}
		}


		/// <summary>
		/// Declared as an untyped IList because the Java field is a plain java.util.List, so
		/// elements are not typed as PointF here, unlike the polygon parameter of UpdatePolygon.
		/// </summary>
		[Register ("polygon")]
		protected global::System.Collections.IList Polygon {
			get {
				const string __id = "polygon.Ljava/util/List;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Each read fetches the field again over JNI; nothing is cached on the managed
				// side.
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "polygon.Ljava/util/List;";
				// Turns value into a Java List local reference that the finally deletes after the
				// store; a null value clears the field.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					JniObjectReference __v = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __v);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Exposes the AtomicBoolean object held in the Java field, so managed code can read or
		/// flip, through its atomic methods, the same flag Java code uses; the setter replaces the
		/// object itself.
		/// </summary>
		[Register ("polygonUpdating")]
		protected global::Java.Util.Concurrent.Atomic.AtomicBoolean PolygonUpdating {
			get {
				const string __id = "polygonUpdating.Ljava/util/concurrent/atomic/AtomicBoolean;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field's local reference is handed to the wrapper, which refers to the same
				// Java AtomicBoolean as the field.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "polygonUpdating.Ljava/util/concurrent/atomic/AtomicBoolean;";
				// Makes a fresh local reference for the store, or IntPtr.Zero for null; the
				// finally deletes it once SetValue has stored the reference in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JniObjectReference __v = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __v);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
