/*
 * Wraps the Java class com.github.rjeschke.neetutils.dispose.Disposer, a subclass of
 * java.lang.ref.WeakReference, for managed code. The public constructor builds the Java object
 * from a referent and a disposable. IsDisposed and Dispose forward to the Java methods through the
 * shared _members table. The static n_ callbacks let Java calls reach managed overrides, and each
 * callback's delegate is cached in a static field on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Rjeschke.Neetutils.Dispose {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.rjeschke.neetutils.dispose']/class[@name='Disposer']"
	[global::Android.Runtime.Register ("com/github/rjeschke/neetutils/dispose/Disposer", DoNotGenerateAcw=true)]
	public partial class Disposer : global::Java.Lang.Ref.WeakReference {
		/// <summary>
		/// Returns the JNI class handle held by _members, hiding the member of the same name in the
		/// base class.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Wraps a Java object that already exists, and transfer says who owns the incoming
		/// reference.
		/// </summary>
		protected Disposer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_isDisposed;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the same cached instance after
		/// that.
		/// </summary>
		static Delegate GetIsDisposedHandler ()
		{
			if (cb_isDisposed == null)
				cb_isDisposed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDisposed);
			return cb_isDisposed;
		}

		/// <summary>
		/// Java calls this entry point. It finds the managed peer without taking ownership of the
		/// handle, then reads the virtual IsDisposed so a managed override gives the answer.
		/// </summary>
		static bool n_IsDisposed (IntPtr jnienv, IntPtr native__this)
		{
			Com.Github.Rjeschke.Neetutils.Dispose.Disposer __this = global::Java.Lang.Object.GetObject<Com.Github.Rjeschke.Neetutils.Dispose.Disposer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDisposed;
		}

		public virtual unsafe bool IsDisposed {
			[Register ("isDisposed", "()Z", "GetIsDisposedHandler")]
			get {
				const string __id = "isDisposed.()Z";
				try {
					// Looks up the Java isDisposed() method by name and signature. The null
					// argument list means it takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			// Same lookup as n_IsDisposed, calling the virtual Dispose so a managed override runs.
			Com.Github.Rjeschke.Neetutils.Dispose.Disposer __this = global::Java.Lang.Object.GetObject<Com.Github.Rjeschke.Neetutils.Dispose.Disposer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispose ();
		}

		[global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler")]
		public unsafe virtual void Dispose ()
		{
			const string __id = "dispose.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Every member in this class shares this table, which is keyed by the Java class name and
		/// the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/rjeschke/neetutils/dispose/Disposer", typeof (Disposer));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.rjeschke.neetutils.dispose']/class[@name='Disposer']/constructor[@name='Disposer' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.github.rjeschke.neetutils.dispose.Disposable']]"
		[Register (".ctor", "(Ljava/lang/Object;Lcom/github/rjeschke/neetutils/dispose/Disposable;)V", "")]
		public unsafe Disposer (global::Java.Lang.Object referent, global::Com.Github.Rjeschke.Neetutils.Dispose.IDisposable disposable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object exists for this peer, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A null argument is passed to Java as IntPtr.Zero, which Java sees as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((referent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) referent).Handle);
			__args [1] = new JniArgumentValue ((disposable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) disposable).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Lcom/github/rjeschke/neetutils/dispose/Disposable;)V", GetType (), __args);
			// The handle is set between the start and finish calls, so the managed peer is bound
			// to the new Java object before construction completes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Lcom/github/rjeschke/neetutils/dispose/Disposable;)V", this, __args);
			// Keeps both arguments reachable until the JNI calls that use their raw handles have
			// returned.
			GC.KeepAlive (referent);
			GC.KeepAlive (disposable);
		}
	}
}
