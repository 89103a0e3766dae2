/*
 * Starts the scanning SDK as the app does, with a placeholder key. It then checks that the licence
 * reads as not valid and that a QR scan comes back with neither an Ok status nor any barcode.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ScanbotSDK.Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.Bindings
{
    public class ScannerLicenceTests
    {
        [Fact]
        public async Task QrCheckInIsRefusedWithoutALicenceServer()
        {
            // As AndroidInitializer starts the SDK and HomeView asks it before scanning.
            var app = (global::Android.App.Application)global::Android.App.Application.Context;
            SBSDKInitializer.Initialize(app, "SCANBOT_LICENSE_KEY_PLACEHOLDER", new SBSDKConfiguration { EnableLogging = true });

            Assert.False(SBSDK.Operations.IsLicenseValid);

            var result = await SBSDK.UI.LaunchBarcodeScannerAsync(new BarcodeScannerConfiguration
            {
                BarcodeFormats = new List<BarcodeFormat> { BarcodeFormat.Qr }
            });
            // Asserts not Ok rather than one named status, so any refusal status passes.
            Assert.NotEqual(OperationResult.Ok, result.Status);
            Assert.Empty(result.Barcodes);
        }
    }
}
