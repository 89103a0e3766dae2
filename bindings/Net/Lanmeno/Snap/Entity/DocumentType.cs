/*
 * Exposes a Java enum of document kinds to C#. Each static property reads one enum constant from
 * its Java static field through JNI, and the instance and static methods forward to the Java
 * methods of that enum. All lookups go through the shared _members table, which holds the Java
 * class and resolves field and method ids from name-plus-descriptor strings. Every Java local
 * reference a call obtains is either handed over with TransferLocalRef or deleted in a finally
 * block, so none outlives the call that made it. Outside code cannot construct instances; values
 * only come back from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Entity
{
    /// <summary>
    /// The Register path ties this class to the existing Java enum. DoNotGenerateAcw=true means no
    /// Java callable wrapper is produced, so the Java class is used as it is.
    /// </summary>
    [global::Android.Runtime.Register("net/lanmeno/snap/entity/DocumentType", DoNotGenerateAcw=true)]
    public sealed class DocumentType : global::Java.Lang.Enum, global::Java.Lang.ICloneable
    {
        /// <summary>
        /// The Register name must equal the Java field name. The getter reads the field again on
        /// every access and returns a managed wrapper for that constant, without keeping anything
        /// on the managed side.
        /// </summary>
        [global::Android.Runtime.Register("ACADEMIA")]
        public static DocumentType Academia { get {
            // The id has the form name.descriptor: the Java field name before the dot, and its JNI
            // type signature after it. _members uses both parts to find the static field.
            const string __id = "ACADEMIA.Lnet/lanmeno/snap/entity/DocumentType;";
            // GetObjectValue returns a new JNI local reference to the enum constant each time the
            // property is read.
            var __v = _members.StaticFields.GetObjectValue (__id);
            // TransferLocalRef gives ownership of that local reference to GetObject, which
            // releases it once the managed peer is obtained. Using __v again after this line would
            // touch a released reference.
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// This follows the same pattern as Academia, and only the field name in __id changes.
        /// Adding a constant means copying such a block and matching both the Register name and the
        /// id to the Java field.
        /// </summary>
        [global::Android.Runtime.Register("ACCOUNTING")]
        public static DocumentType Accounting { get {
            const string __id = "ACCOUNTING.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("APPLICATION")]
        public static DocumentType Application { get {
            const string __id = "APPLICATION.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// The C# name BusinessCard and the Java field BUSINESS_CARD are spelled differently. Only
        /// the string in __id decides which field is read.
        /// </summary>
        [global::Android.Runtime.Register("BUSINESS_CARD")]
        public static DocumentType BusinessCard { get {
            const string __id = "BUSINESS_CARD.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("CASE_FILE")]
        public static DocumentType CaseFile { get {
            const string __id = "CASE_FILE.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("CERTIFICATE")]
        public static DocumentType Certificate { get {
            const string __id = "CERTIFICATE.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("CONFIRMATION")]
        public static DocumentType Confirmation { get {
            const string __id = "CONFIRMATION.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("CONTRACT")]
        public static DocumentType Contract { get {
            const string __id = "CONTRACT.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("DELIVERY_NOTE")]
        public static DocumentType DeliveryNote { get {
            const string __id = "DELIVERY_NOTE.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("DISCOUNT")]
        public static DocumentType Discount { get {
            const string __id = "DISCOUNT.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("FORM")]
        public static DocumentType Form { get {
            const string __id = "FORM.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("HEALTH")]
        public static DocumentType Health { get {
            const string __id = "HEALTH.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("HOME")]
        public static DocumentType Home { get {
            const string __id = "HOME.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("INFO")]
        public static DocumentType Info { get {
            const string __id = "INFO.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// Invoice is read exactly like every other constant. There is no special case for any
        /// value in this class.
        /// </summary>
        [global::Android.Runtime.Register("INVOICE")]
        public static DocumentType Invoice { get {
            const string __id = "INVOICE.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("MANUAL")]
        public static DocumentType Manual { get {
            const string __id = "MANUAL.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("OFFER")]
        public static DocumentType Offer { get {
            const string __id = "OFFER.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("ORDER")]
        public static DocumentType Order { get {
            const string __id = "ORDER.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("PAYMENT_REMINDER")]
        public static DocumentType PaymentReminder { get {
            const string __id = "PAYMENT_REMINDER.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("PAY_SLIP")]
        public static DocumentType PaySlip { get {
            const string __id = "PAY_SLIP.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("POLICY")]
        public static DocumentType Policy { get {
            const string __id = "POLICY.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// The lookup uses only the Java field POWER_OFF_ATTORNEY named in __id. The C# property
        /// name matters only to callers.
        /// </summary>
        [global::Android.Runtime.Register("POWER_OFF_ATTORNEY")]
        public static DocumentType PowerOffAttorney { get {
            // Renaming this C# property changes nothing at runtime. But if the Java field is
            // renamed without updating this id, the lookup fails when the getter runs rather than
            // at build time.
            const string __id = "POWER_OFF_ATTORNEY.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("PRESS_RELEASE")]
        public static DocumentType PressRelease { get {
            const string __id = "PRESS_RELEASE.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("RECEIPT")]
        public static DocumentType Receipt { get {
            const string __id = "RECEIPT.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("REPORT")]
        public static DocumentType Report { get {
            const string __id = "REPORT.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("STATEMENT")]
        public static DocumentType Statement { get {
            const string __id = "STATEMENT.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("STUDIES")]
        public static DocumentType Studies { get {
            const string __id = "STUDIES.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// Tac is used as it stands. Register and __id both name the Java field TAC, so that field
        /// is what this getter returns.
        /// </summary>
        [global::Android.Runtime.Register("TAC")]
        public static DocumentType Tac { get {
            const string __id = "TAC.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("TAX")]
        public static DocumentType Tax { get {
            const string __id = "TAX.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("TERMINATION")]
        public static DocumentType Termination { get {
            const string __id = "TERMINATION.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("TICKET")]
        public static DocumentType Ticket { get {
            const string __id = "TICKET.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// Unknown is fetched like the other constants. Nothing in this class maps unmatched input
        /// to it; GetByMimeType and ValueOf leave that to Java.
        /// </summary>
        [global::Android.Runtime.Register("UNKNOWN")]
        public static DocumentType Unknown { get {
            const string __id = "UNKNOWN.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        [global::Android.Runtime.Register("WILL")]
        public static DocumentType Will { get {
            const string __id = "WILL.Lnet/lanmeno/snap/entity/DocumentType;";
            var __v = _members.StaticFields.GetObjectValue (__id);
            return global::Java.Lang.Object.GetObject<DocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        /// <summary>
        /// _members is built once per type from the Java class path and typeof(DocumentType). Every
        /// field read and method call here resolves its id through it, so this path must match the
        /// Register attribute on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("net/lanmeno/snap/entity/DocumentType", typeof (DocumentType));

        /// <summary>
        /// class_ref gives other code in the assembly the raw JNI handle of the Java class. It is
        /// not a local reference, so callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the shared table lets the Java.Lang.Object base class resolve members through
        /// the same ids this class uses.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type recorded in
        /// _members, for use by the base class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// ManagedPeerType is the typeof(DocumentType) passed when _members was created.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this handle constructor to wrap a constant returned by Java. It is
        /// internal, so code outside the assembly cannot add instances, and transfer tells the base
        /// class whether it owns javaReference.
        /// </summary>
        internal DocumentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// getMimeType is abstract in the Java enum, so the call is dispatched virtually and the
        /// body defined for this particular constant runs.
        /// </summary>
        public unsafe string MimeType {
            // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='DocumentType' and count(implements)=0 and count(extends)=0]/method[@abstract='true' and @challenged='false' and @final='false' and @name='getMimeType' and count(parameter)=0 and descendant::return-type[@cs-managed-parameters='' and @is-byref='false' and @java-name='java.lang.String' and @jni-managed-parameters='' and @jni-type='Ljava/lang/String;']]"
            [Register ("getMimeType", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getMimeType.()Ljava/lang/String;";
                // The Java string comes back as a local reference. GetString with TransferLocalRef
                // copies it into a .NET string and releases the reference, and a null Java result
                // becomes null.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='DocumentType' and count(implements)=0 and count(extends)=0]/method[@abstract='false' and @challenged='false' and @final='false' and @name='getByMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String'] and descendant::return-type[@cs-managed-parameters='' and @is-byref='false' and @java-name='net.lanmeno.snap.entity.DocumentType' and @jni-managed-parameters='' and @jni-type='Lnet/lanmeno/snap/entity/DocumentType;']]"
        [Register ("getByMimeType", "(Ljava/lang/String;)Lnet/lanmeno/snap/entity/DocumentType;", "")]
        public static unsafe DocumentType GetByMimeType (string mimeType)
        {
            // The mapping from MIME string to constant lives entirely in the Java static method;
            // this method only marshals the argument and the result.
            const string __id = "getByMimeType.(Ljava/lang/String;)Lnet/lanmeno/snap/entity/DocumentType;";
            // NewString makes a Java copy of mimeType as a local reference, which the finally
            // block below must free.
            IntPtr native_mimeType = JNIEnv.NewString (mimeType);
            try {
                // stackalloc gives a one-slot argument array on the stack, so the call allocates
                // no managed heap memory for its arguments.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_mimeType);
                // If the Java method throws, the exception surfaces here and the finally block
                // still runs.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The result's local reference goes to GetObject with TransferLocalRef, just as in
                // the constant getters.
                return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.DocumentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // JNI limits how many local references a frame may hold. Without this delete,
                // calling GetByMimeType in a loop would keep piling up string references.
                JNIEnv.DeleteLocalRef (native_mimeType);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='DocumentType' and count(implements)=0 and count(extends)=0]/method[@abstract='true' and @challenged='false' and @final='false' and @name='getDisplayName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register ("getDisplayName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public unsafe string GetDisplayName (global::Android.Content.Context context)
        {
            // getDisplayName is abstract in Java, so the constant's own body builds the text from
            // the supplied Context.
            const string __id = "getDisplayName.(Landroid/content/Context;)Ljava/lang/String;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null context is passed on as a null JNI reference rather than rejected here.
            // Otherwise the Context's existing handle is passed without making a new reference, so
            // nothing needs deleting afterwards.
            __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            // The returned string is copied into managed memory, and its local reference is
            // released before the method continues.
            string __rm = JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            // KeepAlive keeps the managed Context wrapper reachable until the Java call has
            // returned. Without it, the collector could reclaim the wrapper and release its handle
            // while Java is still using it.
            GC.KeepAlive (context);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='DocumentType' and count(implements)=0 and count(extends)=0]/method[@abstract='false' and @challenged='false' and @final='false' and @name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String'] and descendant::return-type[@cs-managed-parameters='' and @is-byref='false' and @java-name='net.lanmeno.snap.entity.DocumentType' and @jni-managed-parameters='' and @jni-type='Lnet/lanmeno/snap/entity/DocumentType;']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lnet/lanmeno/snap/entity/DocumentType;", "")]
        public static unsafe DocumentType ValueOf (string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lnet/lanmeno/snap/entity/DocumentType;";
            // valueOf is the standard Java enum lookup by exact constant name. For example,
            // "BUSINESS_CARD" gives BusinessCard, while the C# spelling "BusinessCard" matches
            // nothing, and Java then throws IllegalArgumentException to the caller.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Net.Lanmeno.Snap.Entity.DocumentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // As in GetByMimeType, the Java copy of name is deleted even when valueOf throws.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.entity']/enum[@abstract='false'][@deprecated='not deprecated'][@final='true'][@name='DocumentType' and count(implements)=0 and count(extends)=0]/method[@abstract='false' and @challenged='false' and @final='false' and @name='values' and count(parameter)=0 and descendant::return-type[@cs-managed-parameters='' and @is-byref='false' and @java-name='net.lanmeno.snap.entity.DocumentType[]' and @jni-managed-parameters='' and @jni-type='[Lnet/lanmeno/snap/entity/DocumentType;']]"
        [Register ("values", "()[Lnet/lanmeno/snap/entity/DocumentType;", "")]
        public static unsafe DocumentType[] Values ()
        {
            const string __id = "values.()[Lnet/lanmeno/snap/entity/DocumentType;";
            // Java's values() returns a fresh array of every constant in declaration order.
            // GetArray copies it into a new DocumentType[] and releases the Java array reference,
            // so callers may change the result without affecting anyone else.
            return (DocumentType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (DocumentType));
        }

    }
}
