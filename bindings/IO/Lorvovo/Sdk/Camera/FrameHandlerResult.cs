/*
 * Wraps an abstract Java result type with two nested subclasses: Success, which carries a value,
 * and Failure, which carries an error. Both payloads surface in C# as Java.Lang.Object, so callers
 * must cast them to the concrete type they expect. Code that receives a FrameHandlerResult, for
 * example through IBaseResultHandler.Handle, can type-test for Success or Failure before reading
 * Value or Error. Each nested class has its own JNI member cache keyed to its nested Java name, so
 * its constructor and getter resolve against that class and not the base.
 * FrameHandlerResultInvoker is a concrete wrapper for a handle that is known only as the abstract
 * type.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Net.Lanmeno.Snap.Camera;
using Java.Lang;

namespace IO.Lorvovo.Sdk.Camera
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.camera']/class[@name='FrameHandlerResult']"
	
	/**
	 * Class describing the result of a frame processing task
	 *
	 * @param <T> output
	 * @param <E> error
	 */
	[Register ("io/lorvovo/sdk/camera/FrameHandlerResult", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T", "E"})]
	public abstract partial class FrameHandlerResult : Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/camera/FrameHandlerResult", typeof (FrameHandlerResult));
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Protected, so C# code cannot create the abstract base directly and can only wrap a
		// handle through a subclass.
		protected FrameHandlerResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.camera']/class[@name='FrameHandlerResult']/class[@name='Success']"

		/**
		 * Successful result
		 * @param <T>
		 */
		[global::Android.Runtime.Register ("io/lorvovo/sdk/camera/FrameHandlerResult$Success", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public sealed partial class Success : global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult {

			// The '$' name targets the nested Java class; using the base class name would look up
			// the constructor and getValue on the wrong class.
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/camera/FrameHandlerResult$Success", typeof (Success));
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			// 'new' hides the base property, so Success.class_ref returns the nested class rather
			// than the abstract one.
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			internal Success (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.camera']/class[@name='FrameHandlerResult']/class[@name='Success']/constructor[@name='FrameHandlerResult.Success' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register (".ctor", "(Ljava/lang/Object;)V", "")]
			public unsafe Success (Java.Lang.Object value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle already set means the Java object was created elsewhere, so
				// construction is skipped.
				if (Handle != IntPtr.Zero)
					return;

				// This local reference to the argument is released in the finally block, whether
				// or not construction succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Start allocates the Java object, SetHandle takes ownership of the returned
					// local reference, and Finish runs the one-argument constructor with the same
					// argument array; this order is required.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java constructor has used its handle, so the
					// managed wrapper cannot be collected mid-call.
					global::System.GC.KeepAlive (value);
				}
			}

			public unsafe Java.Lang.Object Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.camera']/class[@name='FrameHandlerResult']/class[@name='Success']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()Ljava/lang/Object;", "")]
				get {
					const string __id = "getValue.()Ljava/lang/Object;";
					try {
						// A non-virtual call to getValue; the returned local reference passes to
						// the new wrapper (TransferLocalRef), and the caller casts it to the
						// expected type.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.camera']/class[@name='FrameHandlerResult']/class[@name='Failure']"
		/**
		 * Failed result
		 *
		 * @param <E>
		 */
		[global::Android.Runtime.Register ("io/lorvovo/sdk/camera/FrameHandlerResult$Failure", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E"})]
		public sealed partial class Failure : global::IO.Lorvovo.Sdk.Camera.FrameHandlerResult {

			// Mirrors Success: this cache is keyed to the nested Failure class, so getError and
			// the constructor resolve there.
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/camera/FrameHandlerResult$Failure", typeof (Failure));
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			// Hides the base class_ref so that it returns the Failure class handle.
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			internal Failure (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.camera']/class[@name='FrameHandlerResult']/class[@name='Failure']/constructor[@name='FrameHandlerResult.Failure' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register (".ctor", "(Ljava/lang/Object;)V", "")]
			public unsafe Failure (Java.Lang.Object error) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An existing handle means the Java object already exists, so no second one is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				// The local reference to error is freed in the finally block even if construction
				// throws, and KeepAlive holds error until the call returns.
				IntPtr native_error = JNIEnv.ToLocalJniHandle (error);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_error);
					// The same Start, SetHandle, Finish sequence as Success, with the error passed
					// as the single constructor argument.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_error);
					global::System.GC.KeepAlive (error);
				}
			}

			public unsafe Java.Lang.Object Error {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.camera']/class[@name='FrameHandlerResult']/class[@name='Failure']/method[@name='getError' and count(parameter)=0]"
				[Register ("getError", "()Ljava/lang/Object;", "")]
				get {
					const string __id = "getError.()Ljava/lang/Object;";
					try {
						// The wrapper takes ownership of the returned local reference; the error
						// comes back untyped as Java.Lang.Object.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.camera']/class[@name='FrameHandlerResult']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/camera/FrameHandlerResult", DoNotGenerateAcw=true)]
	internal partial class FrameHandlerResultInvoker : FrameHandlerResult {

		/// <summary>
		/// Keyed to the abstract class name but tied to the invoker type, so lookups use the Java
		/// class while the managed peer type is the concrete invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/camera/FrameHandlerResult", typeof (FrameHandlerResultInvoker));
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing handle; the transfer argument says whether this wrapper owns the
		/// reference.
		/// </summary>
		public FrameHandlerResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

	}
}
