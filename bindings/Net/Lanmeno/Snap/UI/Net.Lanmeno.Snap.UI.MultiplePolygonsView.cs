/*
 * Wraps a Java view class that draws polygons, so managed code can create it, set its stroke and
 * fill colours and stroke width, and pass it polygon lists across JNI. Two Java instance fields
 * are exposed as properties that read and write the Java field directly on every access, so
 * nothing is cached on the managed side. Each method pairs a public or protected virtual wrapper
 * that calls into Java with a static n_ entry point through which Java reaches managed overrides.
 * Every lookup goes through the static _members table, and a constructor must have created the
 * Java object before any property or method is used.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.UI
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/ui/MultiplePolygonsView", DoNotGenerateAcw=true)]
	public class MultiplePolygonsView : global::Android.Views.View {

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/field[@name='multipleObjectDetectorHandler']"
		[Register ("multipleObjectDetectorHandler")]
		public global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.IResultHandler MultipleObjectDetectorHandler {
			// Reads the Java field on every get; with no managed copy, two reads can return
			// different wrappers if Java code has changed the field in between.
			get {
				// GetObjectValue returns a new local reference, and TransferLocalRef hands it to
				// the resulting wrapper so the wrapper owns and releases it.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Multipleobjects.MultipleObjectsFrameHandler.IResultHandler> (_members.InstanceFields.GetObjectValue ("multipleObjectDetectorHandler.Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes straight into the Java field, so the Java view sees the new handler at once.
			set {
				// Makes a local reference that lives only for the duration of this setter.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The Java field keeps its own reference to the object, so deleting the local
					// one afterwards does not clear the field.
					_members.InstanceFields.SetValue ("multipleObjectDetectorHandler.Lio/lorvovo/sdk/multipleobjects/MultipleObjectsFrameHandler$ResultHandler;", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so the local reference never leaks.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/field[@name='polygonUpdating']"
		[Register ("polygonUpdating")]
		protected global::Java.Util.Concurrent.Atomic.AtomicBoolean PolygonUpdating {
			// Protected, like the Java field, so only subclasses can reach it; the getter and
			// setter manage local references in the same way as the handler property above.
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (_members.InstanceFields.GetObjectValue ("polygonUpdating.Ljava/util/concurrent/atomic/AtomicBoolean;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The reference handling is the same as in the handler setter: a temporary local
			// reference that is deleted in the finally block.
			set {
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("polygonUpdating.Ljava/util/concurrent/atomic/AtomicBoolean;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// JNI class handle taken from this class's shared peer table, for other bindings that need
		/// the class without a name lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base View infrastructure at this class's member table, so lookups resolve on
		/// this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell this exact binding apart from a
		/// managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected MultiplePolygonsView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/constructor[@name='MultiplePolygonsView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MultiplePolygonsView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already linked a Java instance to this object.
			if (Handle != IntPtr.Zero)
				return;

			// A null context becomes a null JNI reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Creating the instance from this.GetType() lets managed subclasses get their own Java
			// peer class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
			// Ownership of the new local reference moves to this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			// Prevents the context wrapper from being collected, and its handle released, before
			// the Java constructor has finished.
			GC.KeepAlive (context);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/constructor[@name='MultiplePolygonsView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MultiplePolygonsView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Cached delegate that the runtime fetches by name, through the getter below, when it
		/// registers a managed override of SetFillColor with Java.
		/// </summary>
		static Delegate cb_setFillColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on its first call and then keeps returning the same one.
		/// </summary>
		static Delegate GetSetFillColor_IHandler ()
		{
			if (cb_setFillColor_I == null)
				cb_setFillColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFillColor_I);
			return cb_setFillColor_I;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides SetFillColor; it finds the existing
		/// managed peer without taking over the reference and dispatches virtually.
		/// </summary>
		static void n_SetFillColor_I (IntPtr jnienv, IntPtr native__this, int fillColor)
		{
			global::Net.Lanmeno.Snap.UI.MultiplePolygonsView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MultiplePolygonsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFillColor (fillColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/method[@name='setFillColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFillColor", "(I)V", "GetSetFillColor_IHandler")]
		public virtual unsafe void SetFillColor (int fillColor)
		{
			// The int goes to Java unchanged as a JNI int (signature I).
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fillColor);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFillColor.(I)V", this, __args);
		}

		/// <summary>
		/// The colour and stroke setters from here on use the same triplet pattern as SetFillColor,
		/// and differ only in name and argument type.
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
			global::Net.Lanmeno.Snap.UI.MultiplePolygonsView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MultiplePolygonsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFillColorOK (fillColorOK);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/method[@name='setFillColorOK' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFillColorOK", "(I)V", "GetSetFillColorOK_IHandler")]
		public virtual unsafe void SetFillColorOK (int fillColorOK)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fillColorOK);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFillColorOK.(I)V", this, __args);
		}

		/// <summary>
		/// Same pattern again, for the stroke colour.
		/// </summary>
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
			global::Net.Lanmeno.Snap.UI.MultiplePolygonsView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MultiplePolygonsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetStrokeColor (strokeColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/method[@name='setStrokeColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStrokeColor", "(I)V", "GetSetStrokeColor_IHandler")]
		public virtual unsafe void SetStrokeColor (int strokeColor)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (strokeColor);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setStrokeColor.(I)V", this, __args);
		}

		/// <summary>
		/// Same pattern again, for the OK-variant stroke colour.
		/// </summary>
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
			global::Net.Lanmeno.Snap.UI.MultiplePolygonsView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MultiplePolygonsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetStrokeColorOK (strokeColorOK);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/method[@name='setStrokeColorOK' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStrokeColorOK", "(I)V", "GetSetStrokeColorOK_IHandler")]
		public virtual unsafe void SetStrokeColorOK (int strokeColorOK)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (strokeColorOK);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setStrokeColorOK.(I)V", this, __args);
		}

		/// <summary>
		/// Float variant of the pattern; the value reaches Java as a JNI float (signature F).
		/// </summary>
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
			global::Net.Lanmeno.Snap.UI.MultiplePolygonsView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MultiplePolygonsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetStrokeWidth (strokeWidth);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/method[@name='setStrokeWidth' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setStrokeWidth", "(F)V", "GetSetStrokeWidth_FHandler")]
		public virtual unsafe void SetStrokeWidth (float strokeWidth)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (strokeWidth);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setStrokeWidth.(F)V", this, __args);
		}

		/// <summary>
		/// Delegate for the protected UpdatePolygon callback, through which a managed override
		/// receives lists from Java.
		/// </summary>
		static Delegate cb_updatePolygon_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetUpdatePolygon_Ljava_util_List_Handler ()
		{
			if (cb_updatePolygon_Ljava_util_List_ == null)
				cb_updatePolygon_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdatePolygon_Ljava_util_List_);
			return cb_updatePolygon_Ljava_util_List_;
		}

		/// <summary>
		/// The list parameter arrives as a raw java.util.List reference owned by the calling frame.
		/// </summary>
		static void n_UpdatePolygon_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_polygons)
		{
			global::Net.Lanmeno.Snap.UI.MultiplePolygonsView __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.UI.MultiplePolygonsView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java list as a managed IList without taking ownership of the
			// reference (DoNotTransfer), so the Java caller's reference stays valid.
			global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> polygons = global::Android.Runtime.JavaList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon>.FromJniHandle (native_polygons, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdatePolygon (polygons);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.ui']/class[@name='MultiplePolygonsView']/method[@name='updatePolygon' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;io.lorvovo.multipleobjectsscanner.model.Polygon&gt;']]"
		[Register ("updatePolygon", "(Ljava/util/List;)V", "GetUpdatePolygon_Ljava_util_List_Handler")]
		protected virtual unsafe void UpdatePolygon (global::System.Collections.Generic.IList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon> polygons)
		{
			// Turns the managed list into a local JNI reference to a java.util.List that Java can
			// use; this local reference belongs to this method.
			IntPtr native_polygons = global::Android.Runtime.JavaList<global::IO.Lorvovo.Multipleobjectsscanner.Model.Polygon>.ToLocalJniHandle (polygons);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The list handle is the only argument, matching the (Ljava/util/List;)V
				// signature.
				__args [0] = new JniArgumentValue (native_polygons);
				// Calls the Java method virtually on the Java object behind this wrapper.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updatePolygon.(Ljava/util/List;)V", this, __args);
			} finally {
				// Deletes the local list reference in the finally block, so it is released even
				// when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_polygons);
				// Keeps the managed list reachable until the native call and the cleanup have
				// finished.
				GC.KeepAlive (polygons);
			}
		}

		/// <summary>
		/// The static JNI member table for the Java MultiplePolygonsView class; every property,
		/// constructor and method in this class resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/ui/MultiplePolygonsView", typeof (MultiplePolygonsView));
	}
}
