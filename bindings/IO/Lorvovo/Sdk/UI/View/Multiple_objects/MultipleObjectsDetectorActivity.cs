/*
 * Exposes a sealed Android activity from a Java library that finds several objects, to managed
 * code. A caller builds its launch Intent with NewIntent, starts it, and reads the returned pages
 * from the result Intent with ParseActivityResult. Instance actions call the Java implementations
 * directly through non-virtual JNI calls, as the class is sealed and has no managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Multiple_objects
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/class[@name='MultipleObjectsDetectorActivity']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/multiple_objects/MultipleObjectsDetectorActivity", DoNotGenerateAcw=true)]
	public sealed class MultipleObjectsDetectorActivity : global::IO.Lorvovo.Sdk.UI.View.Base.BaseActivity, global::IO.Lorvovo.Sdk.UI.DI.IHasComponent
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/class[@name='MultipleObjectsDetectorActivity']/field[@name='RESULT_LICENSE_INVALID']"
		[Register ("RESULT_LICENSE_INVALID")]
		public const int ResultLicenseInvalid = (int) 502;

		/// <summary>
		/// One table resolves the Java class and caches method IDs for every static and instance
		/// call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/multiple_objects/MultipleObjectsDetectorActivity", typeof (MultipleObjectsDetectorActivity));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java activity; it is internal, so only the binding runtime can use it.
		/// </summary>
		internal MultipleObjectsDetectorActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/class[@name='MultipleObjectsDetectorActivity']/constructor[@name='MultipleObjectsDetectorActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MultipleObjectsDetectorActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound to a Java object, for example one the Android framework created, so no
			// new instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// No arguments; the Java no-argument constructor is looked up through the "()V"
			// signature.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/class[@name='MultipleObjectsDetectorActivity']/method[@name='newIntent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.lorvovo.sdk.ui.view.multiple_objects.configuration.MultipleObjectsDetectorConfiguration']]"
		[Register ("newIntent", "(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/multiple_objects/configuration/MultipleObjectsDetectorConfiguration;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent NewIntent (global::Android.Content.Context context, global::IO.Lorvovo.Sdk.UI.View.Multiple_objects.Configuration.MultipleObjectsDetectorConfiguration multipleObjectsDetectorConfiguration)
		{
			// Static call, so no activity instance is needed to build the launch Intent.
			const string __id = "newIntent.(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/multiple_objects/configuration/MultipleObjectsDetectorConfiguration;)Landroid/content/Intent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((multipleObjectsDetectorConfiguration == null) ? IntPtr.Zero : multipleObjectsDetectorConfiguration.Handle);
				// A null context or configuration reaches Java as null; the Java method decides
				// what that means.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Done in finally so both wrappers stay alive until the native call ends, even
				// when it throws.
				GC.KeepAlive (context);
				GC.KeepAlive (multipleObjectsDetectorConfiguration);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/class[@name='MultipleObjectsDetectorActivity']/method[@name='onCancelSnapping' and count(parameter)=0]"
		[Register ("onCancelSnapping", "()V", "")]
		public unsafe void OnCancelSnapping ()
		{
			const string __id = "onCancelSnapping.()V";
			try {
				// Non-virtual dispatch runs exactly the Java implementation in this class.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/class[@name='MultipleObjectsDetectorActivity']/method[@name='onCancelSnappingLicenseInvalid' and count(parameter)=0]"
		[Register ("onCancelSnappingLicenseInvalid", "()V", "")]
		public unsafe void OnCancelSnappingLicenseInvalid ()
		{
			const string __id = "onCancelSnappingLicenseInvalid.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/class[@name='MultipleObjectsDetectorActivity']/method[@name='parseActivityResult' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("parseActivityResult", "(Landroid/content/Intent;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> ParseActivityResult (global::Android.Content.Intent data)
		{
			// Meant for the Intent delivered with the activity result; a null `data` reaches Java
			// as null.
			const string __id = "parseActivityResult.(Landroid/content/Intent;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned java.util.List and takes ownership of its local reference.
				return global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the Intent wrapper alive until the call finishes, so its handle is not
				// released early.
				GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.multiple_objects']/class[@name='MultipleObjectsDetectorActivity']/method[@name='requestCameraPermission' and count(parameter)=0]"
		[Register ("requestCameraPermission", "()V", "")]
		public unsafe void RequestCameraPermission ()
		{
			const string __id = "requestCameraPermission.()V";
			try {
				// Like the other instance actions, this calls the Java method non-virtually on
				// this activity's own Java object.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
