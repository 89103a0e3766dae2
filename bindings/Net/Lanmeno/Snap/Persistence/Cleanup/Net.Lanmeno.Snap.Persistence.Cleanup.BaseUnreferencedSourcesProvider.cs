/*
 * Wraps a Java class that reports which stored documents and pages are no longer referenced, and
 * exposes its two Java getters as overridable .NET properties. Each getter works in two
 * directions. The property getter calls into Java through the shared peer-member table. The static
 * n_ method is what Java reaches when a managed subclass overrides the property. The constructor
 * builds the Java object from a page store strategy and binds it to this peer, and that must
 * happen before any property is read.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using System.Collections;
using Java.Interop;
using Android.Util;

namespace Net.Lanmeno.Snap.Persistence.Cleanup
{
	/// <summary>
	/// <para>Skeletal implementation of {@link net.lanmeno.snap.persistence.cleanup.UnreferencedSourcesProvider}. </para>
	/// </summary>
	/// <java-name>
	/// net/lanmeno/snap/persistence/cleanup/BaseUnreferencedSourcesProvider
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/persistence/cleanup/BaseUnreferencedSourcesProvider", DoNotGenerateAcw=true)]
	public class BaseUnreferencedSourcesProvider : global::Java.Lang.Object, global::Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProvider {

		/// <summary>
		/// Peer-member table keyed by the Java class name and this managed type. Every method
		/// lookup and instance creation below goes through it, so the string must match the Java
		/// class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/persistence/cleanup/BaseUnreferencedSourcesProvider", typeof (BaseUnreferencedSourcesProvider));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through the peer-member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this names the Java class and the managed type that this
		/// wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference.
		/// </summary>
		protected BaseUnreferencedSourcesProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Handler delegate, created on the first request and reused on every later one.
		/// </summary>
		static Delegate cb_getUnreferencedDocuments;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on UnreferencedDocuments names this method. When a managed
		/// subclass overrides the property, the runtime calls it to get the entry point that Java
		/// calls reach.
		/// </summary>
		static Delegate GetGetUnreferencedDocumentsHandler ()
		{
			if (cb_getUnreferencedDocuments == null)
				cb_getUnreferencedDocuments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnreferencedDocuments);
			return cb_getUnreferencedDocuments;
		}

		/// <summary>
		/// Entry point for calls from Java. It finds the existing peer without taking over the
		/// caller's reference, reads the possibly overridden property, and returns a new local
		/// reference to a Java collection holding the result.
		/// </summary>
		static IntPtr n_GetUnreferencedDocuments (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.BaseUnreferencedSourcesProvider __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.BaseUnreferencedSourcesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaCollection<global::Android.Util.Pair>.ToLocalJniHandle (__this.UnreferencedDocuments);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Skeletal implementation of {@link net.lanmeno.snap.persistence.cleanup.UnreferencedSourcesProvider#getUnreferencedDocuments()}. The returned collection contains {@link android.util.Pair}s with ids. </para>
		/// </summary>
		/// <java-name>
		/// getUnreferencedDocuments
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Android.Util.Pair> UnreferencedDocuments {
			// Ties the getter to the Java method name and signature, and to the handler above for
			// overrides.
			[Register ("getUnreferencedDocuments", "()Ljava/util/Collection;", "GetGetUnreferencedDocumentsHandler")]
			get {
				const string __id = "getUnreferencedDocuments.()Ljava/util/Collection;";
				// If this instance is a managed subclass, the call is made non-virtually on this
				// Java class, so an override that calls base does not loop back into itself.
				global::Java.Interop.JniObjectReference native_ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned collection wrapper ownership of the local
				// reference the Java method produced, so none is left behind per call.
				return global::Android.Runtime.JavaCollection<global::Android.Util.Pair>.FromJniHandle (native_ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUnreferencedSDKPages;
#pragma warning disable 0169
		static Delegate GetGetUnreferencedSDKPagesHandler ()
		{
			if (cb_getUnreferencedSDKPages == null)
				cb_getUnreferencedSDKPages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnreferencedSDKPages);
			return cb_getUnreferencedSDKPages;
		}

		/// <summary>
		/// Follows the same path as the documents handler, but converts a collection of page id
		/// strings instead of pairs.
		/// </summary>
		static IntPtr n_GetUnreferencedSDKPages (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Lanmeno.Snap.Persistence.Cleanup.BaseUnreferencedSourcesProvider __this = global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Persistence.Cleanup.BaseUnreferencedSourcesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (__this.UnreferencedSDKPages);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Skeletal implementation of {@link net.lanmeno.snap.persistence.cleanup.UnreferencedSourcesProvider#getUnreferencedSDKPages()}. The returned collection contains page ids. </para>
		/// </summary>
		/// <java-name>
		/// getUnreferencedSDKPages
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> UnreferencedSDKPages {
			[Register ("getUnreferencedSDKPages", "()Ljava/util/Collection;", "GetGetUnreferencedSDKPagesHandler")]
			get {
				const string __id = "getUnreferencedSDKPages.()Ljava/util/Collection;";
				global::Java.Interop.JniObjectReference native_ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/class[@name='BaseUnreferencedSourcesProvider']/constructor[@name='BaseUnreferencedSourcesProvider' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.persistence.PageStoreStrategy']]"
		[Register (".ctor", "(Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", "")]
		public unsafe BaseUnreferencedSourcesProvider (global::Net.Lanmeno.Snap.Persistence.PageStoreStrategy pageStoreStrategy)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// One argument slot on the stack, holding the strategy's Java reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (pageStoreStrategy);
			// StartCreateInstance and FinishCreateInstance split creation so the new handle can be
			// bound to this peer in between. GetType() lets a managed subclass get its own Java
			// counterpart.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lnet/lanmeno/snap/persistence/PageStoreStrategy;)V", this, __args);
			// Only the raw reference went to Java, so the strategy wrapper is kept alive until the
			// constructor call has returned.
			global::System.GC.KeepAlive (pageStoreStrategy);
		}

	}
}
