// Stand-in for ScanbotSDK.Xamarin.Forms, the scanning SDK's Forms wrapper (no registry serves it),
// with the members DalnoZa calls. Its Android side hands on to the project's own bindings:
// SBSDKInitializer.Initialize runs IO.Lorvovo.Sdk.LorvovoSDKInitializer, and the licence check asks
// IO.Lorvovo.Sdk.LorvovoSDK.IsLicenseValid. The licence check stays in force: with no licence server
// it always answers not valid, and the barcode scanner does not scan without a valid licence.
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using IO.Lorvovo.Sdk;

namespace ScanbotSDK.Xamarin.Forms
{
    public enum OperationResult
    {
        Ok,
        Canceled,
    }

    public enum BarcodeFormat
    {
        Qr,
    }

    public class BarcodeScannerConfiguration
    {
        public List<BarcodeFormat> BarcodeFormats { get; set; }
    }

    public class Barcode
    {
        public string Text { get; set; }
    }

    public class BarcodeResultBundle
    {
        public OperationResult Status { get; set; }

        public List<Barcode> Barcodes { get; set; } = new List<Barcode>();
    }

    public class SBSDKConfiguration
    {
        public bool EnableLogging { get; set; }
    }

    public static class SBSDKInitializer
    {
        public static void Initialize(Application application, string licenseKey, SBSDKConfiguration configuration)
        {
            // The Java initializer is a builder whose calls return itself.
            var initializer = new LorvovoSDKInitializer();
            initializer.License(application, licenseKey);
            initializer.WithLogging(configuration.EnableLogging);
            initializer.Initialize(application);
        }
    }

    public static class SBSDK
    {
        public static SBSDKOperations Operations { get; } = new SBSDKOperations();

        public static SBSDKUI UI { get; } = new SBSDKUI();
    }

    public class SBSDKOperations
    {
        public bool IsLicenseValid => new LorvovoSDK(Application.Context).IsLicenseValid;
    }

    public class SBSDKUI
    {
        public Task<BarcodeResultBundle> LaunchBarcodeScannerAsync(BarcodeScannerConfiguration configuration)
        {
            if (!SBSDK.Operations.IsLicenseValid)
            {
                // The SDK's scanner does not scan without a valid licence (RESULT_LICENSE_INVALID).
                return Task.FromResult(new BarcodeResultBundle { Status = OperationResult.Canceled });
            }

            // No camera stands behind the Android stand-in: the scanner closes without a barcode.
            return Task.FromResult(new BarcodeResultBundle { Status = OperationResult.Canceled });
        }
    }
}
