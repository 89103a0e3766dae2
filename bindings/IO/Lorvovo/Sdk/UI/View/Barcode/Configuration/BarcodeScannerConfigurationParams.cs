/*
 * Exposes a Java enum of barcode scanner configuration keys to .NET, reaching every member through
 * JNI. All field, method and type lookups go through the shared static _members table, which is
 * bound to the Java class by its JNI name. Each constant property reads the matching Java static
 * field and wraps the returned reference as a managed peer. Key calls the Java getKey method on
 * one constant, while ValueOf and Values call the enum's static lookup methods. The class is
 * sealed and its only constructor wraps an existing Java reference, so instances come from the
 * Java side rather than from new in .NET.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.View.Barcode.Configuration
{
    /// <summary>
    /// Binds this type to the existing Java class by its slash-separated JNI name. DoNotGenerateAcw
    /// keeps the build from emitting a Java callable wrapper for it, because the Java class already
    /// exists.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("io/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams", DoNotGenerateAcw=true)]
    public sealed class BarcodeScannerConfigurationParams : global::Java.Lang.Enum {

        /// <summary>
        /// Register ties the property to the Java static field of this exact name, so the runtime
        /// can match the two.
        /// </summary>
        [Register ("BARCODE_FORMATS_FILTER")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams BarcodeFormatsFilter {
            // The lookup string is the Java field name, a dot, then the field's JNI type
            // descriptor; if either part stops matching the Java class, the lookup fails at run
            // time. The field is read again on every get, and TransferLocalRef hands the local JNI
            // reference to GetObject, which releases it once the managed peer is obtained.
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("BARCODE_FORMATS_FILTER.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BARCODE_IMAGE_GENERATION_TYPE")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams BarcodeImageGenerationType {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("BARCODE_IMAGE_GENERATION_TYPE.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CAMERA_OVERLAY_COLOR")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams CameraOverlayColor {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("CAMERA_OVERLAY_COLOR.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CANCEL_BUTTON_TITLE")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams CancelButtonTitle {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("CANCEL_BUTTON_TITLE.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ENABLE_CAMERA_BUTTON_TITLE")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams EnableCameraButtonTitle {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("ENABLE_CAMERA_BUTTON_TITLE.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ENABLE_CAMERA_EXPLANATION_TEXT")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams EnableCameraExplanationText {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("ENABLE_CAMERA_EXPLANATION_TEXT.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("FINDER_HEIGHT")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams FinderHeight {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("FINDER_HEIGHT.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("FINDER_LINE_COLOR")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams FinderLineColor {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("FINDER_LINE_COLOR.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("FINDER_LINE_WIDTH")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams FinderLineWidth {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("FINDER_LINE_WIDTH.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("FINDER_TEXT_HINT")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams FinderTextHint {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("FINDER_TEXT_HINT.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("FINDER_TEXT_HINT_COLOR")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams FinderTextHintColor {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("FINDER_TEXT_HINT_COLOR.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("FINDER_WIDTH")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams FinderWidth {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("FINDER_WIDTH.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Like every constant here, this is a key of this enum type, not a true/false value
        /// itself.
        /// </summary>
        [Register ("FLASH_ENABLED")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams FlashEnabled {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("FLASH_ENABLED.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ORIENTATION_LOCK_MODE")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams OrientationLockMode {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("ORIENTATION_LOCK_MODE.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SUCCESS_BEEP_ENABLED")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams SuccessBeepEnabled {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("SUCCESS_BEEP_ENABLED.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TOP_BAR_BACKGROUND_COLOR")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams TopBarBackgroundColor {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("TOP_BAR_BACKGROUND_COLOR.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TOP_BAR_BUTTONS_COLOR")]
        public static global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams TopBarButtonsColor {
            get { return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams>(_members.StaticFields.GetObjectValue ("TOP_BAR_BUTTONS_COLOR.Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;").Handle, JniHandleOwnership.TransferLocalRef); }
        }
        /// <summary>
        /// Returns the JNI class reference held by _members. The new modifier hides the inherited
        /// class_ref, so code in this assembly gets this Java class and not the base enum class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared _members table to the base class machinery, which uses it for field and
        /// method lookups on this instance.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// One static table shared by every instance and every static property. Static initialisers
        /// run before any static member is used, so the constant properties above can rely on it
        /// even though they are declared earlier. It names the same Java class as the Register
        /// attribute.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =
            new global::Android.Runtime.XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams", typeof (BarcodeScannerConfigurationParams));
        /// <summary>
        /// Reports the Java class this wrapper is bound to. The base class reads it, together with
        /// ThresholdType, when deciding how to dispatch calls on instances.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type that pairs with ThresholdClass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java reference as this type. The transfer
        /// argument says whether the wrapper takes over a local or global reference or leaves it
        /// with the caller. Java enum constants cannot be created with new, so no public
        /// constructor is offered.
        /// </summary>
        internal BarcodeScannerConfigurationParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        public unsafe string Key {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.configuration']/class[@name='BarcodeScannerConfigurationParams']/method[@name='getKey' and count(parameter)=0]"
            [Register ("getKey", "()Ljava/lang/String;", "")]
            get {
                // Invokes getKey on this constant without virtual dispatch and with no arguments.
                // The Java string result is copied into a .NET string, and TransferLocalRef lets
                // GetString release the local reference afterwards.
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.configuration']/class[@name='BarcodeScannerConfigurationParams']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;", "")]
        public static unsafe global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams ValueOf (string p0)
        {
            // Converts the .NET name to a Java string held by a local JNI reference that this
            // method owns and must free.
            var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
            try {
                // Reserves one argument slot on the stack, which avoids a heap allocation;
                // stackalloc is why the method is marked unsafe.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Calls the enum's static valueOf, which matches the exact, case-sensitive Java
                // constant name. ValueOf("FLASH_ENABLED") yields the constant that FlashEnabled
                // wraps, while ValueOf("FlashEnabled") matches nothing. Under the Java enum
                // contract, an unmatched name raises IllegalArgumentException and a null name
                // raises NullPointerException, and either one surfaces as an exception from this
                // call.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;", __args);
                return global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs whether valueOf returned or threw, so the argument string's local reference
                // is freed in both cases. Without it, each call would leak one entry from the
                // limited JNI local reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.view.barcode.configuration']/class[@name='BarcodeScannerConfigurationParams']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;", "")]
        public static unsafe global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams[] Values ()
        {
            // Calls the static values method, which under the Java enum contract returns a new
            // array of all constants in declaration order. GetArray copies that array into a
            // managed array of wrapped constants and releases the Java array's local reference.
            // The cast is needed because GetArray returns a plain Array.
            return (global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/lorvovo/sdk/ui/view/barcode/configuration/BarcodeScannerConfigurationParams;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Lorvovo.Sdk.UI.View.Barcode.Configuration.BarcodeScannerConfigurationParams));
        }

    }
}
