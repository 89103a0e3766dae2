/*
 * Binds two Java classes from net/lanmeno/snap/util/thread. BackgroundThreadFactory implements
 * java.util.concurrent.ThreadFactory and can be subclassed in C#: NewThread is virtual and
 * registered with a connector, so a newThread call from Java reaches the managed override through
 * n_NewThread_Ljava_lang_Runnable_, while the base C# NewThread calls the Java implementation.
 * ExecutionUtils exposes three static void methods that marshal a Runnable, or a Context and an
 * int, in the same way as the other static wrappers.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Net.Lanmeno.Snap.Util.Thread {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='BackgroundThreadFactory']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/thread/BackgroundThreadFactory", DoNotGenerateAcw=true)]
	public class BackgroundThreadFactory : global::Java.Lang.Object, global::Java.Util.Concurrent.IThreadFactory {
		
		/// <summary>
		/// Handle of the Java class looked up by _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes base-class calls resolve against the BackgroundThreadFactory Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this binding stands
		/// for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java factory. This is also the path taken when Java
		/// hands a factory object to managed code.
		/// </summary>
		protected BackgroundThreadFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared table used for both constructors and for NewThread dispatch.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/thread/BackgroundThreadFactory", typeof (BackgroundThreadFactory));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BackgroundThreadFactory ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Start, bind, finish: SetHandle takes over the local reference before
			// FinishCreateInstance completes the ()V constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Second constructor, with signature (ILjava/lang/String;)V, which takes a priority and a
		/// thread-name prefix.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe BackgroundThreadFactory (int threadPriority, string? threadNamePrefix)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A null prefix is sent as a null handle. The local string reference is deleted in
			// finally whether or not construction fails.
			var native_threadNamePrefix = JNIEnv.NewString (threadNamePrefix);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (threadPriority);
				__args [1] = new JniArgumentValue (native_threadNamePrefix);
				// The same argument block goes to both StartCreateInstance and
				// FinishCreateInstance, so the Java constructor gets threadPriority and the prefix
				// whichever step actually runs it.
				var __o = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_threadNamePrefix);
			}
		}

		/// <summary>
		/// Cached delegate for the JNI callback of newThread.
		/// </summary>
		static Delegate cb_newThread_Ljava_lang_Runnable_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on NewThread; the runtime asks for this handler when it
		/// links a managed type to Java.
		/// </summary>
		static Delegate GetNewThread_Ljava_lang_Runnable_Handler ()
		{
			// The delegate is built on the first call and stored, so later calls reuse it.
			if (cb_newThread_Ljava_lang_Runnable_ == null)
				cb_newThread_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_NewThread_Ljava_lang_Runnable_);
			return cb_newThread_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peers for the Java this and for the Runnable
		/// without taking ownership of their references (DoNotTransfer), calls the virtual
		/// NewThread so any C# override runs, and returns the result.
		/// </summary>
		static IntPtr n_NewThread_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_r)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Util.Thread.BackgroundThreadFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __r = global::Java.Lang.Object.GetObject<Java.Lang.IRunnable> (native_r, JniHandleOwnership.DoNotTransfer);
			// The returned Thread is handed back to Java as a new local reference; a null thread
			// becomes a null handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewThread (__r));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='BackgroundThreadFactory']/method[@name='newThread' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("newThread", "(Ljava/lang/Runnable;)Ljava/lang/Thread;", "GetNewThread_Ljava_lang_Runnable_Handler")]
		public virtual unsafe Java.Lang.Thread? NewThread (Java.Lang.IRunnable? r)
		{
			// For an instance of a managed subclass, the Java method is called non-virtually. This
			// lets base.NewThread inside an override reach the Java code instead of looping back
			// through the connector.
			const string __id = "newThread.(Ljava/lang/Runnable;)Ljava/lang/Thread;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Runnable is sent as a null handle.
				__args [0] = new JniArgumentValue (r == null ? IntPtr.Zero : ((global::Java.Lang.Object) r).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Thread reference from Java is owned by the new wrapper; a null handle gives
				// null.
				var __result = global::Java.Lang.Object.GetObject<Java.Lang.Thread> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				GC.KeepAlive (r);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='ExecutionUtils']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/thread/ExecutionUtils", DoNotGenerateAcw=true)]
	public class ExecutionUtils : global::Java.Lang.Object {
		
		/// <summary>
		/// Handle of the ExecutionUtils Java class, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes base-class calls to net/lanmeno/snap/util/thread/ExecutionUtils.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle and managed type used by the Java.Lang.Object base for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ExecutionUtils object under the given ownership rule.
		/// </summary>
		protected ExecutionUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table for ExecutionUtils, separate from the one for BackgroundThreadFactory.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/thread/ExecutionUtils", typeof (ExecutionUtils));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ExecutionUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Start, bind, finish order, with no constructor arguments.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='ExecutionUtils']/method[@name='ensureMainThread' and count(parameter)=0]"
		[Register ("ensureMainThread", "()V", "")]
		public static unsafe void EnsureMainThread ()
		{
			const string __id = "ensureMainThread.()V";
			try {
				// With no parameters, a null argument pointer is passed. Any Java exception comes
				// back through this call, because the finally block is empty and catches nothing.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='ExecutionUtils']/method[@name='runOnUIThread' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("runOnUIThread", "(Ljava/lang/Runnable;)V", "")]
		public static unsafe void RunOnUIThread (Java.Lang.IRunnable? runnable)
		{
			const string __id = "runOnUIThread.(Ljava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Runnable goes to Java as a raw handle, with null passed as a null handle.
				// KeepAlive in finally holds the managed peer until the call returns.
				__args [0] = new JniArgumentValue (runnable == null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.thread']/class[@name='ExecutionUtils']/method[@name='showToast' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("showToast", "(Landroid/content/Context;I)V", "")]
		public static unsafe void ShowToast (Android.Content.Context? context, int messageRes)
		{
			const string __id = "showToast.(Landroid/content/Context;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Context first, then the int, matching the (Landroid/content/Context;I)V
				// signature.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// messageRes is passed as a plain Java int, with no check on the C# side.
				__args [1] = new JniArgumentValue (messageRes);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

	}
}
