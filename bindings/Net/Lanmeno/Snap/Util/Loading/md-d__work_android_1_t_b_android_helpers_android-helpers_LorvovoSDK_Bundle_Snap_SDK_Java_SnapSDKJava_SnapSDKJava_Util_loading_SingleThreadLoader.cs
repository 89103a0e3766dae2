/*
 * Binds an abstract Java loader, a subclass of Android's Loader, whose one abstract method
 * DoInBackground a managed subclass implements. Java calls reach that implementation through
 * GetDoInBackgroundHandler and n_DoInBackground. When a Java object of this type reaches managed
 * code without a managed subclass, the runtime wraps it in SingleThreadLoaderInvoker, which
 * forwards DoInBackground back to Java. The Java class has a type parameter D, which appears here
 * only as Java.Lang.Object, so callers must cast results themselves.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Util.Loading {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap.util.loading']/class[@name='SingleThreadLoader']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/loading/SingleThreadLoader", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"D"})]
	public abstract class SingleThreadLoader : global::Android.Content.Loader {

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/loading/SingleThreadLoader", typeof (SingleThreadLoader));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SingleThreadLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.util.loading']/class[@name='SingleThreadLoader']/constructor[@name='SingleThreadLoader' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SingleThreadLoader (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the wrapper is being made for one that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// GetType() is the managed subclass, so the Java object created is of that subclass's
			// Java class, which carries the native hook for DoInBackground.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.loading']/class[@name='SingleThreadLoader']/method[@name='doInBackground' and count(parameter)=0]"
		[Register ("doInBackground", "()Ljava/lang/Object;", "GetDoInBackgroundHandler")]
		protected abstract global::Java.Lang.Object DoInBackground ();

		// Created once on first request and then reused for all instances.
		static Delegate cb_doInBackground;
		static Delegate GetDoInBackgroundHandler ()
		{
			if (cb_doInBackground == null)
				cb_doInBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DoInBackground);
			return cb_doInBackground;
		}

		// Called from Java: it borrows the references, runs the managed subclass's DoInBackground,
		// and returns a new local reference to the result, or a zero handle for null.
		static IntPtr n_DoInBackground (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Lanmeno.Snap.Util.Loading.SingleThreadLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DoInBackground ());
		}

	}

	/// <summary>
	/// Registered under the same Java name as the abstract class it stands in for.
	/// </summary>
	[global::Android.Runtime.Register ("net/lanmeno/snap/util/loading/SingleThreadLoader", DoNotGenerateAcw=true)]
	internal class SingleThreadLoaderInvoker : SingleThreadLoader {

		public SingleThreadLoaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Its own cache, keyed to the invoker type, so ThresholdType below reports the invoker
		/// rather than the abstract class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/util/loading/SingleThreadLoader", typeof (SingleThreadLoaderInvoker));

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.util.loading']/class[@name='SingleThreadLoader']/method[@name='doInBackground' and count(parameter)=0]"
		[Register ("doInBackground", "()Ljava/lang/Object;", "GetDoInBackgroundHandler")]
		protected override unsafe global::Java.Lang.Object DoInBackground ()
		{
			const string __id = "doInBackground.()Ljava/lang/Object;";
			// Dispatches virtually in Java, because the wrapped object's Java class supplies the
			// body of the abstract method.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Wraps the returned local reference and takes ownership of it; a Java null gives
			// null.
			return (global::Java.Lang.Object) global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

}
