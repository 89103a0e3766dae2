/*
 * Maps Java interfaces from a Java library into C#, so managed code can call Java implementations
 * and Java can call managed ones. Each interface member carries a Register attribute. The
 * attribute gives the member's Java name, its JNI type signature and the handler getter the
 * runtime uses when Java calls into a C# implementation. IBusinessCardsImageProcessorInvoker is
 * the concrete wrapper around a Java object handle. Its constructor checks the handle's type and
 * caches the object's class. ProcessPages looks up the Java method ID on first use, turns the C#
 * list and set into Java references, calls Java and wraps the returned list. Dispose frees the
 * cached class reference.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using IO.Lorvovo.Hicscanner;
using IO.Lorvovo.Hicscanner.Model;
using IO.Lorvovo.Sdk.Persistence;
using IO.Lorvovo.Sdk.Process;
using IO.Lorvovo.Textorientation.Model;
using Java.Interop;
using Net.Lanmeno.Snap.Entity;
using Net.Lanmeno.Snap.Process;

namespace IO.Lorvovo.Sdk.Businesscard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/interface[@name='BusinessCardsImageProcessor']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/businesscard/BusinessCardsImageProcessor", DoNotGenerateAcw=true)]
	internal partial class IBusinessCardsImageProcessorInvoker : global::Java.Lang.Object, IBusinessCardsImageProcessor
	{
		/// <summary>
		/// Holds the Java type name and the managed peer type for the interface. Because it is
		/// static, every invoker instance shares it. java_class_ref reads the interface's class
		/// handle from it, ThresholdType reads the managed type, and the JniPeerMembers override
		/// hands it to the base object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/businesscard/BusinessCardsImageProcessor", typeof (IBusinessCardsImageProcessorInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, set once in the
		/// constructor. It names the object's own class, which can be any class implementing the
		/// interface, so method lookups against it find that class's processPages. It has to stay
		/// valid for as long as the wrapper lives, and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Handle of the interface type itself, taken from the shared peer members rather than from
		/// any instance. Validate uses it for the instance-of test, so the test asks whether an
		/// object implements the interface, not what its concrete class is.
		/// </summary>
		static IntPtr java_class_ref {
			// Comes from the static peer members, so all instances share one handle and nothing in
			// this class deletes it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Lets the base Java.Lang.Object machinery find this type's Java name and peer-member
		/// data. Returning the static instance means every wrapper uses the same object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base object reads ThresholdClass and ThresholdType. This wrapper answers with the
		/// cached runtime class of the wrapped object, which is zero once Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type recorded in the shared peer members, which is
		/// IBusinessCardsImageProcessorInvoker as passed to XAPeerMembers above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Cached JNI method ID for processPages. It stays zero until the first ProcessPages call
		/// on this instance looks it up. It is kept per instance because it is resolved against
		/// this instance's class_ref, and every later call reuses the same ID.
		/// </summary>
		IntPtr id_processPages_Ljava_util_List_Ljava_util_Set_ZZ;
		/// <summary>
		/// Returns the managed object for a raw Java handle, typed as the interface. transfer
		/// decides what happens to the passed reference. For example, TransferLocalRef lets the
		/// wrapper take over and release the local reference, while DoNotTransfer leaves it with
		/// the caller.
		/// </summary>
		public static IBusinessCardsImageProcessor GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Resolves to the existing managed peer for that Java object when one is registered,
			// or creates a wrapper, typed as the interface.
			return global::Java.Lang.Object.GetObject<IBusinessCardsImageProcessor> (handle, transfer);
		}

		/// <summary>
		/// Checks that the handle's object is an instance of the Java interface and returns the
		/// handle unchanged. Otherwise it throws InvalidCastException, naming the object's actual
		/// Java class and the expected interface. The constructor calls it inside its
		/// base-constructor argument, so a wrong handle fails before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The test is against the interface type, so any Java class implementing it passes,
			// whatever its name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.lorvovo.sdk.businesscard.BusinessCardsImageProcessor"));
			// Returning the same handle lets Validate sit inside the base-constructor call as a
			// pass-through check.
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base class runs its own disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The constructor sets class_ref, so zero here means an earlier Dispose already
			// cleared it.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Resetting to zero makes a second Dispose skip DeleteGlobalRef instead of deleting
			// the same reference twice.
			class_ref = IntPtr.Zero;
			// Base disposal runs last, after this class has released the only reference it created
			// itself.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Takes a raw handle to a Java object implementing the interface; transfer says whether
		/// the wrapper owns that reference. The handle goes through Validate before the base
		/// constructor stores it. The body then uses Handle, the stored value, to find the object's
		/// class.
		/// </summary>
		public IBusinessCardsImageProcessorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference to the object's concrete class, which the
			// next two steps turn into a global one.
			var __class = JNIEnv.GetObjectClass (Handle);
			// NewGlobalRef keeps the class usable across later calls until DeleteGlobalRef in
			// Dispose. This instance alone owns the global reference.
			class_ref = JNIEnv.NewGlobalRef (__class);
			// Deleting the local reference at once keeps it from holding a slot in the limited
			// local-reference table. That matters when many wrappers are created on one thread.
			JNIEnv.DeleteLocalRef (__class);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.businesscard']/interface[@name='BusinessCardsImageProcessor']/method[@name='processPages' and count(parameter)=4 and parameter[1][@type='java.util.List&lt;io.lorvovo.sdk.persistence.Page&gt;'] and parameter[2][@type='java.util.Set&lt;net.lanmeno.snap.entity.Language&gt;'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register ("processPages", "(Ljava/util/List;Ljava/util/Set;ZZ)Ljava/util/List;", "GetProcessPages_Ljava_util_List_Ljava_util_Set_ZZHandler")]
		public unsafe global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Businesscard.BusinessCardsImageProcessorBusinessCardProcessingResult> ProcessPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> ocrLanguages, bool performOCR, bool performAutoRotation)
		{
			// The method ID is looked up by name and JNI signature on the first call only. The
			// signature reads: a java.util.List, a java.util.Set, two booleans (Z, Z), returning a
			// java.util.List. It must match the Java method exactly, or GetMethodID fails.
			if (id_processPages_Ljava_util_List_Ljava_util_Set_ZZ == IntPtr.Zero)
				id_processPages_Ljava_util_List_Ljava_util_Set_ZZ = JNIEnv.GetMethodID (class_ref, "processPages", "(Ljava/util/List;Ljava/util/Set;ZZ)Ljava/util/List;");
			// Converts the managed page list into a Java list and returns a local JNI reference to
			// it. This method owns that reference and deletes it after the Java call.
			IntPtr native_pages = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Persistence.Page>.ToLocalJniHandle (pages);
			// The language collection becomes a Java set to fill the Set slot in the signature. As
			// with pages, the local reference is released after the call.
			IntPtr native_ocrLanguages = global::Android.Runtime.JavaSet<global::Net.Lanmeno.Snap.Entity.Language>.ToLocalJniHandle (ocrLanguages);
			// Four argument slots on the stack, one per Java parameter in signature order. They
			// only need to live for this call, which is all CallObjectMethod uses them for.
			JValue* __args = stackalloc JValue [4];
			// Slot order must follow the signature: indexes 0 and 1 carry the object references, 2
			// and 3 the booleans. Swapping performOCR and performAutoRotation would still compile
			// and run, but each flag would reach the other parameter.
			__args [0] = new JValue (native_pages);
			__args [1] = new JValue (native_ocrLanguages);
			// A C# bool becomes a JNI jboolean through this JValue constructor, which is what each
			// Z in the signature expects.
			__args [2] = new JValue (performOCR);
			__args [3] = new JValue (performAutoRotation);
			// CallObjectMethod invokes processPages on the wrapped object and returns a local
			// reference to the result list. TransferLocalRef hands that reference to the JavaList
			// wrapper, so this method does not delete it. The returned IList wraps the Java list
			// rather than a managed copy of it.
			global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Businesscard.BusinessCardsImageProcessorBusinessCardProcessingResult> __ret = global::Android.Runtime.JavaList<global::IO.Lorvovo.Sdk.Businesscard.BusinessCardsImageProcessorBusinessCardProcessingResult>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_processPages_Ljava_util_List_Ljava_util_Set_ZZ, __args), JniHandleOwnership.TransferLocalRef);
			// Argument references are deleted only after the call returns, because Java reads them
			// during the call.
			JNIEnv.DeleteLocalRef (native_pages);
			// Only the two argument references are released here. The result reference is left
			// alone because the wrapper list already owns it.
			JNIEnv.DeleteLocalRef (native_ocrLanguages);
			return __ret;
		}
	}

	[global::Android.Runtime.Register ("io/lorvovo/sdk/businesscard/BusinessCardsImageProcessor", "", "IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessorInvoker")]
	public partial interface IBusinessCardsImageProcessor : IJavaObject
	{
		/// <summary>
		/// The third Register argument has the form handler-method:type, assembly. When a C# class
		/// implements this interface and Java calls processPages on its Java peer, the runtime
		/// calls GetProcessPages_Ljava_util_List_Ljava_util_Set_ZZHandler on
		/// IBusinessCardsImageProcessorInvoker. That gives it the callback that carries the call
		/// into the C# ProcessPages. The Java Set parameter appears in C# as ICollection, and the
		/// List parameter and result as IList.
		/// </summary>
		[Register ("processPages", "(Ljava/util/List;Ljava/util/Set;ZZ)Ljava/util/List;", "GetProcessPages_Ljava_util_List_Ljava_util_Set_ZZHandler:IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessorInvoker, Lorvovo.SDK.Bundle")]
		global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Businesscard.BusinessCardsImageProcessorBusinessCardProcessingResult> ProcessPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> ocrLanguages, bool performOCR, bool performAutoRotation);
	}
}

namespace IO.Lorvovo.Sdk.Filterpredictor
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.filterpredictor']/interface[@name='FilterPredictor']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/filterpredictor/FilterPredictor", "", "IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictorInvoker")]
	public partial interface IFilterPredictor : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.filterpredictor']/interface[@name='FilterPredictor']/method[@name='predict' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("predict", "(Landroid/graphics/Bitmap;)Lio/lorvovo/sdk/process/ImageFilterType;", "GetPredict_Landroid_graphics_Bitmap_Handler:IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictorInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Sdk.Process.ImageFilterType Predict (global::Android.Graphics.Bitmap bitmap);
	}
}

namespace IO.Lorvovo.Sdk.Hicscanner
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/hicscanner/HealthInsuranceCardScanner", "", "IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker")]
	public partial interface IHealthInsuranceCardScanner : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='detectAndRecognize' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectAndRecognize", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetDetectAndRecognize_arrayBIIIHandler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognize (byte[] image, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='detectAndRecognizeBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("detectAndRecognizeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetDetectAndRecognizeBitmap_Landroid_graphics_Bitmap_IHandler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeBitmap (global::Android.Graphics.Bitmap image, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='detectAndRecognizeJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("detectAndRecognizeJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetDetectAndRecognizeJPEG_arrayBIIIHandler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeJPEG (byte[] image, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='detectAndRecognizeWithFinderOverlay' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect']]"
		[Register ("detectAndRecognizeWithFinderOverlay", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetDetectAndRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Handler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult DetectAndRecognizeWithFinderOverlay (byte[] image, int width, int height, int orientation, global::Android.Graphics.Rect finderRect);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='recognize' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognize", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetRecognize_arrayBIIIHandler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult Recognize (byte[] image, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='recognizeBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("recognizeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetRecognizeBitmap_Landroid_graphics_Bitmap_IHandler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeBitmap (global::Android.Graphics.Bitmap image, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='recognizeJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeJPEG", "([BIII)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetRecognizeJPEG_arrayBIIIHandler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeJPEG (byte[] image, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='recognizeWithFinderOverlay' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.graphics.Rect']]"
		[Register ("recognizeWithFinderOverlay", "([BIIILandroid/graphics/Rect;)Lio/lorvovo/hicscanner/model/HealthInsuranceCardRecognitionResult;", "GetRecognizeWithFinderOverlay_arrayBIIILandroid_graphics_Rect_Handler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Hicscanner.Model.HealthInsuranceCardRecognitionResult RecognizeWithFinderOverlay (byte[] image, int width, int height, int orientation, global::Android.Graphics.Rect finderRect);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.hicscanner']/interface[@name='HealthInsuranceCardScanner']/method[@name='reinitWithValidationType' and count(parameter)=1 and parameter[1][@type='io.lorvovo.hicscanner.HealthInsuranceCardValidationType']]"
		[Register ("reinitWithValidationType", "(Lio/lorvovo/hicscanner/HealthInsuranceCardValidationType;)V", "GetReinitWithValidationType_Lio_lorvovo_hicscanner_HealthInsuranceCardValidationType_Handler:IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScannerInvoker, Lorvovo.SDK.Bundle")]
		void ReinitWithValidationType (global::IO.Lorvovo.Hicscanner.HealthInsuranceCardValidationType validationType);
	}
}

namespace IO.Lorvovo.Sdk.Ocr
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.ocr']/interface[@name='OpticalCharacterRecognizer']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/ocr/OpticalCharacterRecognizer", "", "IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizerInvoker")]
	public partial interface IOpticalCharacterRecognizer : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ocr']/interface[@name='OpticalCharacterRecognizer']/method[@name='getInstalledLanguages' and count(parameter)=0]"
		global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> InstalledLanguages {
			// Java's getInstalledLanguages getter becomes a read-only C# property. The attribute
			// sits on the get accessor because that accessor is what maps to the Java method. The
			// signature ()Ljava/util/Set; takes no arguments and returns a Set, surfaced as an
			// ICollection of Language.
			[Register ("getInstalledLanguages", "()Ljava/util/Set;", "GetGetInstalledLanguagesHandler:IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizerInvoker, Lorvovo.SDK.Bundle")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ocr']/interface[@name='OpticalCharacterRecognizer']/method[@name='getLanguageDataPath' and count(parameter)=0]"
		global::Java.IO.File LanguageDataPath {
			// Same getter pattern: ()Ljava/io/File; returns a java.io.File, exposed as a
			// Java.IO.File object rather than a path string.
			[Register ("getLanguageDataPath", "()Ljava/io/File;", "GetGetLanguageDataPathHandler:IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizerInvoker, Lorvovo.SDK.Bundle")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ocr']/interface[@name='OpticalCharacterRecognizer']/method[@name='recognizeTextFromPages' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;io.lorvovo.sdk.persistence.Page&gt;'] and parameter[2][@type='java.util.Set&lt;net.lanmeno.snap.entity.Language&gt;']]"
		[Register ("recognizeTextFromPages", "(Ljava/util/List;Ljava/util/Set;)Lnet/lanmeno/snap/process/OcrResult;", "GetRecognizeTextFromPages_Ljava_util_List_Ljava_util_Set_Handler:IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizerInvoker, Lorvovo.SDK.Bundle")]
		global::Net.Lanmeno.Snap.Process.OcrResult RecognizeTextFromPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ocr']/interface[@name='OpticalCharacterRecognizer']/method[@name='recognizeTextFromUris' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;android.net.Uri&gt;'] and parameter[2][@type='java.util.Set&lt;net.lanmeno.snap.entity.Language&gt;']]"
		[Register ("recognizeTextFromUris", "(Ljava/util/List;Ljava/util/Set;)Lnet/lanmeno/snap/process/OcrResult;", "GetRecognizeTextFromUris_Ljava_util_List_Ljava_util_Set_Handler:IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizerInvoker, Lorvovo.SDK.Bundle")]
		global::Net.Lanmeno.Snap.Process.OcrResult RecognizeTextFromUris (global::System.Collections.Generic.IList<global::Android.Net.Uri> imageFileUris, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ocr']/interface[@name='OpticalCharacterRecognizer']/method[@name='recognizeTextWithPdfFromPages' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;io.lorvovo.sdk.persistence.Page&gt;'] and parameter[2][@type='io.lorvovo.sdk.process.PDFPageSize'] and parameter[3][@type='java.util.Set&lt;net.lanmeno.snap.entity.Language&gt;']]"
		[Register ("recognizeTextWithPdfFromPages", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;Ljava/util/Set;)Lnet/lanmeno/snap/process/OcrResult;", "GetRecognizeTextWithPdfFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_Handler:IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizerInvoker, Lorvovo.SDK.Bundle")]
		global::Net.Lanmeno.Snap.Process.OcrResult RecognizeTextWithPdfFromPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages, global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ocr']/interface[@name='OpticalCharacterRecognizer']/method[@name='recognizeTextWithPdfFromUris' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;android.net.Uri&gt;'] and parameter[2][@type='io.lorvovo.sdk.process.PDFPageSize'] and parameter[3][@type='java.util.Set&lt;net.lanmeno.snap.entity.Language&gt;']]"
		[Register ("recognizeTextWithPdfFromUris", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;Ljava/util/Set;)Lnet/lanmeno/snap/process/OcrResult;", "GetRecognizeTextWithPdfFromUris_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Ljava_util_Set_Handler:IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizerInvoker, Lorvovo.SDK.Bundle")]
		global::Net.Lanmeno.Snap.Process.OcrResult RecognizeTextWithPdfFromUris (global::System.Collections.Generic.IList<global::Android.Net.Uri> imageFileUris, global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> languages);
	}
}

namespace IO.Lorvovo.Sdk.Persistence
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/persistence/PageStorage", "", "IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker")]
	public partial interface IPageStorage : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getDocumentImage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getDocumentImage", "(Ljava/lang/String;)Ljava/io/File;", "GetGetDocumentImage_Ljava_lang_String_Handler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File GetDocumentImage (string pageId);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getDocumentImagePreview' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getDocumentImagePreview", "(Ljava/lang/String;)Ljava/io/File;", "GetGetDocumentImagePreview_Ljava_lang_String_Handler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File GetDocumentImagePreview (string pageId);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getFilteredImagePreview' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='io.lorvovo.sdk.process.ImageFilterType']]"
		[Register ("getFilteredImagePreview", "(Ljava/lang/String;Lio/lorvovo/sdk/process/ImageFilterType;)Ljava/io/File;", "GetGetFilteredImagePreview_Ljava_lang_String_Lio_lorvovo_sdk_process_ImageFilterType_Handler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File GetFilteredImagePreview (string pageId, global::IO.Lorvovo.Sdk.Process.ImageFilterType filterType);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getOriginalImage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getOriginalImage", "(Ljava/lang/String;)Ljava/io/File;", "GetGetOriginalImage_Ljava_lang_String_Handler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File GetOriginalImage (string pageId);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getOriginalImagePreview' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getOriginalImagePreview", "(Ljava/lang/String;)Ljava/io/File;", "GetGetOriginalImagePreview_Ljava_lang_String_Handler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File GetOriginalImagePreview (string pageId);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getPageDir' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPageDir", "(Ljava/lang/String;)Ljava/io/File;", "GetGetPageDir_Ljava_lang_String_Handler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File GetPageDir (string pageId);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getPagesDirectory' and count(parameter)=0]"
		global::Java.IO.File PagesDirectory {
			// getPagesDirectory takes no argument, so it appears as the PagesDirectory property
			// instead of a method. The other PageStorage lookups take a pageId and stay methods.
			[Register ("getPagesDirectory", "()Ljava/io/File;", "GetGetPagesDirectoryHandler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getStoredPages' and count(parameter)=0]"
		global::System.Collections.Generic.IList<string> StoredPages {
			// The JNI signature only says java.util.List, because JNI signatures cannot carry
			// generic arguments. The string element type comes from the declared C# type.
			[Register ("getStoredPages", "()Ljava/util/List;", "GetGetStoredPagesHandler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getUnfilteredDocumentImage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getUnfilteredDocumentImage", "(Ljava/lang/String;)Ljava/io/File;", "GetGetUnfilteredDocumentImage_Ljava_lang_String_Handler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File GetUnfilteredDocumentImage (string pageId);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.persistence']/interface[@name='PageStorage']/method[@name='getUnfilteredDocumentImagePreview' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getUnfilteredDocumentImagePreview", "(Ljava/lang/String;)Ljava/io/File;", "GetGetUnfilteredDocumentImagePreview_Ljava_lang_String_Handler:IO.Lorvovo.Sdk.Persistence.IPageStorageInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File GetUnfilteredDocumentImagePreview (string pageId);
	}
}

namespace IO.Lorvovo.Sdk.Process
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.process']/interface[@name='BlurEstimator']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/BlurEstimator", "", "IO.Lorvovo.Sdk.Process.IBlurEstimatorInvoker")]
	public partial interface IBlurEstimator : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/interface[@name='BlurEstimator']/method[@name='estimate' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("estimate", "([BIII)F", "GetEstimate_arrayBIIIHandler:IO.Lorvovo.Sdk.Process.IBlurEstimatorInvoker, Lorvovo.SDK.Bundle")]
		float Estimate (byte[] nv21, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/interface[@name='BlurEstimator']/method[@name='estimateInBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("estimateInBGR", "([BIII)F", "GetEstimateInBGR_arrayBIIIHandler:IO.Lorvovo.Sdk.Process.IBlurEstimatorInvoker, Lorvovo.SDK.Bundle")]
		float EstimateInBGR (byte[] bgr, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/interface[@name='BlurEstimator']/method[@name='estimateInBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("estimateInBitmap", "(Landroid/graphics/Bitmap;I)F", "GetEstimateInBitmap_Landroid_graphics_Bitmap_IHandler:IO.Lorvovo.Sdk.Process.IBlurEstimatorInvoker, Lorvovo.SDK.Bundle")]
		float EstimateInBitmap (global::Android.Graphics.Bitmap bitmap, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/interface[@name='BlurEstimator']/method[@name='estimateInJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("estimateInJPEG", "([BIII)F", "GetEstimateInJPEG_arrayBIIIHandler:IO.Lorvovo.Sdk.Process.IBlurEstimatorInvoker, Lorvovo.SDK.Bundle")]
		float EstimateInJPEG (byte[] jpeg, int width, int height, int orientation);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.process']/interface[@name='PDFRenderer']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/process/PDFRenderer", "", "IO.Lorvovo.Sdk.Process.IPDFRendererInvoker")]
	public partial interface IPDFRenderer : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/interface[@name='PDFRenderer']/method[@name='renderDocumentFromImages' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;android.net.Uri&gt;'] and parameter[2][@type='io.lorvovo.sdk.process.PDFPageSize']]"
		[Register ("renderDocumentFromImages", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;)Ljava/io/File;", "GetRenderDocumentFromImages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Handler:IO.Lorvovo.Sdk.Process.IPDFRendererInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File RenderDocumentFromImages (global::System.Collections.Generic.IList<global::Android.Net.Uri> imageFileUris, global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.process']/interface[@name='PDFRenderer']/method[@name='renderDocumentFromPages' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;io.lorvovo.sdk.persistence.Page&gt;'] and parameter[2][@type='io.lorvovo.sdk.process.PDFPageSize']]"
		[Register ("renderDocumentFromPages", "(Ljava/util/List;Lio/lorvovo/sdk/process/PDFPageSize;)Ljava/io/File;", "GetRenderDocumentFromPages_Ljava_util_List_Lio_lorvovo_sdk_process_PDFPageSize_Handler:IO.Lorvovo.Sdk.Process.IPDFRendererInvoker, Lorvovo.SDK.Bundle")]
		global::Java.IO.File RenderDocumentFromPages (global::System.Collections.Generic.IList<global::IO.Lorvovo.Sdk.Persistence.Page> pages, global::IO.Lorvovo.Sdk.Process.PDFPageSize pageSize);
	}
}

namespace IO.Lorvovo.Sdk.Textorientation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/interface[@name='TextOrientationScanner']"
	[global::Android.Runtime.Register ("io/lorvovo/sdk/textorientation/TextOrientationScanner", "", "IO.Lorvovo.Sdk.Textorientation.ITextOrientationScannerInvoker")]
	public partial interface ITextOrientationScanner : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/interface[@name='TextOrientationScanner']/method[@name='recognizeBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float']]"
		[Register ("recognizeBitmap", "(Landroid/graphics/Bitmap;F)Lio/lorvovo/textorientation/model/TextOrientation;", "GetRecognizeBitmap_Landroid_graphics_Bitmap_FHandler:IO.Lorvovo.Sdk.Textorientation.ITextOrientationScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Textorientation.Model.TextOrientation RecognizeBitmap (global::Android.Graphics.Bitmap bitmap, float requestedConfidence);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.textorientation']/interface[@name='TextOrientationScanner']/method[@name='recognizeJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='float']]"
		[Register ("recognizeJPEG", "([BIIF)Lio/lorvovo/textorientation/model/TextOrientation;", "GetRecognizeJPEG_arrayBIIFHandler:IO.Lorvovo.Sdk.Textorientation.ITextOrientationScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Textorientation.Model.TextOrientation RecognizeJPEG (byte[] jpeg, int width, int height, float requestedConfidence);
	}
}

namespace Net.Lanmeno.Snap.Camera.Sensor
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.camera.sensor']/interface[@name='SignificantMoveListener']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/camera/sensor/SignificantMoveListener", "", "Net.Lanmeno.Snap.Camera.Sensor.ISignificantMoveListenerInvoker")]
	public partial interface ISignificantMoveListener : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera.sensor']/interface[@name='SignificantMoveListener']/method[@name='getSignificantMoveThreshold' and count(parameter)=0]"
		float SignificantMoveThreshold {
			// ()F marks a Java method with no arguments that returns a float; here the Java getter
			// becomes this read-only property. The interface's other member, onSignificantMove,
			// has the signature ()V, which takes and returns nothing.
			[Register ("getSignificantMoveThreshold", "()F", "GetGetSignificantMoveThresholdHandler:Net.Lanmeno.Snap.Camera.Sensor.ISignificantMoveListenerInvoker, Lorvovo.SDK.Bundle")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.camera.sensor']/interface[@name='SignificantMoveListener']/method[@name='onSignificantMove' and count(parameter)=0]"
		[Register ("onSignificantMove", "()V", "GetOnSignificantMoveHandler:Net.Lanmeno.Snap.Camera.Sensor.ISignificantMoveListenerInvoker, Lorvovo.SDK.Bundle")]
		void OnSignificantMove ();
	}
}

namespace Net.Lanmeno.Snap.Chequescanner
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/interface[@name='ChequeScanner']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/chequescanner/ChequeScanner", "", "Net.Lanmeno.Snap.Chequescanner.IChequeScannerInvoker")]
	public partial interface IChequeScanner : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/interface[@name='ChequeScanner']/method[@name='recognizeCheque' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeCheque", "([BIII)Lio/lorvovo/chequescanner/model/Result;", "GetRecognizeCheque_arrayBIIIHandler:Net.Lanmeno.Snap.Chequescanner.IChequeScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Chequescanner.Model.Result RecognizeCheque (byte[] nv21, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/interface[@name='ChequeScanner']/method[@name='recognizeChequeBGR' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeChequeBGR", "([BIII)Lio/lorvovo/chequescanner/model/Result;", "GetRecognizeChequeBGR_arrayBIIIHandler:Net.Lanmeno.Snap.Chequescanner.IChequeScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Chequescanner.Model.Result RecognizeChequeBGR (byte[] bgr, int width, int height, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/interface[@name='ChequeScanner']/method[@name='recognizeChequeBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("recognizeChequeBitmap", "(Landroid/graphics/Bitmap;I)Lio/lorvovo/chequescanner/model/Result;", "GetRecognizeChequeBitmap_Landroid_graphics_Bitmap_IHandler:Net.Lanmeno.Snap.Chequescanner.IChequeScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Chequescanner.Model.Result RecognizeChequeBitmap (global::Android.Graphics.Bitmap image, int orientation);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.chequescanner']/interface[@name='ChequeScanner']/method[@name='recognizeChequeJPEG' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("recognizeChequeJPEG", "([BIII)Lio/lorvovo/chequescanner/model/Result;", "GetRecognizeChequeJPEG_arrayBIIIHandler:Net.Lanmeno.Snap.Chequescanner.IChequeScannerInvoker, Lorvovo.SDK.Bundle")]
		global::IO.Lorvovo.Chequescanner.Model.Result RecognizeChequeJPEG (byte[] image, int width, int height, int orientation);
	}
}
