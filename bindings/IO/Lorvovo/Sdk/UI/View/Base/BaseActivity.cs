/*
 * Binds the Java activity BaseActivity, which extends AndroidX AppCompatActivity. It exposes
 * Component, a read-only property backed by the Java getter getComponent. The property makes a JNI
 * call and wraps the returned object. Other SDK activity bindings derive from this class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Base {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.base']/class[@name='BaseActivity']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/base/BaseActivity", DoNotGenerateAcw=true)]
	public class BaseActivity : global::AndroidX.AppCompat.App.AppCompatActivity {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/base/BaseActivity", typeof (BaseActivity));

		/// <summary>
		/// Declared new to hide AppCompatActivity's class_ref, so this level returns its own Java
		/// class.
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

		protected BaseActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.di']/interface[@name='HasComponent']/method[@name='getComponent' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Object Component {
			// The SDK's activities implement HasComponent; each hands out its own component, so the
			// call is virtual.
			[Register ("getComponent", "()Ljava/lang/Object;", "GetGetComponentHandler")]
			get {
				// Name plus JNI signature: no parameters, returns java.lang.Object.
				const string __id = "getComponent.()Ljava/lang/Object;";
				// The call returns a JNI local reference that is still owned by this managed code.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands that local reference to the wrapper, which releases it; a
				// null result yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
