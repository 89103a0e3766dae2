/*
 * Binds the abstract Java class Operation, which implements Android's Parcelable, so instances can
 * be written into a Parcel. Because Operation is abstract in managed code, OperationInvoker gives
 * the runtime a concrete type to wrap a Java Operation whose exact subclass has no binding. Its
 * overrides forward DescribeContents and WriteToParcel into the Java object through JNI. Both
 * types register the same Java class name but keep separate member caches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Process {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.process']/class[@name='Operation']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/Operation", DoNotGenerateAcw=true)]
	public abstract class Operation : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Cache for the abstract binding; OperationInvoker keeps its own so each reports its own
		/// managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/process/Operation", typeof (Operation));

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
		/// Wraps an existing Java Operation; subclasses such as OperationInvoker chain to it.
		/// </summary>
		protected Operation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='android.os']/interface[@name='Parcelable']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public abstract int DescribeContents ();

		// Metadata.xml XPath method reference: path="/api/package[@name='android.os']/interface[@name='Parcelable']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public abstract void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags);
	}

	/// <summary>
	/// Registered under Operation's Java name so a handle of that Java type can be wrapped in this
	/// concrete class.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/Operation", DoNotGenerateAcw=true)]
	internal class OperationInvoker : Operation {
		/// <summary>
		/// Public so the runtime can construct the invoker when it wraps a Java Operation handle.
		/// </summary>
		public OperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to OperationInvoker so ManagedPeerType yields the invoker, not the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/process/Operation", typeof (OperationInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			// The id joins the Java method name and its JNI signature; it keys the cached method
			// ID.
			const string __id = "describeContents.()I";
			// Calls the Java implementation virtually; an abstract method has no base body that a
			// non-virtual call could target.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				// Two JNI argument slots on the stack, in signature order: the Parcel, then the
				// int flags.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Parcel is sent as a null JNI reference, IntPtr.Zero; otherwise its raw
				// handle is passed as it is.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps dest reachable until the call returns, so finalization cannot release its
				// handle while Java is still writing to it.
				GC.KeepAlive (dest);
			}
		}
	}
}
