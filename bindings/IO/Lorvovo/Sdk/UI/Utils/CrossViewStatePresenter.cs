/*
 * Binds the abstract Java class CrossViewStatePresenter as a managed peer type. The static member
 * cache supplies its JNI class handle and managed type, and the protected constructor wraps
 * existing Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.utils']/class[@name='CrossViewStatePresenter']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/utils/CrossViewStatePresenter", DoNotGenerateAcw=true)]
	public abstract class CrossViewStatePresenter : global::Java.Lang.Object {
		/// <summary>
		/// Built once and shared; its Java name must match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/utils/CrossViewStatePresenter", typeof (CrossViewStatePresenter));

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
		/// Reachable only from subclasses, since the class is abstract; it wraps an existing
		/// handle.
		/// </summary>
		protected CrossViewStatePresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
