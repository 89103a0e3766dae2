/*
 * Binds a Java enum of rotation steps. .NET code can pick a rotation, read its angle in degrees,
 * find a rotation by angle, step to the next one clockwise, and look one up by name or list them
 * all. Constants are read from Java static fields on each access, and the static helpers run
 * through the _members table with arguments packed into one-slot stack buffers. The degree value
 * is read with a virtual call, so the constant's actual Java class answers, whereas the lookups
 * are static calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/entity/RotationType", DoNotGenerateAcw=true)]
	public sealed class RotationType : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/field[@name='ROTATION_0']"
		[Register ("ROTATION_0")]
		public static global::Net.Lanmeno.Snap.Entity.RotationType Rotation0 {
			get {
				// The key is the field name ROTATION_0 followed by the type descriptor. GetObject
				// takes over the returned local reference, as in every getter below.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (_members.StaticFields.GetObjectValue ("ROTATION_0.Lnet/lanmeno/snap/entity/RotationType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/field[@name='ROTATION_180']"
		[Register ("ROTATION_180")]
		public static global::Net.Lanmeno.Snap.Entity.RotationType Rotation180 {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (_members.StaticFields.GetObjectValue ("ROTATION_180.Lnet/lanmeno/snap/entity/RotationType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/field[@name='ROTATION_270']"
		[Register ("ROTATION_270")]
		public static global::Net.Lanmeno.Snap.Entity.RotationType Rotation270 {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (_members.StaticFields.GetObjectValue ("ROTATION_270.Lnet/lanmeno/snap/entity/RotationType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/field[@name='ROTATION_360']"
		[Register ("ROTATION_360")]
		public static global::Net.Lanmeno.Snap.Entity.RotationType Rotation360 {
			get {
				// Rotation360 is its own Java constant, separate from Rotation0; the binding adds
				// no equivalence between them.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (_members.StaticFields.GetObjectValue ("ROTATION_360.Lnet/lanmeno/snap/entity/RotationType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/field[@name='ROTATION_90']"
		[Register ("ROTATION_90")]
		public static global::Net.Lanmeno.Snap.Entity.RotationType Rotation90 {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (_members.StaticFields.GetObjectValue ("ROTATION_90.Lnet/lanmeno/snap/entity/RotationType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class and managed type that the base compares with an instance's
		/// runtime type when choosing how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, wrapping a handle from Java; transfer says whether this wrapper
		/// now owns that reference.
		/// </summary>
		internal RotationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/method[@name='getDegrees' and count(parameter)=0]"
		public unsafe int Degrees {
			[Register ("getDegrees", "()I", "")]
			get {
				// "getDegrees.()I" means no arguments and an int result. InvokeAbstractInt32Method
				// dispatches through the object's runtime Java class rather than binding to
				// RotationType's method, so the implementation on the constant's actual class
				// runs.
				const string __id = "getDegrees.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/method[@name='getByDegrees' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getByDegrees", "(I)Lnet/lanmeno/snap/entity/RotationType;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Entity.RotationType GetByDegrees (int degrees)
		{
			// The angle is passed as the one int argument. A null Java result becomes a null
			// wrapper, because GetObject returns null for a zero handle.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (degrees);
			return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (_members.StaticMethods.InvokeObjectMethod ("getByDegrees.(I)Lnet/lanmeno/snap/entity/RotationType;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/method[@name='rotateClockwise' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.RotationType']]"
		[Register ("rotateClockwise", "(Lnet/lanmeno/snap/entity/RotationType;)Lnet/lanmeno/snap/entity/RotationType;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Entity.RotationType RotateClockwise (global::Net.Lanmeno.Snap.Entity.RotationType type)
		{
			var __args = stackalloc JniArgumentValue [1];
			// A null type is sent as a zero handle, which Java sees as null; otherwise the
			// wrapper's handle is passed without transferring ownership.
			__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			var __rm = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (_members.StaticMethods.InvokeObjectMethod ("rotateClockwise.(Lnet/lanmeno/snap/entity/RotationType;)Lnet/lanmeno/snap/entity/RotationType;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the managed wrapper reachable until the Java call has returned, so its handle
			// cannot be released while Java still uses it as the argument.
			global::System.GC.KeepAlive (type);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lnet/lanmeno/snap/entity/RotationType;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Entity.RotationType ValueOf (string name)
		{
			// The name becomes a JNI local string; null yields a zero handle, which Java sees as
			// null.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Matches the exact name under Java enum rules: for example, "ROTATION_90" gives
				// Rotation90, while an unmatched name throws IllegalArgumentException from Java.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/lanmeno/snap/entity/RotationType;", __args);
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local string on both success and exception.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/class[@name='RotationType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lnet/lanmeno/snap/entity/RotationType;", "")]
		public static unsafe global::Net.Lanmeno.Snap.Entity.RotationType[] Values ()
		{
			// Java returns a new array on each call; it is copied to a managed array in
			// declaration order, and its Java reference is released.
			return (global::Net.Lanmeno.Snap.Entity.RotationType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lnet/lanmeno/snap/entity/RotationType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Lanmeno.Snap.Entity.RotationType));
		}

		/// <summary>
		/// Member table shared by every property and method above; all keys resolve against this
		/// JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/entity/RotationType", typeof (RotationType));
	}
}
