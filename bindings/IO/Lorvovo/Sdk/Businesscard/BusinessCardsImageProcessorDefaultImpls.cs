/*
 * Wraps a nested Java class that has no bound methods, only the peer plumbing shared with other
 * bindings. Instances come only from the internal constructor, which wraps an existing Java
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.Businesscard
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/class[@name='BusinessCardsImageProcessor.DefaultImpls']"
	[Register ("io/lorvovo/sdk/businesscard/BusinessCardsImageProcessor$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed class BusinessCardsImageProcessorDefaultImpls : global::Java.Lang.Object {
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
		/// Because this constructor is internal, managed code can only wrap existing Java objects
		/// of this class and never create new ones.
		/// </summary>
		internal BusinessCardsImageProcessorDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static member table for the nested Java class; class_ref and both threshold properties
		/// read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/businesscard/BusinessCardsImageProcessor$DefaultImpls", typeof (BusinessCardsImageProcessorDefaultImpls));
	}
}
