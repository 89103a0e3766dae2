/*
 * Wraps a Java line-segment object defined by two Android PointF endpoints. The public constructor
 * creates the Java object, and the Start and End getters call the Java methods virtually, so
 * Java-side overrides apply. The n_GetStart and n_GetEnd callbacks, with their lazily built
 * delegates, let Java call into a managed subclass that overrides these properties.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Java.Interop;

namespace Net.Lanmeno.Snap.Lib.Detector
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='Line2D']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/lib/detector/Line2D", DoNotGenerateAcw=true)]
	public class Line2D : global::Java.Lang.Object
	{


		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/lanmeno/snap/lib/detector/Line2D", typeof (Line2D));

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
		/// This wraps an existing Java reference without creating a new object. The runtime and
		/// subclasses use it for that purpose.
		/// </summary>
		protected Line2D (IntPtr javaReference, JniHandleOwnership transfer) : base (
			javaReference, transfer)
		{
		}

		[Android.Runtime.RegisterAttribute (".ctor", "(Landroid/graphics/PointF;Landroid/graphics/PointF;)V", "")]
		public unsafe Line2D (PointF start, PointF end) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, for example because a subclass or activation already
			// created the Java object, no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null endpoint is passed to Java as a null reference, and the Java constructor
			// decides how to handle it.
			__args [0] = new JniArgumentValue ((start == null) ? IntPtr.Zero : ((global::Java.Lang.Object) start).Handle);
			__args [1] = new JniArgumentValue ((end == null) ? IntPtr.Zero : ((global::Java.Lang.Object) end).Handle);
			// Passing GetType() lets a managed subclass get an instance of its own Java peer class
			// instead of plain Line2D.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/PointF;Landroid/graphics/PointF;)V", GetType (), __args);
			// The handle is bound before FinishCreateInstance runs the Java constructor, so Java
			// can already reach this managed instance during construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/PointF;Landroid/graphics/PointF;)V", this, __args);
			// KeepAlive keeps the endpoints, and so their handles, alive until the JNI calls above
			// have finished using them.
			GC.KeepAlive (start);
			GC.KeepAlive (end);
		}

		static Delegate cb_getEnd;
		static Delegate GetGetEndHandler ()
		{
			// The delegate is created on first request and reused after that.
			if (cb_getEnd == null)
				cb_getEnd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnd);
			return cb_getEnd;
		}

		/// <summary>
		/// Java calls this for getEnd on a managed subclass. It finds the existing peer without
		/// taking ownership and returns End as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetEnd (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.Line2D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).End);
		}

		public virtual unsafe global::Android.Graphics.PointF End {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='Line2D']/method[@name='getEnd' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEnd", "()Landroid/graphics/PointF;", "GetGetEndHandler")]
			get {
				const string __id = "getEnd.()Landroid/graphics/PointF;";
				
				// Virtual invocation means an override of getEnd in a Java subclass is used.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}

		static Delegate cb_getStart;
		static Delegate GetGetStartHandler ()
		{
			if (cb_getStart == null)
				cb_getStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStart);
			return cb_getStart;
		}

		/// <summary>
		/// This mirrors n_GetEnd for the start point.
		/// </summary>
		static IntPtr n_GetStart (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Lib.Detector.Line2D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Start);
		}

		public virtual unsafe global::Android.Graphics.PointF Start {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.lib.detector']/class[@name='Line2D']/method[@name='getStart' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStart", "()Landroid/graphics/PointF;", "GetGetStartHandler")]
			get {
				const string __id = "getStart.()Landroid/graphics/PointF;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
