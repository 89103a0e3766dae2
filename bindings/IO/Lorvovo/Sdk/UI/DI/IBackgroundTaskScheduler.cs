/*
 * Exposes the Java annotation io.lorvovo.sdk.ui.di.BackgroundTaskScheduler to managed code in two
 * forms: an attribute that names that annotation, and an empty interface whose Java instances are
 * wrapped by an internal invoker. The invoker checks during construction that the handle is an
 * instance of the annotation type. It then keeps a global reference to the instance's runtime
 * class, and looks up method IDs on that class the first time each is needed, to call
 * annotationType, equals, hashCode and toString. Static callback delegates, built on first
 * request, let Java calls reach the managed object's IAnnotation members through the n_ methods.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.DI
{
    /// <summary>
    /// Declares no members of its own; the Annotation attribute above links it to the Java
    /// annotation of that name.
    /// </summary>
    [Android.Runtime.Annotation("io.lorvovo.sdk.ui.di.BackgroundTaskScheduler")]
    public class BackgroundTaskSchedulerAttribute : System.Attribute
    {
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ui.di']/interface[@name='BackgroundTaskScheduler']"
    [global::Android.Runtime.Register("io/lorvovo/sdk/ui/di/BackgroundTaskScheduler", "", "IO.Lorvovo.Sdk.UI.DI.IBackgroundTaskSchedulerInvoker")]
    public interface IBackgroundTaskScheduler : global::Java.Lang.Annotation.IAnnotation
    {
    }

    /// <summary>
    /// Wraps any Java object that implements the annotation interface; DoNotGenerateAcw means no
    /// Java callable wrapper is produced for this managed type.
    /// </summary>
    [global::Android.Runtime.Register("io/lorvovo/sdk/ui/di/BackgroundTaskScheduler", DoNotGenerateAcw = true)]
    internal class IBackgroundTaskSchedulerInvoker : global::Java.Lang.Object, IBackgroundTaskScheduler
    {
        /// <summary>
        /// Peer metadata for the annotation interface itself; java_class_ref reads its class handle
        /// for the instance check in Validate.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/di/BackgroundTaskScheduler", typeof(IBackgroundTaskSchedulerInvoker));

        /// <summary>
        /// Global reference to the runtime class of the wrapped object, not to the interface; every
        /// method ID is looked up on it, and Dispose releases it.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// Each cb_ field is static and holds one callback delegate shared by all instances, while
        /// each id_ field belongs to one instance, so every new invoker resolves its method IDs
        /// again on first use.
        /// </summary>
        private static Delegate cb_annotationType;
        private IntPtr id_annotationType;
        private static Delegate cb_equals_Ljava_lang_Object_;
        private IntPtr id_equals_Ljava_lang_Object_;
        private static Delegate cb_hashCode;
        private IntPtr id_hashCode;
        private static Delegate cb_toString;
        private IntPtr id_toString;

        private static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IBackgroundTaskScheduler GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IBackgroundTaskScheduler>(handle, transfer);
        }

        private static IntPtr Validate(IntPtr handle)
        {
            // Rejects handles whose object does not implement the annotation interface; for
            // example, a handle to a java.lang.String fails here, and both class names go into the
            // message.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "io.lorvovo.sdk.ui.di.BackgroundTaskScheduler"));
            }
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the global class reference before the base dispose runs.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Zeroing the field lets a second Dispose call skip the delete instead of freeing the
            // same reference twice.
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validate runs inside the base-constructor argument, so a handle of the wrong type throws
        /// before any peer is set up.
        /// </summary>
        public IBackgroundTaskSchedulerInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only until the current native
            // call returns.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            // Promoting it to a global reference keeps the class usable for later method-ID
            // lookups, and the local one is then deleted at once.
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Creates, on the first request, the delegate through which Java reaches n_AnnotationType,
        /// and returns that same cached delegate on every later request.
        /// </summary>
        private static Delegate GetAnnotationTypeHandler()
        {
            if (cb_annotationType == null)
                cb_annotationType = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_AnnotationType));
            return cb_annotationType;
        }

        private static IntPtr n_AnnotationType(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer for native__this without taking ownership of the handle,
            // since the Java caller still holds it.
            var __this = global::Java.Lang.Object.GetObject<IBackgroundTaskScheduler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The resulting Class is returned to Java as a new local reference for the caller to
            // use.
            return JNIEnv.ToLocalJniHandle(((global::Java.Lang.Annotation.IAnnotation)__this).AnnotationType());
        }

        public global::Java.Lang.Class AnnotationType()
        {
            // Resolved once per instance against class_ref and reused on later calls.
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID(class_ref, "annotationType", "()Ljava/lang/Class;");
            // TransferLocalRef hands the local reference returned by the call to the wrapper,
            // which becomes responsible for releasing it.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Class>(JNIEnv.CallObjectMethod(Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetEquals_Ljava_lang_Object_Handler()
        {
            if (cb_equals_Ljava_lang_Object_ == null)
                cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_Equals_Ljava_lang_Object_));
            return cb_equals_Ljava_lang_Object_;
        }

        private static bool n_Equals_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
        {
            var __this = global::Java.Lang.Object.GetObject<IBackgroundTaskScheduler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument is wrapped with DoNotTransfer as well, because the Java caller still
            // owns that reference.
            var obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_obj, JniHandleOwnership.DoNotTransfer);
            return ((global::Java.Lang.Annotation.IAnnotation)__this).Equals(obj);
        }

        public unsafe bool Equals(global::Java.Lang.Object obj)
        {
            if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "equals", "(Ljava/lang/Object;)Z");
            JValue* __args = stackalloc JValue[1];
            // A null argument is sent as a null Java reference, so the Java equals receives null
            // rather than a wrapper.
            __args[0] = new JValue(obj == null ? IntPtr.Zero : obj.Handle);
            return JNIEnv.CallBooleanMethod(Handle, id_equals_Ljava_lang_Object_, __args);
        }

        private static Delegate GetGetHashCodeHandler()
        {
            if (cb_hashCode == null)
                cb_hashCode = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetHashCode));
            return cb_hashCode;
        }

        private static int n_GetHashCode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IBackgroundTaskScheduler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((global::Java.Lang.Annotation.IAnnotation)__this).GetHashCode();
        }

        /// <summary>
        /// Hides rather than overrides the inherited method, so only calls made through a reference
        /// typed as this invoker reach the Java hashCode here.
        /// </summary>
        public new int GetHashCode()
        {
            if (id_hashCode == IntPtr.Zero)
                id_hashCode = JNIEnv.GetMethodID(class_ref, "hashCode", "()I");
            return JNIEnv.CallIntMethod(Handle, id_hashCode);
        }

        private static Delegate GetToStringHandler()
        {
            if (cb_toString == null)
                cb_toString = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_ToString));
            return cb_toString;
        }

        private static IntPtr n_ToString(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IBackgroundTaskScheduler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a Java string from the managed result and returns it as a local
            // reference.
            return JNIEnv.NewString(((global::Java.Lang.Annotation.IAnnotation)__this).ToString());
        }

        public new string ToString()
        {
            if (id_toString == IntPtr.Zero)
                id_toString = JNIEnv.GetMethodID(class_ref, "toString", "()Ljava/lang/String;");
            // GetString converts the Java string and, with TransferLocalRef, deletes the local
            // reference that CallObjectMethod returned.
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_toString), JniHandleOwnership.TransferLocalRef);
        }
    }
}
