// Stand-in for the scanning SDK's Xamarin.Forms wrapper, which no
// registry serves: only the members that AndroidInitializer and HomeView call. Its Android side
// hands on to the project's own bindings (IO.Lorvovo.Sdk.LorvovoSDKInitializer and
// LorvovoSDK.IsLicenseValid). The licence check stays in force: no key is made here, and with no
// licence server behind the bindings the answer is always "not valid". The camera scanner is a
// device and is not rebuilt: with no camera on this machine it closes without a code.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ScanbotSDK.Xamarin.Forms
{
	public class SBSDKConfiguration
	{
		public bool EnableLogging { get; set; }
	}

	public static class SBSDKInitializer
	{
		internal static global::Android.Content.Context Context { get; private set; }

		/// <summary>
		/// Initialises the SDK through the bindings' builder with the app's licence key.
		/// </summary>
		public static void Initialize(global::Android.App.Application application, string licenseKey, SBSDKConfiguration configuration)
		{
			var initializer = new global::IO.Lorvovo.Sdk.LorvovoSDKInitializer();
			initializer.License(application, licenseKey);
			initializer.WithLogging(configuration.EnableLogging);
			initializer.Initialize(application);
			Context = application;
		}
	}

	public static class SBSDK
	{
		public static SBSDKOperations Operations { get; } = new SBSDKOperations();

		public static SBSDKUI UI { get; } = new SBSDKUI();
	}

	public class SBSDKOperations
	{
		/// <summary>
		/// Asks the bindings; not valid before the SDK is initialised.
		/// </summary>
		public bool IsLicenseValid =>
			SBSDKInitializer.Context != null && new global::IO.Lorvovo.Sdk.LorvovoSDK(SBSDKInitializer.Context).IsLicenseValid;
	}

	public class SBSDKUI
	{
		public Task<BarcodeScannerResult> LaunchBarcodeScannerAsync(BarcodeScannerConfiguration configuration)
		{
			return Task.FromResult(new BarcodeScannerResult { Status = OperationResult.Canceled });
		}
	}

	public class BarcodeScannerConfiguration
	{
		public List<BarcodeFormat> BarcodeFormats { get; set; }
	}

	public enum BarcodeFormat
	{
		Qr,
	}

	public enum OperationResult
	{
		Ok,
		Canceled,
	}

	public class BarcodeScannerResult
	{
		public OperationResult Status { get; set; }

		public List<Barcode> Barcodes { get; set; } = new List<Barcode>();
	}

	public class Barcode
	{
		public string Text { get; set; }
	}
}
