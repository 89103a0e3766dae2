/*
 * Exposes a Java interface to C#: each of its parameterless methods hands back one service object,
 * such as detectors, scanners, processors, storage helpers, the Application and a Context. The
 * interface keeps no state and requires no call order of its own. Every call crosses to Java
 * through the registration data on its member. Every return type is nullable, so a caller has to
 * allow for null from any accessor. Whether repeated calls give back the same instance is decided
 * by the Java implementation alone.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Injection
{
	/// <summary>
	/// Ties the interface to the Java type net/lanmeno/snap/injection/SdkComponent and names the
	/// invoker type that the binding runtime uses to wrap Java instances; the empty second argument
	/// is the form used for types. Each method's Register follows one pattern, traced here on
	/// pdfRenderer. The Java method name is pdfRenderer. The descriptor
	/// ()Lio/lorvovo/sdk/process/PDFRenderer; means no arguments and an object result, bound as
	/// IPDFRenderer. The connector is GetPdfRendererHandler on ISdkComponentInvoker in assembly
	/// Lorvovo.SDK.Bundle. These strings must match the Java side exactly, because JNI looks
	/// methods up by name and descriptor.
	/// </summary>
	[Register ("net/lanmeno/snap/injection/SdkComponent", "", "Net.Lanmeno.Snap.Injection.ISdkComponentInvoker")]
	public interface ISdkComponent : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='barcodeDetector' and count(parameter)=0]"
		[Register ("barcodeDetector", "()Lio/lorvovo/sdk/barcode/LorvovoBarcodeDetector;", "GetBarcodeDetectorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Barcode.ILorvovoBarcodeDetector? BarcodeDetector ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='blobFactory' and count(parameter)=0]"
		[Register ("blobFactory", "()Lnet/lanmeno/snap/blob/BlobFactory;", "GetBlobFactoryHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Blob.BlobFactory? BlobFactory ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='blobManger' and count(parameter)=0]"
		[Register ("blobManger", "()Lnet/lanmeno/snap/blob/BlobManager;", "GetBlobMangerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Blob.BlobManager? BlobManger ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='blurEstimator' and count(parameter)=0]"
		[Register ("blurEstimator", "()Lio/lorvovo/sdk/process/BlurEstimator;", "GetBlurEstimatorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Process.IBlurEstimator? BlurEstimator ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='businessCardsImageProcessor' and count(parameter)=0]"
		[Register ("businessCardsImageProcessor", "()Lio/lorvovo/sdk/businesscard/BusinessCardsImageProcessor;", "GetBusinessCardsImageProcessorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Businesscard.IBusinessCardsImageProcessor? BusinessCardsImageProcessor ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='chequeScanner' and count(parameter)=0]"
		[Register ("chequeScanner", "()Lnet/lanmeno/snap/chequescanner/ChequeScanner;", "GetChequeScannerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Chequescanner.IChequeScanner? ChequeScanner ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='cleaner' and count(parameter)=0]"
		[Register ("cleaner", "()Lnet/lanmeno/snap/persistence/cleanup/Cleaner;", "GetCleanerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Persistence.Cleanup.Cleaner? Cleaner ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='contourDetector' and count(parameter)=0]"
		[Register ("contourDetector", "()Lnet/lanmeno/snap/lib/detector/ContourDetector;", "GetContourDetectorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Lib.Detector.ContourDetector? ContourDetector ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='dcScanner' and count(parameter)=0]"
		[Register ("dcScanner", "()Lnet/lanmeno/snap/dcscanner/DCScanner;", "GetDcScannerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Dcscanner.IDCScanner? DcScanner ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='documentDraftExtractor' and count(parameter)=0]"
		[Register ("documentDraftExtractor", "()Lnet/lanmeno/snap/process/draft/DocumentDraftExtractor;", "GetDocumentDraftExtractorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractor? DocumentDraftExtractor ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='documentProcessor' and count(parameter)=0]"
		[Register ("documentProcessor", "()Lnet/lanmeno/snap/process/DocumentProcessor;", "GetDocumentProcessorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Process.DocumentProcessor? DocumentProcessor ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='draftPagesRepository' and count(parameter)=0]"
		[Register ("draftPagesRepository", "()Lio/lorvovo/sdk/persistence/DraftPagesRepository;", "GetDraftPagesRepositoryHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Persistence.DraftPagesRepository? DraftPagesRepository ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='filterPredictor' and count(parameter)=0]"
		[Register ("filterPredictor", "()Lio/lorvovo/sdk/filterpredictor/FilterPredictor;", "GetFilterPredictorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Filterpredictor.IFilterPredictor? FilterPredictor ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='hicScanner' and count(parameter)=0]"
		[Register ("hicScanner", "()Lio/lorvovo/sdk/hicscanner/HealthInsuranceCardScanner;", "GetHicScannerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Hicscanner.IHealthInsuranceCardScanner? HicScanner ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='imageProcessor' and count(parameter)=0]"
		[Register ("imageProcessor", "()Lio/lorvovo/sdk/process/ImageProcessor;", "GetImageProcessorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Process.ImageProcessor? ImageProcessor ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='mrzScanner' and count(parameter)=0]"
		[Register ("mrzScanner", "()Lnet/lanmeno/snap/mrzscanner/MRZScanner;", "GetMrzScannerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Mrzscanner.IMRZScanner? MrzScanner ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='multipleObjectsDetector' and count(parameter)=0]"
		[Register ("multipleObjectsDetector", "()Lio/lorvovo/multipleobjectsscanner/MultipleObjectsDetector;", "GetMultipleObjectsDetectorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Multipleobjectsscanner.IMultipleObjectsDetector? MultipleObjectsDetector ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='ocrRecogniser' and count(parameter)=0]"
		[Register ("ocrRecogniser", "()Lio/lorvovo/sdk/ocr/OpticalCharacterRecognizer;", "GetOcrRecogniserHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Ocr.IOpticalCharacterRecognizer? OcrRecogniser ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='pageFactory' and count(parameter)=0]"
		[Register ("pageFactory", "()Lnet/lanmeno/snap/persistence/PageFactory;", "GetPageFactoryHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Persistence.PageFactory? PageFactory ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='pageProcessor' and count(parameter)=0]"
		[Register ("pageProcessor", "()Lio/lorvovo/sdk/process/PageProcessor;", "GetPageProcessorHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Process.PageProcessor? PageProcessor ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='payFormScanner' and count(parameter)=0]"
		[Register ("payFormScanner", "()Lnet/lanmeno/snap/payformscanner/PayFormScanner;", "GetPayFormScannerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Payformscanner.IPayFormScanner? PayFormScanner ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='pdfRenderer' and count(parameter)=0]"
		[Register ("pdfRenderer", "()Lio/lorvovo/sdk/process/PDFRenderer;", "GetPdfRendererHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Process.IPDFRenderer? PdfRenderer ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='provideApplication' and count(parameter)=0]"
		[Register ("provideApplication", "()Landroid/app/Application;", "GetProvideApplicationHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Android.App.Application? ProvideApplication ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='provideBarcodeFileStorage' and count(parameter)=0]"
		[Register ("provideBarcodeFileStorage", "()Lio/lorvovo/sdk/persistence/BarcodeFileStorage;", "GetProvideBarcodeFileStorageHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Persistence.BarcodeFileStorage? ProvideBarcodeFileStorage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='provideContext' and count(parameter)=0]"
		[Register ("provideContext", "()Landroid/content/Context;", "GetProvideContextHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Android.Content.Context? ProvideContext ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='providePageFileStorage' and count(parameter)=0]"
		[Register ("providePageFileStorage", "()Lio/lorvovo/sdk/persistence/PageFileStorage;", "GetProvidePageFileStorageHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Persistence.PageFileStorage? ProvidePageFileStorage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='providePageStorage' and count(parameter)=0]"
		[Register ("providePageStorage", "()Lio/lorvovo/sdk/persistence/PageStorage;", "GetProvidePageStorageHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Persistence.IPageStorage? ProvidePageStorage ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='providePageStorageSettings' and count(parameter)=0]"
		[Register ("providePageStorageSettings", "()Lio/lorvovo/sdk/persistence/PageStorageSettings;", "GetProvidePageStorageSettingsHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Persistence.PageStorageSettings? ProvidePageStorageSettings ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='sapManager' and count(parameter)=0]"
		[Register ("sapManager", "()Lio/lorvovo/sap/SapManager;", "GetSapManagerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sap.SapManager? SapManager ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='textOrientationScanner' and count(parameter)=0]"
		[Register ("textOrientationScanner", "()Lio/lorvovo/sdk/textorientation/TextOrientationScanner;", "GetTextOrientationScannerHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Sdk.Textorientation.ITextOrientationScanner? TextOrientationScanner ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='textRecognition' and count(parameter)=0]"
		[Register ("textRecognition", "()Lnet/lanmeno/snap/process/TextRecognition;", "GetTextRecognitionHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Process.ITextRecognition? TextRecognition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.injection']/interface[@name='SdkComponent']/method[@name='tiffWriter' and count(parameter)=0]"
		[Register ("tiffWriter", "()Lio/lorvovo/tiffwriter/TIFFWriter;", "GetTiffWriterHandler:Net.Lanmeno.Snap.Injection.ISdkComponentInvoker, Lorvovo.SDK.Bundle")] IO.Lorvovo.Tiffwriter.TIFFWriter? TiffWriter ();
	}
}
