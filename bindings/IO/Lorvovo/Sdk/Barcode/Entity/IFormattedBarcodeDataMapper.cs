/*
 * Lets managed code and Java share one mapper contract that turns a BarcodeItem into
 * BarcodeFormattedData. Managed callers that hold a Java-implemented mapper go through the
 * invoker. The invoker checks the handle's class, pins that object's runtime class as a global
 * reference and looks up the Java method ID on first use. When Java calls a managed
 * implementation, the handler named in the interface's Register attribute supplies a cached
 * delegate to the static callback. That callback rebuilds managed wrappers from the raw handles
 * and forwards the call.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.Barcode.Entity
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/interface[@name='FormattedBarcodeDataMapper']"
	[Register ("io/lorvovo/sdk/barcode/entity/FormattedBarcodeDataMapper", "", "IO.Lorvovo.Sdk.Barcode.Entity.IFormattedBarcodeDataMapperInvoker")]
	public interface IFormattedBarcodeDataMapper : global::Java.IO.ISerializable, IJavaObject {

		[Register ("decodeFormattedData", "(Lio/lorvovo/sdk/barcode/entity/BarcodeItem;)Lio/lorvovo/sdk/barcode/entity/BarcodeFormattedData;", "GetDecodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_Handler:IO.Lorvovo.Sdk.Barcode.Entity.IFormattedBarcodeDataMapperInvoker, Lorvovo.SDK.Barcode")]
		global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormattedData DecodeFormattedData (global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem barcodeItem);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.barcode.entity']/interface[@name='FormattedBarcodeDataMapper']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/barcode/entity/FormattedBarcodeDataMapper", DoNotGenerateAcw=true)]
	internal class IFormattedBarcodeDataMapperInvoker : global::Java.Lang.Object, IFormattedBarcodeDataMapper {

		/// <summary>
		/// Resolved once for the whole type and used only to check incoming handles in Validate and
		/// as the threshold class; method lookup uses the per-object class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/lorvovo/sdk/barcode/entity/FormattedBarcodeDataMapper");

		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IFormattedBarcodeDataMapperInvoker); }
		}

		/// <summary>
		/// Global reference to the runtime class of this particular Java object, owned by this
		/// wrapper and released in Dispose; the cached method ID is resolved against it.
		/// </summary>
		IntPtr class_ref;

		public static IFormattedBarcodeDataMapper GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IO.Lorvovo.Sdk.Barcode.Entity.IFormattedBarcodeDataMapper> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base-constructor argument, so a handle of the wrong class throws
			// InvalidCastException before the wrapper takes ownership or sets any field.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.barcode.entity.FormattedBarcodeDataMapper"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose skip DeleteGlobalRef instead of
			// freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFormattedBarcodeDataMapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with this JNI frame; it is
			// promoted to a global one for class_ref, then the local is deleted to free its slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_decodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_;
#pragma warning disable 0169
		static Delegate GetDecodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_Handler ()
		{
			if (cb_decodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ == null)
				cb_decodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_);
			return cb_decodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_;
		}

		static IntPtr n_DecodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeItem)
		{
			// Both handles are borrowed from the Java caller (DoNotTransfer), so neither wrapper
			// deletes them.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.IFormattedBarcodeDataMapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var barcodeItem = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem> (native_barcodeItem, JniHandleOwnership.DoNotTransfer);
			global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormattedData __ret = __this.DecodeFormattedData (barcodeItem);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_decodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_;
		public unsafe global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormattedData DecodeFormattedData (global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeItem barcodeItem)
		{
			if (id_decodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ == IntPtr.Zero)
				id_decodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_ = JNIEnv.GetMethodID (class_ref, "decodeFormattedData", "(Lio/lorvovo/sdk/barcode/entity/BarcodeItem;)Lio/lorvovo/sdk/barcode/entity/BarcodeFormattedData;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (barcodeItem == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeItem).Handle);
			var __ret = global::Java.Lang.Object.GetObject<global::IO.Lorvovo.Sdk.Barcode.Entity.BarcodeFormattedData> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_decodeFormattedData_Lio_lorvovo_sdk_barcode_entity_BarcodeItem_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the argument's wrapper reachable until the JNI call has returned, so its
			// handle cannot be released while Java still uses it.
			GC.KeepAlive (barcodeItem);
			return __ret;
		}
	}
}
