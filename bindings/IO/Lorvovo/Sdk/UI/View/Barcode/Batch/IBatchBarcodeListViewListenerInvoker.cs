/*
 * Lets managed code call any Java object that implements the list view Listener interface, and
 * routes Java calls into managed implementations of it. Outgoing calls look up each JNI method ID
 * once per instance on class_ref and then invoke it with JNIEnv.CallVoidMethod. Incoming calls
 * enter through the static n_ methods, which find the managed listener for the Java handle and
 * call the matching interface method. Each Get*Handler builds its native delegate on first use and
 * reuses it afterward. class_ref is a global reference created in the constructor and released in
 * Dispose.
 */
using Android.Runtime;
using System;
using Java.Interop;
using IO.Lorvovo.Sdk.Barcode.Entity;
namespace IO.Lorvovo.Sdk.UI.View.Barcode.Batch
{
	/// <summary>
	/// Binds the invoker to the Java interface IBatchBarcodeListView$Listener without generating a
	/// Java wrapper class.
	/// </summary>
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ui/view/barcode/batch/IBatchBarcodeListView$Listener", DoNotGenerateAcw=true)]
	class IBatchBarcodeListViewListenerInvoker : global::Java.Lang.Object, IBatchBarcodeListViewListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/view/barcode/batch/IBatchBarcodeListView$Listener", typeof (IBatchBarcodeListViewListenerInvoker));

		/// <summary>
		/// Class handle of the interface itself, used only by Validate; class_ref below is the
		/// concrete class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's concrete class rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Returns the managed listener for the handle, reusing an existing wrapper or creating
		/// one, according to the transfer mode.
		/// </summary>
		public static IBatchBarcodeListViewListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBatchBarcodeListViewListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle; an object that does not implement the
		/// interface raises InvalidCastException naming its actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.ui.view.barcode.batch.IBatchBarcodeListView.Listener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference and zeroes the field, so a repeated Dispose does
			// not delete it a second time.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBatchBarcodeListViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one so it
			// outlives the current JNI frame, and the local copy is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_clearClick;
		static Delegate GetClearClickHandler ()
		{
			// Creates the wrapped delegate only on the first call and caches it in the static
			// field.
			if (cb_clearClick == null)
				cb_clearClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearClick);
			return cb_clearClick;
		}

		static void n_ClearClick (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with Java, so the wrapper found here
			// does not release it.
			global::Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ClearClick ();
		}

		IntPtr id_clearClick;
		public unsafe void ClearClick ()
		{
			// The method ID is looked up on this instance's concrete class the first time and
			// cached in the field.
			if (id_clearClick == IntPtr.Zero)
				id_clearClick = JNIEnv.GetMethodID (class_ref, "clearClick", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clearClick);
		}

		static Delegate cb_deleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_;
		static Delegate GetDeleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_Handler ()
		{
			if (cb_deleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ == null)
				cb_deleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_);
			return cb_deleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_;
		}

		static void n_DeleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeItem)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The item is wrapped without taking ownership of the handle Java passed in.
			var barcodeItem = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem> (native_barcodeItem, JniHandleOwnership.DoNotTransfer);
			__this.DeleteScannedBarcode (barcodeItem);
		}

		IntPtr id_deleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_;
		public unsafe void DeleteScannedBarcode (global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem barcodeItem)
		{
			if (id_deleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ == IntPtr.Zero)
				id_deleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ = JNIEnv.GetMethodID (class_ref, "deleteScannedBarcode", "(Lio/lorvovo/sdk/barcode/entity/BarcodeItem;)V");
			JValue* __args = stackalloc JValue [1];
			// A null barcodeItem is sent to Java as a null reference.
			__args [0] = new JValue (barcodeItem == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeItem).Handle);
			JNIEnv.CallVoidMethod (Handle, id_deleteScannedBarcode_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_, __args);
		}

		static Delegate cb_submitButtonClick;
		static Delegate GetSubmitButtonClickHandler ()
		{
			if (cb_submitButtonClick == null)
				cb_submitButtonClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SubmitButtonClick);
			return cb_submitButtonClick;
		}

		static void n_SubmitButtonClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.UI.View.Barcode.Batch.IBatchBarcodeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SubmitButtonClick ();
		}

		IntPtr id_submitButtonClick;
		public unsafe void SubmitButtonClick ()
		{
			if (id_submitButtonClick == IntPtr.Zero)
				id_submitButtonClick = JNIEnv.GetMethodID (class_ref, "submitButtonClick", "()V");
			JNIEnv.CallVoidMethod (Handle, id_submitButtonClick);
		}

	}
}
