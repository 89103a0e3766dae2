/*
 * Exposes a Java license manager to managed code and lets managed subclasses override its methods.
 * Each Java method has two paths. A public virtual member packs its arguments into JNI values and
 * calls Java through the shared _members table. A static n_ callback, which Java invokes for a
 * managed subclass, turns raw handles back into managed objects and calls that virtual member. The
 * static handler getters build and cache one delegate per callback, and the Register attributes
 * name those getters so the runtime can find them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sap
{
	[global::Android.Runtime.RegisterAttribute ("io/lorvovo/sap/SapManager", DoNotGenerateAcw=true)]
	public class SapManager : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every instance. Each call passes it a "name.signature" string, which it uses
		/// to locate the Java method.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sap/SapManager", typeof (SapManager));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Always the declared Java class. The interface invoker instead uses each wrapped object's
		/// runtime class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected SapManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SapManager () : base (  IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, for example when Java created
			// it and the managed peer is now being built. In that case a second Java object must
			// not be made.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() rather than a fixed type lets a managed subclass instantiate its
			// own Java class, so Java calls reach that subclass's overrides.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the wrapper take ownership of the new local reference and
			// adopt it as its own handle.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_isLicenseActive;
#pragma warning disable 0169
		static Delegate GetIsLicenseActiveHandler ()
		{
			// Built on first request and kept in a static field, so the runtime reuses one
			// delegate for every registration.
			if (cb_isLicenseActive == null)
				cb_isLicenseActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLicenseActive);
			return cb_isLicenseActive;
		}

		static bool n_IsLicenseActive (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sap.SapManager __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SapManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a managed override supplies the answer to the Java
			// call.
			return __this.IsLicenseActive;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsLicenseActive {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SapManager']/method[@name='isLicenseActive' and count(parameter)=0]"
			[Register ("isLicenseActive", "()Z", "GetIsLicenseActiveHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLicenseActive.()Z", this, null);
			}
		}

		static Delegate cb_getLicenseStatus;
#pragma warning disable 0169
		static Delegate GetGetLicenseStatusHandler ()
		{
			if (cb_getLicenseStatus == null)
				cb_getLicenseStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLicenseStatus);
			return cb_getLicenseStatus;
		}

		static IntPtr n_GetLicenseStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Lorvovo.Sap.SapManager __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SapManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference that Java then owns; a null result
			// becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.LicenseStatus);
		}
#pragma warning restore 0169

		public virtual unsafe global::IO.Lorvovo.Sap.SdkLicenseInfo LicenseStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SapManager']/method[@name='getLicenseStatus' and count(parameter)=0]"
			[Register ("getLicenseStatus", "()Lio/lorvovo/sap/SdkLicenseInfo;", "GetGetLicenseStatusHandler")]
			get {
				// The returned local reference is transferred, so GetObject frees it after
				// wrapping. If a managed peer is already registered for that Java object,
				// GetObject reuses it.
				return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkLicenseInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLicenseStatus.()Lio/lorvovo/sap/SdkLicenseInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_checkLicenseStatus_Lio_lorvovo_sap_SdkFeature_;
#pragma warning disable 0169
		static Delegate GetCheckLicenseStatus_Lio_lorvovo_sap_SdkFeature_Handler ()
		{
			if (cb_checkLicenseStatus_Lio_lorvovo_sap_SdkFeature_ == null)
				cb_checkLicenseStatus_Lio_lorvovo_sap_SdkFeature_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CheckLicenseStatus_Lio_lorvovo_sap_SdkFeature_);
			return cb_checkLicenseStatus_Lio_lorvovo_sap_SdkFeature_;
		}

		static IntPtr n_CheckLicenseStatus_Lio_lorvovo_sap_SdkFeature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			global::IO.Lorvovo.Sap.SapManager __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SapManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Lorvovo.Sap.SdkFeature? feature = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (native_feature, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CheckLicenseStatus (feature));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SapManager']/method[@name='checkLicenseStatus' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sap.SdkFeature']]"
		[Register ("checkLicenseStatus", "(Lio/lorvovo/sap/SdkFeature;)Ljava/lang/Boolean;", "GetCheckLicenseStatus_Lio_lorvovo_sap_SdkFeature_Handler")]
		public virtual unsafe global::Java.Lang.Boolean? CheckLicenseStatus (global::IO.Lorvovo.Sap.SdkFeature? feature)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (feature == null ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
			// The Java method returns a boxed Boolean, not a primitive. The result therefore has
			// three outcomes: true, false, or null when Java returns null.
			global::Java.Lang.Boolean? __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (_members.InstanceMethods.InvokeVirtualObjectMethod ("checkLicenseStatus.(Lio/lorvovo/sap/SdkFeature;)Ljava/lang/Boolean;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the feature wrapper reachable until Java returns. Without this, the wrapper
			// could be collected after its Handle was read, leaving Java holding a stale
			// reference.
			GC.KeepAlive (feature);
			return __ret;
		}

		static Delegate cb_checkLicenseStatusSilently_Lio_lorvovo_sap_SdkFeature_;
#pragma warning disable 0169
		static Delegate GetCheckLicenseStatusSilently_Lio_lorvovo_sap_SdkFeature_Handler ()
		{
			if (cb_checkLicenseStatusSilently_Lio_lorvovo_sap_SdkFeature_ == null)
				cb_checkLicenseStatusSilently_Lio_lorvovo_sap_SdkFeature_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CheckLicenseStatusSilently_Lio_lorvovo_sap_SdkFeature_);
			return cb_checkLicenseStatusSilently_Lio_lorvovo_sap_SdkFeature_;
		}

		static bool n_CheckLicenseStatusSilently_Lio_lorvovo_sap_SdkFeature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			global::IO.Lorvovo.Sap.SapManager __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SapManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Lorvovo.Sap.SdkFeature? feature = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SdkFeature> (native_feature, JniHandleOwnership.DoNotTransfer)!;
			return __this.CheckLicenseStatusSilently (feature);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SapManager']/method[@name='checkLicenseStatusSilently' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sap.SdkFeature']]"
		[Register ("checkLicenseStatusSilently", "(Lio/lorvovo/sap/SdkFeature;)Z", "GetCheckLicenseStatusSilently_Lio_lorvovo_sap_SdkFeature_Handler")]
		public virtual unsafe bool CheckLicenseStatusSilently (global::IO.Lorvovo.Sap.SdkFeature? feature)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (feature == null ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
			// Unlike CheckLicenseStatus, this Java method returns a primitive boolean, so the
			// result can never be null.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkLicenseStatusSilently.(Lio/lorvovo/sap/SdkFeature;)Z", this, __args);
			GC.KeepAlive (feature);
			return __rm;
		}

		static Delegate cb_install_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInstall_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_install_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_install_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Install_Landroid_content_Context_Ljava_lang_String_);
			return cb_install_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_Install_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_licenseStr)
		{
			global::IO.Lorvovo.Sap.SapManager __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SapManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// reference with the Java caller.
			string licenseStr = JNIEnv.GetString (native_licenseStr, JniHandleOwnership.DoNotTransfer)!;
			__this.Install (context, licenseStr);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SapManager']/method[@name='install' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("install", "(Landroid/content/Context;Ljava/lang/String;)V", "GetInstall_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void Install (global::Android.Content.Context? context, string? licenseStr)
		{
			// Creates a Java string held as a local reference. The finally block deletes it
			// whether or not the Java call throws, so repeated calls do not pile up local
			// references.
			IntPtr native_licenseStr = JNIEnv.NewString (licenseStr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_licenseStr);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("install.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseStr);
				// Keeps the context wrapper alive until the call has finished, for the same reason
				// as with the feature arguments.
				GC.KeepAlive (context);
			}
		}

		static Delegate cb_setLicenceErrorHandler_Lio_lorvovo_sap_ILorvovoSDKLicenseErrorHandler_;
#pragma warning disable 0169
		static Delegate GetSetLicenceErrorHandler_Lio_lorvovo_sap_ILorvovoSDKLicenseErrorHandler_Handler ()
		{
			if (cb_setLicenceErrorHandler_Lio_lorvovo_sap_ILorvovoSDKLicenseErrorHandler_ == null)
				cb_setLicenceErrorHandler_Lio_lorvovo_sap_ILorvovoSDKLicenseErrorHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLicenceErrorHandler_Lio_lorvovo_sap_ILorvovoSDKLicenseErrorHandler_);
			return cb_setLicenceErrorHandler_Lio_lorvovo_sap_ILorvovoSDKLicenseErrorHandler_;
		}

		/// <summary>
		/// Called from Java with a handler object; GetObject resolves or wraps it as a managed
		/// ILorvovoSDKLicenseErrorHandler.
		/// </summary>
		static void n_SetLicenceErrorHandler_Lio_lorvovo_sap_ILorvovoSDKLicenseErrorHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenceErrorHandler)
		{
			global::IO.Lorvovo.Sap.SapManager __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.SapManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandler licenceErrorHandler = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandler> (native_licenceErrorHandler, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLicenceErrorHandler (licenceErrorHandler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sap']/class[@name='SapManager']/method[@name='setLicenceErrorHandler' and count(parameter)=1 and parameter[1][@type='io.lorvovo.sap.ILorvovoSDKLicenseErrorHandler']]"
		[Register ("setLicenceErrorHandler", "(Lio/lorvovo/sap/ILorvovoSDKLicenseErrorHandler;)V", "GetSetLicenceErrorHandler_Lio_lorvovo_sap_ILorvovoSDKLicenseErrorHandler_Handler")]
		public virtual unsafe void SetLicenceErrorHandler (global::IO.Lorvovo.Sap.ILorvovoSDKLicenseErrorHandler? licenceErrorHandler)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast requires any managed implementation of the handler interface to derive from
			// Java.Lang.Object; any other implementation throws InvalidCastException here. A null
			// handler is passed as a Java null.
			__args [0] = new JniArgumentValue (licenceErrorHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) licenceErrorHandler).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLicenceErrorHandler.(Lio/lorvovo/sap/ILorvovoSDKLicenseErrorHandler;)V", this, __args);
			// Keeps the handler wrapper reachable only for the length of this call. Afterwards,
			// only the Java side holds a reference through the passed handle.
			GC.KeepAlive (licenceErrorHandler);
		}

	}
}
