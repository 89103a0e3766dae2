/*
 * Exposes a Java enum of status constants to C#. Static properties read each constant from its
 * Java static field through the shared _members table, and the methods forward to the Java enum. A
 * constant converts both ways with an integer id: DatabaseId reads the constant's number, and
 * GetByDatabaseId finds a constant by that number. ValueOf and Values provide lookup by name and
 * the full list, and every JNI local reference is released by the call that creates it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Entity
{
    /// <summary>
    /// Registered against the existing Java class with no Java wrapper produced, so the Java enum
    /// alone defines which constants exist.
    /// </summary>
    [global::Android.Runtime.Register("net/lanmeno/snap/entity/OcrStatus", DoNotGenerateAcw=true)]
    public sealed class OcrStatus : global::Java.Lang.Enum
    {
        /// <summary>
        /// Each getter resolves the field from name.descriptor and passes the fresh local reference
        /// to GetObject, which takes ownership of it.
        /// </summary>
        [global::Android.Runtime.Register("DONE")]
        public static OcrStatus Done { get {
            const string __id = "DONE.Lnet/lanmeno/snap/entity/OcrStatus;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<OcrStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("NOT_SCHEDULED")]
        public static OcrStatus NotScheduled { get {
            const string __id = "NOT_SCHEDULED.Lnet/lanmeno/snap/entity/OcrStatus;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<OcrStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("PENDING")]
        public static OcrStatus Pending { get {
            const string __id = "PENDING.Lnet/lanmeno/snap/entity/OcrStatus;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<OcrStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// The C# name PendingForced is only for callers; the Java field PENDING_FORCED named in
        /// __id decides which constant is read.
        /// </summary>
        [global::Android.Runtime.Register("PENDING_FORCED")]
        public static OcrStatus PendingForced { get {
            const string __id = "PENDING_FORCED.Lnet/lanmeno/snap/entity/OcrStatus;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<OcrStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("PENDING_ON_CHARGER")]
        public static OcrStatus PendingOnCharger { get {
            const string __id = "PENDING_ON_CHARGER.Lnet/lanmeno/snap/entity/OcrStatus;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<OcrStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("RUNNING")]
        public static OcrStatus Running { get {
            const string __id = "RUNNING.Lnet/lanmeno/snap/entity/OcrStatus;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<OcrStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// This class path must match the Register attribute on the class, since every constant and
        /// method below resolves through _members.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/entity/OcrStatus", typeof (OcrStatus));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class held by _members, for use by the base class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this handle constructor to wrap statuses returned by Java. Because it
        /// is internal, outside code cannot create new statuses.
        /// </summary>
        internal OcrStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='OcrStatus' and count(implements)=0 and count(extends)=0]/method[@abstract='true' and @challenged='false' and @final='false' and @name='getDatabaseId' and count(parameter)=0 and descendant::return-type[@cs-managed-parameters='' and @is-byref='false' and @java-name='int' and @jni-managed-parameters='' and @jni-type='I']]"
        public unsafe int DatabaseId {
            // getDatabaseId is abstract in Java, so the call is dispatched virtually to the body
            // of the specific constant.
            [Register ("getDatabaseId", "()I", "")]
            get {
                const string __id = "getDatabaseId.()I";
                // The id comes back as a primitive int, so unlike the object-returning calls there
                // is no reference to release.
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='OcrStatus' and count(implements)=0 and count(extends)=0]/method[@abstract='false' and @challenged='false' and @final='false' and @name='getByDatabaseId' and count(parameter)=1 and parameter[1][@type='int'] and descendant::return-type[@cs-managed-parameters='' and @is-byref='false' and @java-name='net.lanmeno.snap.entity.OcrStatus' and @jni-managed-parameters='' and @jni-type='Lnet/lanmeno/snap/entity/OcrStatus;']]"
        [Register ("getByDatabaseId", "(I)Lnet/lanmeno/snap/entity/OcrStatus;", "")]
        public static unsafe OcrStatus GetByDatabaseId (int id)
        {
            const string __id = "getByDatabaseId.(I)Lnet/lanmeno/snap/entity/OcrStatus;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The int is passed by value in the argument slot. No Java object is created for it,
            // so, unlike ValueOf, no try/finally is needed.
            __args [0] = new JniArgumentValue (id);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // Which constant a given id maps to, and what happens for an unmatched id, is decided
            // by the Java method. The result reference is handed to GetObject.
            return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.OcrStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='OcrStatus' and count(implements)=0 and count(extends)=0]/method[@abstract='false' and @challenged='false' and @final='false' and @name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String'] and descendant::return-type[@cs-managed-parameters='' and @is-byref='false' and @java-name='net.lanmeno.snap.entity.OcrStatus' and @jni-managed-parameters='' and @jni-type='Lnet/lanmeno/snap/entity/OcrStatus;']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lnet/lanmeno/snap/entity/OcrStatus;", "")]
        public static unsafe OcrStatus ValueOf (string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lnet/lanmeno/snap/entity/OcrStatus;";
            // Lookup is by exact Java constant name. For example, "PENDING_ON_CHARGER" gives
            // PendingOnCharger, while "PendingOnCharger" makes Java throw
            // IllegalArgumentException.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.OcrStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The Java copy of name is deleted even if valueOf throws.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='OcrStatus' and count(implements)=0 and count(extends)=0]/method[@abstract='false' and @challenged='false' and @final='false' and @name='values' and count(parameter)=0 and descendant::return-type[@cs-managed-parameters='' and @is-byref='false' and @java-name='net.lanmeno.snap.entity.OcrStatus[]' and @jni-managed-parameters='' and @jni-type='[Lnet/lanmeno/snap/entity/OcrStatus;']]"
        [Register ("values", "()[Lnet/lanmeno/snap/entity/OcrStatus;", "")]
        public static unsafe OcrStatus[] Values ()
        {
            const string __id = "values.()[Lnet/lanmeno/snap/entity/OcrStatus;";
            // Returns a new managed array copied from a fresh Java array holding every constant in
            // declaration order.
            return (OcrStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (OcrStatus));
        }

    }
}
