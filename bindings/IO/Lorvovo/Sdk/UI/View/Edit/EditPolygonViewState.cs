/*
 * Binds the Java class registered as IEditPolygonView$State, a mutable holder for a need-detect
 * flag and a rotation. Each property read or write is a nonvirtual JNI call to the matching Java
 * getter or setter, so the values live in the Java object and nothing is cached on the managed
 * side. The public constructor creates a fresh Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonViewState']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView$State", DoNotGenerateAcw=true)]
	public sealed class EditPolygonViewState : global::Java.Lang.Object
	{
		/// <summary>
		/// The registered Java name differs from the managed class name. Lookups use the Java name,
		/// so this string must stay in step with the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/IEditPolygonView$State", typeof (EditPolygonViewState));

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

		internal EditPolygonViewState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonViewState']/constructor[@name='EditPolygonViewState' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EditPolygonViewState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonViewState']/method[@name='getNeedDetect' and count(parameter)=0]"
		public unsafe bool NeedDetect {
			// The getter and setter are registered separately, each bound to its own Java method
			// and signature.
			[Register ("getNeedDetect", "()Z", "")]
			get {
				const string __id = "getNeedDetect.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setNeedDetect", "(Z)V", "")]
			set {
				const string __id = "setNeedDetect.(Z)V";
				var __args = stackalloc JniArgumentValue [1];
				// The bool crosses as a JNI boolean, so no object reference is involved.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='EditPolygonViewState']/method[@name='getRotation' and count(parameter)=0]"
		public unsafe global::Net.Lanmeno.Snap.Entity.RotationType Rotation {
			[Register ("getRotation", "()Lnet/lanmeno/snap/entity/RotationType;", "")]
			get {
				const string __id = "getRotation.()Lnet/lanmeno/snap/entity/RotationType;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned RotationType wrapper takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.RotationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRotation", "(Lnet/lanmeno/snap/entity/RotationType;)V", "")]
			set {
				const string __id = "setRotation.(Lnet/lanmeno/snap/entity/RotationType;)V";
				var __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a null reference; otherwise the wrapper's handle is
				// passed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				// Keeps value reachable until the setter returns.
				global::System.GC.KeepAlive (value);
			}
		}
	}
}
