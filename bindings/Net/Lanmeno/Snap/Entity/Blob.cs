/*
 * Wraps a Java object, reached over JNI, that is built from two path strings and read back through
 * two string getters. The constructor makes Java copies of both strings, creates the Java object
 * and frees the copies. Each property calls its Java getter and converts the returned reference to
 * a managed string. A cached callback per property lets a managed subclass override it and still
 * answer calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Entity {
	/// <java-name>
	/// net/lanmeno/snap/entity/Blob
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/entity/Blob", DoNotGenerateAcw=true)]
	public class Blob : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle held by _members, read on each access rather than stored in this
		/// type.
		/// </summary>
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
		/// Used by the runtime to wrap a Java instance that reached managed code without a peer;
		/// transfer decides whether this peer takes over the given reference.
		/// </summary>
		protected Blob (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe Blob (string localPath, string remotePath) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, as when Java-side
			// construction activates this peer, so a second object is not created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
			// These Java string local references are deleted in the finally block, even if
			// construction throws.
			IntPtr native_localPath = JNIEnv.NewString (localPath);
			IntPtr native_remotePath = JNIEnv.NewString (remotePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_localPath);
				__args [1] = new JniArgumentValue (native_remotePath);
				// For a managed subclass this allocates the subclass's own Java type. SetHandle
				// then owns the local reference as this peer's handle, and FinishCreateInstance
				// runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_localPath);
				JNIEnv.DeleteLocalRef (native_remotePath);
			}
		}

		static Delegate cb_getLocalPath;
		static Delegate GetGetLocalPathHandler ()
		{
			if (cb_getLocalPath == null)
				cb_getLocalPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalPath);
			return cb_getLocalPath;
		}

		static IntPtr n_GetLocalPath (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this belongs to the calling JNI frame, so it is wrapped with DoNotTransfer
			// and left for JNI to release.
			global::Net.Lanmeno.Snap.Entity.Blob __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the property runs any managed override; the new string reference is handed
			// to the Java caller.
			return JNIEnv.NewString (__this.LocalPath);
		}

		/// <java-name>
		/// getLocalPath
		/// </java-name>
		public virtual unsafe string LocalPath {
			[global::Android.Runtime.Register ("getLocalPath", "()Ljava/lang/String;", "GetGetLocalPathHandler")]
			get {
				const string __id = "getLocalPath.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString converts the result and frees the local reference; a null Java
					// string gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRemotePath;
		static Delegate GetGetRemotePathHandler ()
		{
			if (cb_getRemotePath == null)
				cb_getRemotePath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRemotePath);
			return cb_getRemotePath;
		}

		static IntPtr n_GetRemotePath (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Entity.Blob __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.Blob> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RemotePath);
		}

		/// <java-name>
		/// getRemotePath
		/// </java-name>
		public virtual unsafe string RemotePath {
			[global::Android.Runtime.Register ("getRemotePath", "()Ljava/lang/String;", "GetGetRemotePathHandler")]
			get {
				const string __id = "getRemotePath.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Binds the Java class name to this type; the handles, thresholds and method calls above
		/// all resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/entity/Blob", typeof (global::Net.Lanmeno.Snap.Entity.Blob));
	}
}
