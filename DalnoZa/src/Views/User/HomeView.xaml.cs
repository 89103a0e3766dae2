/*
 * Handles QR scanning from the home page. A bindable ShowQrCodeButton flag, bound to the view
 * model, adds or removes a scan toolbar item, and tapping that item checks camera permission
 * before opening a scanner. On iOS a ZXing scanner page is pushed with a custom overlay grid that
 * is rebuilt on every size allocation. That page is tracked in _scannerPage until either its scan
 * result or its disappearance claims it. On other platforms the Scanbot scanner is launched after
 * a license check, and both paths hand the decoded text to HomeViewModel.OnQrCode on the main
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeView : BaseView
    {
        private double _width;
        private double _height;
        /// <summary>
        /// Rebuilt by UpdateLayout on every size allocation and null before the first one; the iOS
        /// scanner page receives whatever instance exists when it is created, so an open scanner
        /// keeps its older overlay.
        /// </summary>
        private Grid customOverlay;
        /// <summary>
        /// Non-null only while an iOS scanner page is open; OnQrCodeResult and OnQrCodeDisappearing
        /// each swap it to null atomically, so only the first of them tears the page down.
        /// </summary>
        private ZXingScannerPage _scannerPage;

        /// <summary>
        /// Defaults to false, so the scan item stays off the toolbar until the bound view model
        /// reports true.
        /// </summary>
        public static readonly BindableProperty ShowQrCodeButtonProperty =
            BindableProperty.Create(nameof(ShowQrCodeButton), typeof(bool), typeof(HomeView), false, BindingMode.OneWay);

        public bool ShowQrCodeButton
        {
            get
            {
                return (bool)GetValue(ShowQrCodeButtonProperty);
            }
            set
            {
                // Skipping equal values leaves the toolbar untouched when nothing changed; a real
                // change can still reach OnShowQrCodeButtonChanged several times through
                // OnPropertyChanged, which is harmless because that method checks for the item
                // before adding or removing it.
                if (ShowQrCodeButton != value)
                {
                    SetValue(ShowQrCodeButtonProperty, value);
                    OnShowQrCodeButtonChanged();
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Star weights for the overlay's outer rows and columns, measured against the centre
        /// cell's weight of 1; these are the portrait values, swapped for landscape in
        /// OnSizeAllocated.
        /// </summary>
        float _topRatio = 0.5f;
        float _sideRatio = 0.3f;

        public HomeView()
        {
            // Seeded from the app-wide default before InitializeComponent so the key already
            // exists when the page's markup is loaded; OnSafeAreaInsetsChanged later replaces it.
            Resources["ActionButtonMargin"] = Xamarin.Forms.Application.Current.Resources["DefaultActionButtonMargin"];

            InitializeComponent();

            // Binds to the same-named property of the BindingContext, so the view model decides
            // whether the scan item shows.
            this.SetBinding(ShowQrCodeButtonProperty, nameof(ShowQrCodeButton));

            _width = Width;
            _height = Height;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Values pushed through the binding bypass the CLR setter, so this override is where
            // those changes are caught.
            if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
                return;
            }

            if (propertyName == ShowQrCodeButtonProperty.PropertyName)
            {
                OnShowQrCodeButtonChanged();
                return;
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = this.GetSafeAreaInsets();
            var margin = (Thickness)Xamarin.Forms.Application.Current.Resources["DefaultActionButtonMargin"];
            // The floating button keeps its default margin plus the insets of the edges it sits on.
            Resources["ActionButtonMargin"] = new Thickness(margin.Left, margin.Top, margin.Right + safeAreaInsets.Right, margin.Bottom + safeAreaInsets.Bottom);
        }

        /// <summary>
        /// Presence is detected by an item's automation name matching Strings.ScanQrCode_Title
        /// rather than by reference, so the item is added only when none with that name exists, and
        /// removal takes the first match.
        /// </summary>
        private void OnShowQrCodeButtonChanged()
        {
            var qrCodeToolbarItem = (ToolbarItem)Resources["QrCodeToolbarItem"];

            if (ShowQrCodeButton)
            {
                if (!ToolbarItems.Any(i => AutomationProperties.GetName(i) == Strings.ScanQrCode_Title))
                {
                    ToolbarItems.Add(qrCodeToolbarItem);
                }
            }
            else
            {
                var toRemove = ToolbarItems.FirstOrDefault(i => AutomationProperties.GetName(i) == Strings.ScanQrCode_Title);
                if (toRemove != null)
                {
                    ToolbarItems.Remove(toRemove);
                }
            }
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Reapplies the toolbar state each time the view appears; the check before adding
            // keeps this from duplicating the item.
            OnShowQrCodeButtonChanged();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (_width != width || _height != height)
            {
                _width = width;
                _height = height;
            }

            // Landscape shrinks the dark top and bottom bands and widens the sides. In portrait at
            // 400x800, with the overlay filling that area, the columns 0.3*,2,1*,2,0.3* split 396
            // units over 1.6 stars into a 247.5 wide window with 74.25 per side, and the rows
            // 0.5*,2,1*,2,0.5* split 796 over 2 stars into a 398 high window with 199 high bands.
            if (_width > _height)
            {
                _topRatio = 0.3f;
                _sideRatio = 0.5f;
            }
            else
            {
                _topRatio = 0.5f;
                _sideRatio = 0.3f;
            }

            // Runs on every allocation, not only when the size changed, so a new overlay is built
            // each time.
            UpdateLayout();
        }

        async void OnQrCodeClicked(object sender, EventArgs args)
        {
            // On iOS a non-null _scannerPage means a scanner is already open, so a repeated tap
            // does not push a second one.
            if (DeviceInfo.Platform == DevicePlatform.iOS && _scannerPage != null)
            {
                return;
            }

            // A denied camera permission ends the tap without any message.
            if (!await ServiceLocator.Current.Resolve<IHasPermissionService>().Video())
            {
                return;
            }

            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                var options = new MobileBarcodeScanningOptions
                {
                    PossibleFormats = new List<BarcodeFormat>
                    {
                        BarcodeFormat.QR_CODE
                    }
                };

                // The overlay passed here is the instance current at this moment.
                _scannerPage = new ZXingScannerPage(
                    options,
                    customOverlay);
                _scannerPage.Title = Strings.ScanQrCode_Title;
                // Both handlers are removed again by whichever of them runs first.
                _scannerPage.OnScanResult += OnQrCodeResult;
                _scannerPage.Disappearing += OnQrCodeDisappearing;

                await Navigation.PushAsync(_scannerPage);
            }
            else
            {
                // An invalid license raises an alert and skips the scan.
                if (!CheckScanbotSDKLicense())
                {
                    return;
                }

                var configuration = new ScanbotSDK.Xamarin.Forms.BarcodeScannerConfiguration();
                configuration.BarcodeFormats = new List<ScanbotSDK.Xamarin.Forms.BarcodeFormat>
                {
                    ScanbotSDK.Xamarin.Forms.BarcodeFormat.Qr
                };

                var result = await ScanbotSDK.Xamarin.Forms.SBSDK.UI.LaunchBarcodeScannerAsync(configuration);

                // Only an Ok status is handled; any other status leaves the view model untouched.
                // When the status is Ok, the text of the first barcode is used.
                if (result.Status == ScanbotSDK.Xamarin.Forms.OperationResult.Ok)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (BindingContext is HomeViewModel viewModel)
                        {
                            await viewModel.OnQrCode(result.Barcodes.First().Text);
                        }
                    });
                }
            }
        }

        private void OnQrCodeResult(Result result)
        {
            // Exchange makes claiming the page atomic: the scan callback can fire repeatedly and
            // race with Disappearing, and only the caller that receives the non-null page goes on.
            var scannerPage = Interlocked.Exchange(ref _scannerPage, null);
            if (scannerPage == null)
            {
                return;
            }

            // Unsubscribing before the pop means the Disappearing raised by PopAsync, and any
            // later scan callbacks, no longer reach these handlers.
            scannerPage.OnScanResult -= OnQrCodeResult;
            scannerPage.Disappearing -= OnQrCodeDisappearing;

            // The UI work runs on the main thread: scanning stops before the pop, and the view
            // model gets the text only after the scanner page has left the stack.
            Device.BeginInvokeOnMainThread(async () =>
            {
                scannerPage.IsScanning = false;

                await Navigation.PopAsync();

                if (BindingContext is HomeViewModel viewModel)
                {
                    await viewModel.OnQrCode(result.Text);
                }
            });
        }

        /// <summary>
        /// Covers the user leaving the scanner without a result; clearing _scannerPage lets the
        /// next tap open a fresh scanner.
        /// </summary>
        private void OnQrCodeDisappearing(object sender, EventArgs args)
        {
            var scannerPage = Interlocked.Exchange(ref _scannerPage, null);
            if (scannerPage == null)
            {
                return;
            }

            scannerPage.IsScanning = false;

            scannerPage.OnScanResult -= OnQrCodeResult;
            scannerPage.Disappearing -= OnQrCodeDisappearing;
        }

        private bool CheckScanbotSDKLicense()
        {
            if (ScanbotSDK.Xamarin.Forms.SBSDK.Operations.IsLicenseValid)
            {
                return true;
            }

            // The alert is broadcast under AlertMessage.ID for a subscriber to display; this
            // method shows nothing itself.
            MessagingCenter.Send(new AlertMessage
            {
                Title = "Info",
                Message = "Scanbot SDK trial license has expired.",
            }, AlertMessage.ID);
            return false;
        }

        /// <summary>
        /// Builds a 5x5 grid whose centre cell is a transparent window, framed by 2-unit white
        /// strips and surrounded by black at 0.6 opacity.
        /// </summary>
        void UpdateLayout()
        {
            customOverlay = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(_topRatio, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(_topRatio, GridUnitType.Star) },
                },
                ColumnDefinitions = {
                    new ColumnDefinition { Width = new GridLength(_sideRatio, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(2, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(2, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(_sideRatio, GridUnitType.Star)  },
                }
            };
            // Children.Add takes the column first, then the row. Columns 0 and 4 are dark in every
            // row. Columns 1 to 3 are dark in rows 0 and 4 and white in rows 1 to 3, except cell
            // (2,2), which gets no view and stays see-through.
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 0, 0);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 0, 1);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 0, 2);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 0, 3);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 0, 4);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 1, 0);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.White }, 1, 1);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.White }, 1, 2);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.White }, 1, 3);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 1, 4);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 2, 0);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.White }, 2, 1);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.White }, 2, 3);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 2, 4);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 3, 0);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.White }, 3, 1);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.White }, 3, 2);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.White }, 3, 3);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 3, 4);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 4, 0);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 4, 1);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 4, 2);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 4, 3);
            customOverlay.Children.Add(new BoxView { BackgroundColor = Color.Black, Opacity = 0.6 }, 4, 4);
            // The hint sits in the bottom dark band under the window, aligned to its top; the
            // leading line break pushes the text down one line.
            customOverlay.Children.Add(new Label
            {
                Text = "\r\nPlease align the QR code in the frame above to scan it",
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            }, 2, 4);
        }
    }
}
