/*
 * Exposes a Java MRZ recognition result object to managed code through JNI. Properties read and
 * write the Java object's instance fields by "name.signature" keys through the shared _members
 * table, turning Java strings and lists into managed strings and IList wrappers and back again.
 * Public methods call the matching Java virtual methods. Each static Get...Handler and n_ pair
 * lets a Java call on a managed subclass reach that subclass's override. Constructors create the
 * Java object for the runtime type, and every temporary local reference made for a call is deleted
 * in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Mrzscanner.Model {
    /// <summary>
    /// Maps this managed class to the Java class path. Because DoNotGenerateAcw is true, the Java
    /// type is expected to exist already and no Java wrapper class is generated for this binding.
    /// </summary>
    [Register ("io/lorvovo/mrzscanner/model/MRZRecognitionResult", DoNotGenerateAcw = true)]
    public class MRZRecognitionResult : Java.Lang.Object, Android.OS.IParcelable {

        /// <summary>
        /// Single lookup table for the Java class, shared by every field and method access below.
        /// Keys join the Java member name and its JNI signature, as in "checkDigitsCount.I". A
        /// mistyped key is only detected at run time, when the lookup fails on first use.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/mrzscanner/model/MRZRecognitionResult", typeof (MRZRecognitionResult));

        /// <summary>
        /// Cached marshaling delegates, one per overridable Java method. Each stays null until its
        /// Get...Handler is first called, then holds the delegate built there and is reused on
        /// later calls.
        /// </summary>
        static Delegate cb_PINCodeField;
        static Delegate cb_dateOfBirthField;
        static Delegate cb_dateOfExpiryField;
        static Delegate cb_departmentOfIssuanceField;
        static Delegate cb_describeContents;
        static Delegate cb_discreetIssuingStateOrOrganizationField;
        static Delegate cb_documentCodeField;
        static Delegate cb_fieldByName_Lio_lorvovo_mrzscanner_model_MRZFieldName_;
        static Delegate cb_firstNameField;
        static Delegate cb_genderField;
        static Delegate cb_issuingStateOrOrganizationField;
        static Delegate cb_kindOfDocumentField;
        static Delegate cb_languageCodeField;
        static Delegate cb_lastNameField;
        static Delegate cb_nationalityField;
        static Delegate cb_optional1Field;
        static Delegate cb_optional2Field;
        static Delegate cb_personalNumberField;
        static Delegate cb_travelDocTypeField;
        static Delegate cb_versionNumberField;
        static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

        /// <summary>
        /// Reads Parcelable's static CREATOR field on every get rather than caching it.
        /// TransferLocalRef hands the returned local reference to the wrapper, so no explicit
        /// delete is needed here.
        /// </summary>
        [Register ("CREATOR")]
        public static Android.OS.IParcelableCreator Creator {
            get {
                var __v = _members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;");
                return Java.Lang.Object.GetObject<Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Each get fetches the Java list field fresh and wraps it. Each set builds a Java list
        /// from the managed IList and stores that in the field.
        /// </summary>
        [Register ("checkDigits")]
        public IList CheckDigits {
            get { return GetListField ("checkDigits.Ljava/util/List;"); }
            set { SetListField ("checkDigits.Ljava/util/List;", value); }
        }

        /// <summary>
        /// A plain Java int field ("I"). Nothing in this class ties it to the length of
        /// CheckDigits, so setting either one leaves the other unchanged.
        /// </summary>
        [Register ("checkDigitsCount")]
        public int CheckDigitsCount {
            get { return _members.InstanceFields.GetInt32Value ("checkDigitsCount.I", this); }
            set { _members.InstanceFields.SetValue ("checkDigitsCount.I", this, value); }
        }

        /// <summary>
        /// One of the deprecated string fields. The getter turns the Java string into a managed
        /// string and the setter creates a new Java string; both go through the shared string
        /// helpers below.
        /// </summary>
        [Register ("dateOfBirth")]
        [Obsolete ("deprecated")]
        public string DateOfBirth {
            get { return GetStringField ("dateOfBirth.Ljava/lang/String;"); }
            set { SetStringField ("dateOfBirth.Ljava/lang/String;", value); }
        }

        [Register ("dateOfExpiry")]
        [Obsolete ("deprecated")]
        public string DateOfExpiry {
            get { return GetStringField ("dateOfExpiry.Ljava/lang/String;"); }
            set { SetStringField ("dateOfExpiry.Ljava/lang/String;", value); }
        }

        /// <summary>
        /// Same string-field pattern as DateOfBirth; only the key differs, and that key must match
        /// the Java field name exactly.
        /// </summary>
        [Register ("departmentOfIssuance")]
        [Obsolete ("deprecated")]
        public string DepartmentOfIssuance {
            get { return GetStringField ("departmentOfIssuance.Ljava/lang/String;"); }
            set { SetStringField ("departmentOfIssuance.Ljava/lang/String;", value); }
        }

        [Register ("discreetIssuingStateOrOrganization")]
        [Obsolete ("deprecated")]
        public string DiscreetIssuingStateOrOrganization {
            get { return GetStringField ("discreetIssuingStateOrOrganization.Ljava/lang/String;"); }
            set { SetStringField ("discreetIssuingStateOrOrganization.Ljava/lang/String;", value); }
        }

        /// <summary>
        /// Deprecated raw string form of the document code. DocumentCodeField() returns an MRZField
        /// object instead of a string.
        /// </summary>
        [Register ("documentCode")]
        [Obsolete ("deprecated")]
        public string DocumentCode {
            get { return GetStringField ("documentCode.Ljava/lang/String;"); }
            set { SetStringField ("documentCode.Ljava/lang/String;", value); }
        }

        /// <summary>
        /// Exposed as a non-generic IList, so elements come back typed as object and callers must
        /// cast them. The seven-argument constructor, by contrast, accepts a typed
        /// IList&lt;MRZField&gt; for the same data.
        /// </summary>
        [Register ("fields")]
        public IList Fields {
            get { return GetListField ("fields.Ljava/util/List;"); }
            set { SetListField ("fields.Ljava/util/List;", value); }
        }

        /// <summary>
        /// Deprecated string field read through GetStringField, separate from the MRZField returned
        /// by FirstNameField().
        /// </summary>
        [Register ("firstName")]
        [Obsolete ("deprecated")]
        public string FirstName {
            get { return GetStringField ("firstName.Ljava/lang/String;"); }
            set { SetStringField ("firstName.Ljava/lang/String;", value); }
        }

        [Register ("gender")]
        [Obsolete ("deprecated")]
        public string Gender {
            get { return GetStringField ("gender.Ljava/lang/String;"); }
            set { SetStringField ("gender.Ljava/lang/String;", value); }
        }

        [Register ("issuingStateOrOrganization")]
        [Obsolete ("deprecated")]
        public string IssuingStateOrOrganization {
            get { return GetStringField ("issuingStateOrOrganization.Ljava/lang/String;"); }
            set { SetStringField ("issuingStateOrOrganization.Ljava/lang/String;", value); }
        }

        /// <summary>
        /// Assigning null here goes through SetStringField like any other value.
        /// </summary>
        [Register ("lastName")]
        [Obsolete ("deprecated")]
        public string LastName {
            get { return GetStringField ("lastName.Ljava/lang/String;"); }
            set { SetStringField ("lastName.Ljava/lang/String;", value); }
        }

        /// <summary>
        /// Deprecated string field; NationalityField() returns the MRZField form of the same Java
        /// data.
        /// </summary>
        [Register ("nationality")]
        [Obsolete ("deprecated")]
        public string Nationality {
            get { return GetStringField ("nationality.Ljava/lang/String;"); }
            set { SetStringField ("nationality.Ljava/lang/String;", value); }
        }

        /// <summary>
        /// Optional1 and Optional2 are two independent Java string fields with different keys.
        /// </summary>
        [Register ("optional1")]
        [Obsolete ("deprecated")]
        public string Optional1 {
            get { return GetStringField ("optional1.Ljava/lang/String;"); }
            set { SetStringField ("optional1.Ljava/lang/String;", value); }
        }

        [Register ("optional2")]
        [Obsolete ("deprecated")]
        public string Optional2 {
            get { return GetStringField ("optional2.Ljava/lang/String;"); }
            set { SetStringField ("optional2.Ljava/lang/String;", value); }
        }

        /// <summary>
        /// Last of the deprecated string fields; PersonalNumberField() returns the MRZField form.
        /// </summary>
        [Register ("personalNumber")]
        [Obsolete ("deprecated")]
        public string PersonalNumber {
            get { return GetStringField ("personalNumber.Ljava/lang/String;"); }
            set { SetStringField ("personalNumber.Ljava/lang/String;", value); }
        }

        /// <summary>
        /// A Java boolean field, hence the "Z" signature and GetBooleanValue rather than
        /// GetInt32Value.
        /// </summary>
        [Register ("recognitionSuccessful")]
        public bool RecognitionSuccessful {
            get { return _members.InstanceFields.GetBooleanValue ("recognitionSuccessful.Z", this); }
            set { _members.InstanceFields.SetValue ("recognitionSuccessful.Z", this, value); }
        }

        /// <summary>
        /// List field read and written through the shared list helpers. The seven-argument
        /// constructor takes IList&lt;MRZTextRecognitionResult&gt; for the same field.
        /// </summary>
        [Register ("recognizedMRZLines")]
        public IList RecognizedMRZLines {
            get { return GetListField ("recognizedMRZLines.Ljava/util/List;"); }
            set { SetListField ("recognizedMRZLines.Ljava/util/List;", value); }
        }

        /// <summary>
        /// An object-typed field, so its key carries the full class signature of MRZDocumentType.
        /// </summary>
        [Register ("travelDocType")]
        public MRZDocumentType TravelDocType {
            get {
                var __v = _members.InstanceFields.GetObjectValue ("travelDocType.Lio/lorvovo/mrzscanner/model/MRZDocumentType;", this);
                // Wraps the returned local reference and takes ownership of it, so the wrapper
                // releases it.
                return Java.Lang.Object.GetObject<MRZDocumentType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Creates a local reference for the new value. The finally block deletes it even
                // if SetValue throws, because local references piling up in a long loop can
                // overflow the JNI local reference table.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("travelDocType.Lio/lorvovo/mrzscanner/model/MRZDocumentType;", this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// A Java int field kept separately from CheckDigitsCount. This class does not check that
        /// it stays at or below that count.
        /// </summary>
        [Register ("validCheckDigitsCount")]
        public int ValidCheckDigitsCount {
            get { return _members.InstanceFields.GetInt32Value ("validCheckDigitsCount.I", this); }
            set { _members.InstanceFields.SetValue ("validCheckDigitsCount.I", this, value); }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, taken from _members so every access uses the same
        /// class reference.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type to
        /// the Java.Lang.Object base class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object. The transfer argument says whether this wrapper takes
        /// ownership of the reference it is given.
        /// </summary>
        protected MRZRecognitionResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Runs the Java constructor that reads its state from a Parcel. It is protected, so only
        /// subclasses can call it directly.
        /// </summary>
        [Register (".ctor", "(Landroid/os/Parcel;)V", "")]
        protected unsafe MRZRecognitionResult (Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/os/Parcel;)V";
            // A non-zero Handle means a Java object is already attached to this wrapper. Returning
            // here avoids creating a second Java object for the same managed instance.
            if (Handle != IntPtr.Zero)
                return;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null Parcel is sent as a null Java reference; the constructor does not reject
                // it on the managed side.
                __args [0] = new JniArgumentValue (@in == null ? IntPtr.Zero : @in.Handle);
                // GetType() passes the runtime type, so a managed subclass gets its own Java type
                // instantiated. SetHandle must attach the new object before FinishCreateInstance,
                // so that the wrapper is already linked if the Java constructor calls back into
                // managed code.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps the Parcel wrapper reachable until the Java call has returned, so its
                // handle stays valid while Java reads from it.
                GC.KeepAlive (@in);
            }
        }

        /// <summary>
        /// Takes only an int, so no JNI reference is created, and unlike the other constructors it
        /// needs no try/finally cleanup.
        /// </summary>
        [Register (".ctor", "(I)V", "")]
        public unsafe MRZRecognitionResult (int errorCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(I)V";
            if (Handle != IntPtr.Zero)
                return;
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (errorCode);
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// Builds the Java object from already computed recognition data: three lists, two counts,
        /// the document type as an int and the success flag.
        /// </summary>
        [Register (".ctor", "(Ljava/util/List;IIIZLjava/util/List;Ljava/util/List;)V", "")]
        public unsafe MRZRecognitionResult (IList<MRZField> fields, int validCheckDigitsCount, int checkDigitsCount, int travelDocTypeValue, bool recognitionSuccessful, IList<MRZTextRecognitionResult> recognizedMRZLines, IList<MRZCheckDigit> checkDigits) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/util/List;IIIZLjava/util/List;Ljava/util/List;)V";
            if (Handle != IntPtr.Zero)
                return;
            // Each managed list is turned into a new Java list held by a local reference; the
            // three conversions happen before the try block.
            IntPtr native_fields = JavaList<MRZField>.ToLocalJniHandle (fields);
            IntPtr native_recognizedMRZLines = JavaList<MRZTextRecognitionResult>.ToLocalJniHandle (recognizedMRZLines);
            IntPtr native_checkDigits = JavaList<MRZCheckDigit>.ToLocalJniHandle (checkDigits);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args [0] = new JniArgumentValue (native_fields);
                // Argument order must match the JNI signature exactly: list, int, int, int,
                // boolean, list, list. Swapping the two count arguments would pass silently, since
                // both are ints.
                __args [1] = new JniArgumentValue (validCheckDigitsCount);
                __args [2] = new JniArgumentValue (checkDigitsCount);
                // The document type goes in as a plain int, unlike the TravelDocType property,
                // which holds an MRZDocumentType object.
                __args [3] = new JniArgumentValue (travelDocTypeValue);
                __args [4] = new JniArgumentValue (recognitionSuccessful);
                __args [5] = new JniArgumentValue (native_recognizedMRZLines);
                __args [6] = new JniArgumentValue (native_checkDigits);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                // Attaches the new Java object to this wrapper and takes ownership of the local
                // reference that StartCreateInstance returned.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Deleting these local references only drops this call's handles to the three Java
                // lists; it does not affect any references the Java object keeps.
                JNIEnv.DeleteLocalRef (native_fields);
                JNIEnv.DeleteLocalRef (native_recognizedMRZLines);
                JNIEnv.DeleteLocalRef (native_checkDigits);
                // Keeps the managed lists alive until the JNI call has finished.
                GC.KeepAlive (fields);
                GC.KeepAlive (recognizedMRZLines);
                GC.KeepAlive (checkDigits);
            }
        }

        /// <summary>
        /// Shared getter for every string field. It reads the object field, converts it to a
        /// managed string and releases the local reference by passing TransferLocalRef.
        /// </summary>
        string GetStringField (string id)
        {
            var __v = _members.InstanceFields.GetObjectValue (id, this);
            return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Shared setter for every string field. NewString makes a Java copy of the managed string,
        /// the field is pointed at it, and the temporary local reference is then deleted.
        /// </summary>
        void SetStringField (string id, string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                _members.InstanceFields.SetValue (id, this, new JniObjectReference (native_value));
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// Shared getter for the list fields. The wrapper takes ownership of the returned
        /// reference, so it is read fresh on each call.
        /// </summary>
        IList GetListField (string id)
        {
            var __v = _members.InstanceFields.GetObjectValue (id, this);
            return JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Shared setter for the list fields. It builds a Java list from the managed IList and
        /// deletes this call's local reference in finally, whether or not SetValue succeeds.
        /// </summary>
        void SetListField (string id, IList value)
        {
            IntPtr native_value = JavaList.ToLocalJniHandle (value);
            try {
                _members.InstanceFields.SetValue (id, this, new JniObjectReference (native_value));
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// Shared body for every no-argument Java method that returns an MRZField. Null arguments
        /// match the "()" signature, and the id string selects which Java method runs.
        /// </summary>
        unsafe MRZField InvokeFieldMethod (string id)
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
            return Java.Lang.Object.GetObject<MRZField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Shared body for the native callbacks. The this reference belongs to the JNI caller, so
        /// it is wrapped with DoNotTransfer. The getter's result is returned to Java as a new local
        /// reference, which becomes the Java method's return value.
        /// </summary>
        static IntPtr ReturnField (IntPtr jnienv, IntPtr native__this, Func<MRZRecognitionResult, MRZField> getter)
        {
            var __this = Java.Lang.Object.GetObject<MRZRecognitionResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (getter (__this));
        }

        /// <summary>
        /// Named in the third Register argument of PINCodeField. The runtime calls it when wiring
        /// Java's method to a managed override, and the delegate is built once and cached.
        /// </summary>
        static Delegate GetPINCodeFieldHandler ()
        {
            if (cb_PINCodeField == null)
                cb_PINCodeField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PINCodeField);
            return cb_PINCodeField;
        }

        /// <summary>
        /// Entry point when Java calls PINCodeField on an object whose managed type overrides it.
        /// The lambda calls the virtual method, so the override runs.
        /// </summary>
        static IntPtr n_PINCodeField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.PINCodeField ());
        }

        /// <summary>
        /// The Java method name begins with an uppercase letter, unlike every other method here,
        /// and the key must keep that exact spelling.
        /// </summary>
        [Register ("PINCodeField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetPINCodeFieldHandler")]
        public virtual MRZField PINCodeField ()
        {
            return InvokeFieldMethod ("PINCodeField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Same lazy pattern as GetPINCodeFieldHandler: build the delegate on first request, then
        /// return the cached one.
        /// </summary>
        static Delegate GetDateOfBirthFieldHandler ()
        {
            if (cb_dateOfBirthField == null)
                cb_dateOfBirthField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DateOfBirthField);
            return cb_dateOfBirthField;
        }

        /// <summary>
        /// Routes a Java call into DateOfBirthField() on the managed object.
        /// </summary>
        static IntPtr n_DateOfBirthField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.DateOfBirthField ());
        }

        /// <summary>
        /// Returns the MRZField form of the date of birth, in contrast to the deprecated
        /// DateOfBirth string property.
        /// </summary>
        [Register ("dateOfBirthField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetDateOfBirthFieldHandler")]
        public virtual MRZField DateOfBirthField ()
        {
            return InvokeFieldMethod ("dateOfBirthField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for dateOfExpiryField.
        /// </summary>
        static Delegate GetDateOfExpiryFieldHandler ()
        {
            if (cb_dateOfExpiryField == null)
                cb_dateOfExpiryField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DateOfExpiryField);
            return cb_dateOfExpiryField;
        }

        static IntPtr n_DateOfExpiryField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.DateOfExpiryField ());
        }

        /// <summary>
        /// Calls the Java dateOfExpiryField method through InvokeFieldMethod.
        /// </summary>
        [Register ("dateOfExpiryField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetDateOfExpiryFieldHandler")]
        public virtual MRZField DateOfExpiryField ()
        {
            return InvokeFieldMethod ("dateOfExpiryField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for departmentOfIssuanceField.
        /// </summary>
        static Delegate GetDepartmentOfIssuanceFieldHandler ()
        {
            if (cb_departmentOfIssuanceField == null)
                cb_departmentOfIssuanceField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DepartmentOfIssuanceField);
            return cb_departmentOfIssuanceField;
        }

        static IntPtr n_DepartmentOfIssuanceField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.DepartmentOfIssuanceField ());
        }

        [Register ("departmentOfIssuanceField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetDepartmentOfIssuanceFieldHandler")]
        public virtual MRZField DepartmentOfIssuanceField ()
        {
            return InvokeFieldMethod ("departmentOfIssuanceField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Uses Func&lt;IntPtr, IntPtr, int&gt; because describeContents returns a Java int rather
        /// than an object reference.
        /// </summary>
        static Delegate GetDescribeContentsHandler ()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
            return cb_describeContents;
        }

        /// <summary>
        /// Returns the int directly, so, unlike the ReturnField callbacks, no local reference has
        /// to be created for the result.
        /// </summary>
        static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<MRZRecognitionResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DescribeContents ();
        }

        /// <summary>
        /// Parcelable's describeContents, forwarded to the Java implementation with no arguments.
        /// </summary>
        [Register ("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents ()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
        }

        /// <summary>
        /// Lazily builds and caches the callback for discreetIssuingStateOrOrganizationField.
        /// </summary>
        static Delegate GetDiscreetIssuingStateOrOrganizationFieldHandler ()
        {
            if (cb_discreetIssuingStateOrOrganizationField == null)
                cb_discreetIssuingStateOrOrganizationField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DiscreetIssuingStateOrOrganizationField);
            return cb_discreetIssuingStateOrOrganizationField;
        }

        static IntPtr n_DiscreetIssuingStateOrOrganizationField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.DiscreetIssuingStateOrOrganizationField ());
        }

        [Register ("discreetIssuingStateOrOrganizationField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetDiscreetIssuingStateOrOrganizationFieldHandler")]
        public virtual MRZField DiscreetIssuingStateOrOrganizationField ()
        {
            return InvokeFieldMethod ("discreetIssuingStateOrOrganizationField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for documentCodeField.
        /// </summary>
        static Delegate GetDocumentCodeFieldHandler ()
        {
            if (cb_documentCodeField == null)
                cb_documentCodeField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DocumentCodeField);
            return cb_documentCodeField;
        }

        static IntPtr n_DocumentCodeField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.DocumentCodeField ());
        }

        [Register ("documentCodeField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetDocumentCodeFieldHandler")]
        public virtual MRZField DocumentCodeField ()
        {
            return InvokeFieldMethod ("documentCodeField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Its delegate type has three IntPtr inputs (environment, this, name) because fieldByName
        /// takes one object argument.
        /// </summary>
        static Delegate GetFieldByName_Lio_lorvovo_mrzscanner_model_MRZFieldName_Handler ()
        {
            if (cb_fieldByName_Lio_lorvovo_mrzscanner_model_MRZFieldName_ == null)
                cb_fieldByName_Lio_lorvovo_mrzscanner_model_MRZFieldName_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FieldByName_Lio_lorvovo_mrzscanner_model_MRZFieldName_);
            return cb_fieldByName_Lio_lorvovo_mrzscanner_model_MRZFieldName_;
        }

        /// <summary>
        /// Cannot use ReturnField because it has an extra argument. Both this and name are wrapped
        /// without taking ownership, since the JNI caller owns those references.
        /// </summary>
        static IntPtr n_FieldByName_Lio_lorvovo_mrzscanner_model_MRZFieldName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
        {
            var __this = Java.Lang.Object.GetObject<MRZRecognitionResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var name = Java.Lang.Object.GetObject<MRZFieldName> (native_name, JniHandleOwnership.DoNotTransfer);
            // The managed result is handed back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.FieldByName (name));
        }

        [Register ("fieldByName", "(Lio/lorvovo/mrzscanner/model/MRZFieldName;)Lio/lorvovo/mrzscanner/model/MRZField;", "GetFieldByName_Lio_lorvovo_mrzscanner_model_MRZFieldName_Handler")]
        public virtual unsafe MRZField FieldByName (MRZFieldName name)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null name is passed as a null Java reference; the managed side does not check
                // it.
                __args [0] = new JniArgumentValue (name == null ? IntPtr.Zero : name.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fieldByName.(Lio/lorvovo/mrzscanner/model/MRZFieldName;)Lio/lorvovo/mrzscanner/model/MRZField;", this, __args);
                // TransferLocalRef gives the returned reference to the MRZField wrapper.
                return Java.Lang.Object.GetObject<MRZField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the name wrapper alive until the Java call returns, so its handle stays
                // valid during the call.
                GC.KeepAlive (name);
            }
        }

        /// <summary>
        /// Lazily builds and caches the callback for firstNameField.
        /// </summary>
        static Delegate GetFirstNameFieldHandler ()
        {
            if (cb_firstNameField == null)
                cb_firstNameField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FirstNameField);
            return cb_firstNameField;
        }

        static IntPtr n_FirstNameField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.FirstNameField ());
        }

        [Register ("firstNameField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetFirstNameFieldHandler")]
        public virtual MRZField FirstNameField ()
        {
            return InvokeFieldMethod ("firstNameField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for genderField.
        /// </summary>
        static Delegate GetGenderFieldHandler ()
        {
            if (cb_genderField == null)
                cb_genderField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GenderField);
            return cb_genderField;
        }

        static IntPtr n_GenderField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.GenderField ());
        }

        /// <summary>
        /// Returns the MRZField form of the gender, alongside the deprecated Gender string
        /// property.
        /// </summary>
        [Register ("genderField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetGenderFieldHandler")]
        public virtual MRZField GenderField ()
        {
            return InvokeFieldMethod ("genderField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for issuingStateOrOrganizationField.
        /// </summary>
        static Delegate GetIssuingStateOrOrganizationFieldHandler ()
        {
            if (cb_issuingStateOrOrganizationField == null)
                cb_issuingStateOrOrganizationField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IssuingStateOrOrganizationField);
            return cb_issuingStateOrOrganizationField;
        }

        static IntPtr n_IssuingStateOrOrganizationField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.IssuingStateOrOrganizationField ());
        }

        [Register ("issuingStateOrOrganizationField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetIssuingStateOrOrganizationFieldHandler")]
        public virtual MRZField IssuingStateOrOrganizationField ()
        {
            return InvokeFieldMethod ("issuingStateOrOrganizationField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for kindOfDocumentField. There is no matching
        /// string property, so this method is the only way to reach this field here.
        /// </summary>
        static Delegate GetKindOfDocumentFieldHandler ()
        {
            if (cb_kindOfDocumentField == null)
                cb_kindOfDocumentField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_KindOfDocumentField);
            return cb_kindOfDocumentField;
        }

        static IntPtr n_KindOfDocumentField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.KindOfDocumentField ());
        }

        /// <summary>
        /// Calls the Java kindOfDocumentField method.
        /// </summary>
        [Register ("kindOfDocumentField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetKindOfDocumentFieldHandler")]
        public virtual MRZField KindOfDocumentField ()
        {
            return InvokeFieldMethod ("kindOfDocumentField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for languageCodeField. Like kindOfDocumentField,
        /// it has no matching string property.
        /// </summary>
        static Delegate GetLanguageCodeFieldHandler ()
        {
            if (cb_languageCodeField == null)
                cb_languageCodeField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LanguageCodeField);
            return cb_languageCodeField;
        }

        static IntPtr n_LanguageCodeField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.LanguageCodeField ());
        }

        [Register ("languageCodeField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetLanguageCodeFieldHandler")]
        public virtual MRZField LanguageCodeField ()
        {
            return InvokeFieldMethod ("languageCodeField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for lastNameField.
        /// </summary>
        static Delegate GetLastNameFieldHandler ()
        {
            if (cb_lastNameField == null)
                cb_lastNameField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LastNameField);
            return cb_lastNameField;
        }

        static IntPtr n_LastNameField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.LastNameField ());
        }

        [Register ("lastNameField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetLastNameFieldHandler")]
        public virtual MRZField LastNameField ()
        {
            return InvokeFieldMethod ("lastNameField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for nationalityField.
        /// </summary>
        static Delegate GetNationalityFieldHandler ()
        {
            if (cb_nationalityField == null)
                cb_nationalityField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NationalityField);
            return cb_nationalityField;
        }

        static IntPtr n_NationalityField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.NationalityField ());
        }

        [Register ("nationalityField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetNationalityFieldHandler")]
        public virtual MRZField NationalityField ()
        {
            return InvokeFieldMethod ("nationalityField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for optional1Field.
        /// </summary>
        static Delegate GetOptional1FieldHandler ()
        {
            if (cb_optional1Field == null)
                cb_optional1Field = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Optional1Field);
            return cb_optional1Field;
        }

        static IntPtr n_Optional1Field (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.Optional1Field ());
        }

        [Register ("optional1Field", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetOptional1FieldHandler")]
        public virtual MRZField Optional1Field ()
        {
            return InvokeFieldMethod ("optional1Field.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for optional2Field.
        /// </summary>
        static Delegate GetOptional2FieldHandler ()
        {
            if (cb_optional2Field == null)
                cb_optional2Field = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Optional2Field);
            return cb_optional2Field;
        }

        static IntPtr n_Optional2Field (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.Optional2Field ());
        }

        [Register ("optional2Field", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetOptional2FieldHandler")]
        public virtual MRZField Optional2Field ()
        {
            return InvokeFieldMethod ("optional2Field.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for personalNumberField.
        /// </summary>
        static Delegate GetPersonalNumberFieldHandler ()
        {
            if (cb_personalNumberField == null)
                cb_personalNumberField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PersonalNumberField);
            return cb_personalNumberField;
        }

        static IntPtr n_PersonalNumberField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.PersonalNumberField ());
        }

        [Register ("personalNumberField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetPersonalNumberFieldHandler")]
        public virtual MRZField PersonalNumberField ()
        {
            return InvokeFieldMethod ("personalNumberField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for travelDocTypeField. That method returns an
        /// MRZField, which is a different thing from the MRZDocumentType held by the TravelDocType
        /// property.
        /// </summary>
        static Delegate GetTravelDocTypeFieldHandler ()
        {
            if (cb_travelDocTypeField == null)
                cb_travelDocTypeField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TravelDocTypeField);
            return cb_travelDocTypeField;
        }

        static IntPtr n_TravelDocTypeField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.TravelDocTypeField ());
        }

        /// <summary>
        /// Returns the document type as an MRZField, unlike the TravelDocType property, which
        /// returns an MRZDocumentType.
        /// </summary>
        [Register ("travelDocTypeField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetTravelDocTypeFieldHandler")]
        public virtual MRZField TravelDocTypeField ()
        {
            return InvokeFieldMethod ("travelDocTypeField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Lazily builds and caches the callback for versionNumberField, which has no matching
        /// string property.
        /// </summary>
        static Delegate GetVersionNumberFieldHandler ()
        {
            if (cb_versionNumberField == null)
                cb_versionNumberField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_VersionNumberField);
            return cb_versionNumberField;
        }

        static IntPtr n_VersionNumberField (IntPtr jnienv, IntPtr native__this)
        {
            return ReturnField (jnienv, native__this, r => r.VersionNumberField ());
        }

        [Register ("versionNumberField", "()Lio/lorvovo/mrzscanner/model/MRZField;", "GetVersionNumberFieldHandler")]
        public virtual MRZField VersionNumberField ()
        {
            return InvokeFieldMethod ("versionNumberField.()Lio/lorvovo/mrzscanner/model/MRZField;");
        }

        /// <summary>
        /// Uses an Action delegate because writeToParcel returns void; its inputs are the
        /// environment, this, the destination Parcel and the int flags.
        /// </summary>
        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Entry point when Java writes a managed subclass to a Parcel; it forwards to the virtual
        /// WriteToParcel so the override runs.
        /// </summary>
        static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
        {
            var __this = Java.Lang.Object.GetObject<MRZRecognitionResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var dest = Java.Lang.Object.GetObject<Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
            // Casting an int to a C# enum keeps any value, so flag bits with no named member are
            // passed through unchanged.
            var flags = (Android.OS.ParcelableWriteFlags) native_flags;
            __this.WriteToParcel (dest, flags);
        }

        /// <summary>
        /// Forwards Parcelable's writeToParcel to the Java implementation.
        /// </summary>
        [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel (Android.OS.Parcel dest, [GeneratedEnum] Android.OS.ParcelableWriteFlags flags)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null destination is sent as a null Java reference.
                __args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : dest.Handle);
                // Converts the enum back to the int that the "(Landroid/os/Parcel;I)V" signature
                // expects.
                __args [1] = new JniArgumentValue ((int) flags);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
            } finally {
                // Keeps the Parcel wrapper reachable until Java has finished writing into it.
                GC.KeepAlive (dest);
            }
        }
    }
}
