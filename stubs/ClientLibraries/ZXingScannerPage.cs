// Stand-in for ZXing.Net.Mobile and ZXing.Net.Mobile.Forms (no registry serves them): the scanner
// page with the app's overlay. This machine has no camera, so the page shows the overlay and no
// frame is ever scanned; the barcode types come from the served ZXing.Net.
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing;
using ZXing.Mobile;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerPage : ContentPage
    {
        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            Options = options;
            Content = customOverlay;
        }

        public MobileBarcodeScanningOptions Options { get; }

        public bool IsScanning { get; set; }

#pragma warning disable 67 // raised by a camera, which this machine has not
        public event ScanResultDelegate OnScanResult;
#pragma warning restore 67
    }
}
