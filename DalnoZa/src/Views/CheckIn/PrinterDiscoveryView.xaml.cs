/*
 * Code-behind for the printer discovery screen, which ties a snackbar controller and a busy
 * indicator to the view's appearing and disappearing hooks.
 */
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrinterDiscoveryView : BaseView {
        private readonly SnackbarController _snackBarController;


        public PrinterDiscoveryView() {
            InitializeComponent();

            // Created after InitializeComponent, since the named layout it attaches to is only
            // assigned once the XAML has loaded.
            _snackBarController = new SnackbarController(this.PrinterDiscoveryMainLayout, null, null, null, null);

        }


        protected override void OnViewAppearing() {
            base.OnViewAppearing();

            IsSearchingBusyIndicator.IsAppeared = true;
            _snackBarController.OnViewAppearing();
        }


        protected override void OnViewDisappearing() {
            base.OnViewDisappearing();

            // Mirrors the appearing hook, switching the indicator off whenever the view leaves.
            IsSearchingBusyIndicator.IsAppeared = false;
            _snackBarController.OnViewDisappearing();
        }
    }
}
