/*
 * Managed binding for a Java scanner activity class, which it forwards calls to through JNI. Every
 * member goes through the shared static _members table, which resolves the Java class and finds
 * each Java method by a "name.(signature)" string. Arguments are packed into stack-allocated
 * JniArgumentValue arrays, with null references sent as IntPtr.Zero. A caller builds a launch
 * Intent with NewIntent, and the running activity ends through FinishWithResult or one of the
 * cancel methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Hic
{

    /// <summary>
    /// <para>An activity for Health Insurance Card scanning.</para>
    /// </summary>
    [global::Android.Runtime.Register("io/lorvovo/sdk/ui/view/hic/HealthInsuranceCardScannerActivity", DoNotGenerateAcw = true)]
    public sealed class HealthInsuranceCardScannerActivity : global::IO.Lorvovo.Sdk.UI.View.Base.BaseActivity, global::IO.Lorvovo.Sdk.UI.DI.IHasComponent
    {
        /// <summary>
        /// Raw JNI class handle, taken from the same peer table that ThresholdClass uses.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base binding machinery this class's own member table, so lookups resolve
        /// against this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Lets the binding runtime tell this exact managed type apart from subclasses when
        /// choosing how to dispatch.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }


        /// <summary>
        /// Created once per type; it pairs the Java class path with this managed type, and every
        /// member below depends on it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/view/hic/HealthInsuranceCardScannerActivity", typeof (HealthInsuranceCardScannerActivity));

        /// <summary>
        /// Wraps an existing Java object; transfer states whether this wrapper takes ownership of
        /// the reference.
        /// </summary>
        internal HealthInsuranceCardScannerActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe HealthInsuranceCardScannerActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle may already be attached, for example when Java created the object first;
            // making a second Java instance would then be wrong.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;
            JniObjectReference jniObjectReference = _members.InstanceMethods.StartCreateInstance("()V", ((object) this).GetType(), (JniArgumentValue*) null);
            // The wrapper takes ownership of the new local reference, and the handle is attached
            // before the Java constructor runs in FinishCreateInstance.
            SetHandle(jniObjectReference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", (IJavaPeerable) this, (JniArgumentValue*) null);
        }

        [Register("finishWithResult", "(Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;)V", "")]
        public unsafe void FinishWithResult(global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult healthInsuranceCardRecognitionResult)
        {
            JniArgumentValue* jniArgumentValueArray = stackalloc JniArgumentValue[1];
            // A null result is passed to Java as a null reference rather than failing here.
            jniArgumentValueArray[0] = new JniArgumentValue(healthInsuranceCardRecognitionResult == null ? IntPtr.Zero : ((global::Java.Lang.Object) healthInsuranceCardRecognitionResult).Handle);
            // Nonvirtual dispatch calls this class's Java implementation directly.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("finishWithResult.(Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;)V", (IJavaPeerable) this, jniArgumentValueArray);
            // Keeps the managed wrapper reachable until the JNI call returns, so its handle stays
            // valid during the call.
            GC.KeepAlive((object) healthInsuranceCardRecognitionResult);
        }

        /// <java-name>
        /// newIntent
        /// </java-name>
        [Register("newIntent", "(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/hic/configuration/HealthInsuranceCardScannerConfiguration;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent NewIntent(global::Android.Content.Context context, global::IO.Lorvovo.Sdk.UI.View.Hic.Configuration.HealthInsuranceCardScannerConfiguration scannerConfiguration)
        {
            JniArgumentValue* jniArgumentValueArray = stackalloc JniArgumentValue[2];
            jniArgumentValueArray[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            jniArgumentValueArray[1] = new JniArgumentValue(scannerConfiguration == null ? IntPtr.Zero : scannerConfiguration.Handle);
            // The returned local reference is handed to the new Intent wrapper, and a null Java
            // return gives null.
            global::Android.Content.Intent @object = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(_members.StaticMethods.InvokeObjectMethod("newIntent.(Landroid/content/Context;Lio/lorvovo/sdk/ui/view/hic/configuration/HealthInsuranceCardScannerConfiguration;)Landroid/content/Intent;", jniArgumentValueArray).Handle, JniHandleOwnership.TransferLocalRef);
            // Both arguments stay reachable until after the static call has read their handles.
            global::System.GC.KeepAlive((object) context);
            global::System.GC.KeepAlive((object) scannerConfiguration);
            return @object;
        }

        [Register("onCancelScanninLicenseInvalid", "()V", "")]
        public unsafe void OnCancelScanninLicenseInvalid()
        {
            // Takes no arguments, so a null argument pointer is passed.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("onCancelScanninLicenseInvalid.()V", (IJavaPeerable) this, (JniArgumentValue*) null);
        }

        [Register("onCancelScanning", "()V", "")]
        public unsafe void OnCancelScanning()
        {
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("onCancelScanning.()V", (IJavaPeerable) this, (JniArgumentValue*) null);
        }

        [Register("requestCameraPermission", "()V", "")]
        public unsafe void RequestCameraPermission()
        {
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("requestCameraPermission.()V", (IJavaPeerable) this, (JniArgumentValue*) null);
        }

        /// <java-name>
        /// EXTRACTED_FIELDS_EXTRA
        /// </java-name>
        [Register("EXTRACTED_FIELDS_EXTRA")]
        public const string ExtractedFieldsExtra = (string) "extractedFields";

        /// <java-name>
        /// RESULT_LICENSE_INVALID
        /// </java-name>
        [Register("RESULT_LICENSE_INVALID")]
        public const int ResultLicenseInvalid = (int) 501;
    }
}
