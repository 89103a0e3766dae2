/*
 * Binds an abstract Java scanner activity. Java obtains the camera fragment by calling
 * createFragment, and that call is routed through GetCreateFragmentHandler and n_CreateFragment to
 * the CreateFragment override of a managed subclass. Every other method forwards to the Java base
 * implementation nonvirtually. The runtime wraps an instance of a Java subclass that has no
 * managed type through BaseMRZScannerActivityInvoker, since this abstract class cannot be
 * instantiated.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Mrz {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/mrz/BaseMRZScannerActivity", DoNotGenerateAcw=true)]
	public abstract partial class BaseMRZScannerActivity : global::IO.Lorvovo.Sdk.UI.View.Base.BaseActivity {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/field[@name='EXTRACTED_FIELDS_EXTRA']"
		[Register ("EXTRACTED_FIELDS_EXTRA")]
		public const string ExtractedFieldsExtra = (string) "extractedFields";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/field[@name='RESULT_LICENSE_INVALID']"
		[Register ("RESULT_LICENSE_INVALID")]
		public const int ResultLicenseInvalid = (int) 501;

		/// <summary>
		/// Handle of this activity's Java class as looked up by _members.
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
		/// ThresholdClass and ThresholdType let the runtime tell an object of exactly this type
		/// from a managed subclass when choosing dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java activity. transfer decides who owns the reference.
		/// </summary>
		protected BaseMRZScannerActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate for Java calls of createFragment once it has been created.
		/// </summary>
		static Delegate cb_createFragment;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateFragment's Register attribute. It builds the delegate on first
		/// use.
		/// </summary>
		static Delegate GetCreateFragmentHandler ()
		{
			if (cb_createFragment == null)
				cb_createFragment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateFragment);
			return cb_createFragment;
		}

		/// <summary>
		/// Resolves the managed activity without taking the caller's reference and calls the
		/// subclass's CreateFragment. The fragment is returned as a new local reference for Java to
		/// own, or IntPtr.Zero if it is null.
		/// </summary>
		static IntPtr n_CreateFragment (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sdk.UI.View.Mrz.BaseMRZScannerActivity __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Mrz.BaseMRZScannerActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateFragment ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/method[@name='createFragment' and count(parameter)=0]"
		[Register ("createFragment", "()Lio/lorvovo/sdk/ui/view/mrz/BaseMRZCameraFragment;", "GetCreateFragmentHandler")]
		public unsafe abstract global::IO.Lorvovo.Sdk.UI.View.Mrz.BaseMRZCameraFragment CreateFragment ();

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/constructor[@name='BaseMRZScannerActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseMRZScannerActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The actual runtime type selects which Java class is instantiated for managed
			// subclasses.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Binding the handle first lets Java callbacks during construction find this object.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/method[@name='finishWithResult' and count(parameter)=1 and parameter[1][@type='io.lorvovo.mrzscanner.model.MRZRecognitionResult']]"
		[Register ("finishWithResult", "(Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;)V", "")]
		public unsafe void FinishWithResult (global::IO.Lorvovo.Mrzscanner.Model.MRZRecognitionResult mrzRecognitionResult)
		{
			const string __id = "finishWithResult.(Lio/lorvovo/mrzscanner/model/MRZRecognitionResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null result is sent as Java null. Otherwise the existing handle is passed.
				__args [0] = new JniArgumentValue ((mrzRecognitionResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mrzRecognitionResult).Handle);
				JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/method[@name='onCancelScanninLicenseInvalid' and count(parameter)=0]"
		[Register ("onCancelScanninLicenseInvalid", "()V", "")]
		public unsafe void OnCancelScanninLicenseInvalid ()
		{
			const string __id = "onCancelScanninLicenseInvalid.()V";
			try {
				JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
				// Runs the Java base implementation directly, so a Java override of
				// onCancelScanninLicenseInvalid is not reached through this call.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/method[@name='onCancelScanning' and count(parameter)=0]"
		[Register ("onCancelScanning", "()V", "")]
		public unsafe void OnCancelScanning ()
		{
			const string __id = "onCancelScanning.()V";
			try {
				JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
				// Nonvirtual like the others, with no arguments to marshal.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.mrz']/class[@name='BaseMRZScannerActivity']/method[@name='requestCameraPermission' and count(parameter)=0]"
		[Register ("requestCameraPermission", "()V", "")]
		public unsafe void RequestCameraPermission ()
		{
			const string __id = "requestCameraPermission.()V";
			try {
				JniObjectReference native__this = ((global::Java.Interop.IJavaPeerable) this).PeerReference;
				// Calls the activity's own Java requestCameraPermission, which is separate from
				// the fragment's method of the same name.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Member table keyed to the activity's JNI class name. All __id lookups above resolve
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/mrz/BaseMRZScannerActivity", typeof (BaseMRZScannerActivity));
	}
}
