using System;
using Android.Runtime;

namespace Net.Lanmeno.Snap {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BlobsConstants']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/BlobsConstants", DoNotGenerateAcw=true)]
	public abstract class BlobsConstants : global::Java.Lang.Object {
		

		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='BlobsConstants']/field[@name='OCR_BLOBS_PATH']"
		[Register ("OCR_BLOBS_PATH")]
		public const string OcrBlobsPath = (string) "ocr_blobs";
		
		/// <summary>
		/// The constructor is internal, so only this assembly can derive from this type and it
		/// serves purely as a holder for constants. DoNotGenerateAcw means no Java-side wrapper is
		/// produced for it.
		/// </summary>
		internal BlobsConstants ()
		{
		}
		
	}
	
	/// <summary>
	/// <para>This type will be removed in a future release.</para>
	/// </summary>
	[Obsolete ("Use the 'BlobsConstants' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("net/lanmeno/snap/BlobsConstants", DoNotGenerateAcw=true)]
	public abstract class BlobsConstantsConsts : global::Net.Lanmeno.Snap.BlobsConstants {
		
		/// <summary>
		/// Because the constructor is private and the type is Obsolete with error set to true, any
		/// use of BlobsConstantsConsts fails to compile. It is registered under the same Java name
		/// as BlobsConstants, so callers must use the base type.
		/// </summary>
		private BlobsConstantsConsts ()
		{
		}
		
	}
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/Constants", DoNotGenerateAcw=true)]
	public abstract class Constants : global::Java.Lang.Object {
		

		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='DEBUG_LOADER_TAG']"
		[Register ("DEBUG_LOADER_TAG")]
		public const string DebugLoaderTag = (string) "Loader";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='DEBUG_OCR_TAG']"
		[Register ("DEBUG_OCR_TAG")]
		public const string DebugOcrTag = (string) "OCR";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='DEFAULT_EXTERNAL_DIR_NAME']"
		[Register ("DEFAULT_EXTERNAL_DIR_NAME")]
		public const string DefaultExternalDirName = (string) "Lorvovo";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='DUPLICATE']"
		[Register ("DUPLICATE")]
		public const string Duplicate = (string) "DUPLICATE";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='EXTENSION_JPEG']"
		[Register ("EXTENSION_JPEG")]
		public const string ExtensionJpeg = (string) ".jpeg";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='EXTENSION_JPG']"
		[Register ("EXTENSION_JPG")]
		public const string ExtensionJpg = (string) ".jpg";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='EXTENSION_PDF']"
		[Register ("EXTENSION_PDF")]
		public const string ExtensionPdf = (string) ".pdf";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='JPEG_QUALITY']"
		[Register ("JPEG_QUALITY")]
		public const int JpegQuality = (int) 90;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='MAX_JPEG_QUALITY']"
		[Register ("MAX_JPEG_QUALITY")]
		public const int MaxJpegQuality = (int) 100;
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='META_INFO_LICENSE_KEY']"
		[Register ("META_INFO_LICENSE_KEY")]
		public const string MetaInfoLicenseKey = (string) "LORVOVO_SDK_LICENSE_KEY";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='META_INFO_OCR_BLOBS_PATH']"
		[Register ("META_INFO_OCR_BLOBS_PATH")]
		public const string MetaInfoOcrBlobsPath = (string) "LORVOVO_SDK_OCR_BLOBS_PATH";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='MIME_JPEG']"
		[Register ("MIME_JPEG")]
		public const string MimeJpeg = (string) "image/jpeg";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='MIME_PDF']"
		[Register ("MIME_PDF")]
		public const string MimePdf = (string) "application/pdf";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='Constants']/field[@name='TEMP_FILE_PREFIX']"
		[Register ("TEMP_FILE_PREFIX")]
		public const string TempFilePrefix = (string) "lorvovo_";
		
		/// <summary>
		/// These are C# const fields, so their values are copied into calling assemblies when they
		/// compile. Editing one here does not reach callers until they are rebuilt. Each value must
		/// still equal the Java field registered under the same name. JpegQuality (90) stays within
		/// MaxJpegQuality (100).
		/// </summary>
		internal Constants ()
		{
		}
		
	}
	
	/// <summary>
	/// <para>This type will be removed in a future release.</para>
	/// </summary>
	[Obsolete ("Use the 'Constants' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("net/lanmeno/snap/Constants", DoNotGenerateAcw=true)]
	public abstract class ConstantsConsts : global::Net.Lanmeno.Snap.Constants {
		
		/// <summary>
		/// Compiling against this type fails because it is marked Obsolete with error set to true.
		/// Use Constants, which shares its Java registration.
		/// </summary>
		private ConstantsConsts ()
		{
		}
		
	}
	// Metadata.xml XPath class reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='PreferencesConstants']"
	[global::Android.Runtime.Register ("net/lanmeno/snap/PreferencesConstants", DoNotGenerateAcw=true)]
	public abstract class PreferencesConstants : global::Java.Lang.Object {
		

		
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='PreferencesConstants']/field[@name='CUSTOM_SDK_FILES_PATH']"
		[Register ("CUSTOM_SDK_FILES_PATH")]
		public const string CustomSdkFilesPath = (string) "CUSTOM_SDK_FILES_PATH";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='PreferencesConstants']/field[@name='EXTERNAL_DIR']"
		[Register ("EXTERNAL_DIR")]
		public const string ExternalDir = (string) "EXTERNAL_DIR";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='PreferencesConstants']/field[@name='LAST_USED_FILTER']"
		[Register ("LAST_USED_FILTER")]
		public const string LastUsedFilter = (string) "LAST_USED_FILTER";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='PreferencesConstants']/field[@name='SAVED_ON_SD_CARD']"
		[Register ("SAVED_ON_SD_CARD")]
		public const string SavedOnSdCard = (string) "SAVED_ON_SD_CARD";
		// Metadata.xml XPath field reference: path="/api/package[@name='net.lanmeno.snap']/class[@name='PreferencesConstants']/field[@name='SAVE_SINGLE_AS_JPEG']"
		[Register ("SAVE_SINGLE_AS_JPEG")]
		public const string SaveSingleAsJpeg = (string) "SAVE_SINGLE_AS_JPEG";
		
		/// <summary>
		/// The string values double as stored keys. Changing one makes reads miss any value already
		/// saved under the old key, so keep each value equal to its registered Java field name.
		/// </summary>
		internal PreferencesConstants ()
		{
		}
		
	}
	
	/// <summary>
	/// <para>This type will be removed in a future release.</para>
	/// </summary>
	[Obsolete ("Use the 'PreferencesConstants' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("net/lanmeno/snap/PreferencesConstants", DoNotGenerateAcw=true)]
	public abstract class PreferencesConstantsConsts : global::Net.Lanmeno.Snap.PreferencesConstants {
		
		/// <summary>
		/// Compiling against this type fails because it is marked Obsolete with error set to true.
		/// Use PreferencesConstants.
		/// </summary>
		private PreferencesConstantsConsts ()
		{
		}
		
	}
}
