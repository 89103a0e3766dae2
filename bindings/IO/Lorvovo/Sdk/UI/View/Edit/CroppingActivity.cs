/*
 * Exposes a Java cropping activity to managed code by forwarding each member over JNI through one
 * shared peer-members table. NewIntent builds the launch Intent from a context and a cropping
 * configuration. CloseEdit ends the activity with a FinishEdit result, and CloseEditLicenseInvalid
 * takes no result. EditedPageExtra and ResultLicenseInvalid name the intent extra key and the
 * result code a caller reads back. Managed arguments stay reachable until each native call
 * returns, and each returned Java reference is handed to its wrapper, which takes ownership of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='CroppingActivity']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/edit/CroppingActivity", DoNotGenerateAcw=true)]
	public sealed class CroppingActivity : global::IO.Lorvovo.Sdk.UI.View.Base.BaseActivity, global::IO.Lorvovo.Sdk.UI.DI.IHasComponent
	{
		/// <summary>
		/// Shared lookup table for this Java class, its method IDs and the managed type. Every
		/// member below resolves its JNI call through it, so the class name string must match the
		/// Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/edit/CroppingActivity", typeof (CroppingActivity));

		/// <summary>
		///  The edited page is sent with the intent as an extra, with this key.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='CroppingActivity']/field[@name='EDITED_PAGE_EXTRA']"
		[Register ("EDITED_PAGE_EXTRA")]
		public const string EditedPageExtra = "EDITED_PAGE_EXTRA";

		/// <summary>
		///  The activity result code that denotes that the editing ended due to an invalid SDK license.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='CroppingActivity']/field[@name='RESULT_LICENSE_INVALID']"
		[Register ("RESULT_LICENSE_INVALID")]
		public const int ResultLicenseInvalid = 501;

		/// <summary>
		/// Hides the base activity's class reference, so code that asks this type gets the handle
		/// of this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports the Java class and managed type that this
		/// binding stands for, which the runtime uses when it dispatches calls on an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference.
		/// </summary>
		internal CroppingActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='CroppingActivity']/constructor[@name='CroppingActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CroppingActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, so creating a second Java
			// object would leave one of the two without a wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance produces the Java object and SetHandle binds it to this wrapper,
			// taking over its local reference; the handle is bound between the two steps so that
			// FinishCreateInstance completes construction against this wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='CroppingActivity']/method[@name='closeEdit' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sdk.ui.view.edit.EditPolygonPresenter.FinishEdit']]"
		[Register ("closeEdit", "(Lio/lorvovo/sdk/ui/view/edit/EditPolygonPresenter$FinishEdit;)V", "")]
		public unsafe void CloseEdit (global::IO.Lorvovo.Sdk.UI.View.Edit.EditPolygonPresenter.FinishEdit finishEdit)
		{
			// The id pairs the Java method name with its JNI signature, which takes one FinishEdit
			// and returns void; it must match the Java method exactly or the lookup fails.
			const string __id = "closeEdit.(Lio/lorvovo/sdk/ui/view/edit/EditPolygonPresenter$FinishEdit;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null finishEdit crosses as a null Java reference instead of throwing here.
			__args [0] = new JniArgumentValue ((finishEdit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) finishEdit).Handle);
			// Nonvirtual call, so the method declared on this Java class runs even if the runtime
			// object overrides it.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			// Keeps finishEdit reachable until the call has returned, so its handle is not
			// released while Java may still be using it.
			global::System.GC.KeepAlive (finishEdit);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='CroppingActivity']/method[@name='closeEditLicenseInvalid' and count(parameter)=0]"
		[Register ("closeEditLicenseInvalid", "()V", "")]
		public unsafe void CloseEditLicenseInvalid ()
		{
			const string __id = "closeEditLicenseInvalid.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.edit']/class[@name='CroppingActivity']/method[@name='newIntent' and (count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.lorvovo.sdk.ui.view.edit.configuration.CroppingConfiguration'])]"
		[Register ("newIntent", "(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/edit/configuration/CroppingConfiguration;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent NewIntent (global::Android.Content.Context context, global::IO.Lorvovo.Sdk.UI.View.Edit.Configuration.CroppingConfiguration croppingConfiguration)
		{
			const string __id = "newIntent.(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/edit/configuration/CroppingConfiguration;)Landroid/content/Intent;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((croppingConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) croppingConfiguration).Handle);
			// Static call on the Java class; the result comes back as a local reference to the
			// Intent.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The Intent wrapper takes over the local reference, so it must not be freed again
			// here.
			var __r = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both arguments stay reachable until after the call, because Java received only their
			// raw handles.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (croppingConfiguration);
			return __r;
		}
	}
}
