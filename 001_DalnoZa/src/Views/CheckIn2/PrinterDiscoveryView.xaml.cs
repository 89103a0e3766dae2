using DalnoZa.ViewModels;
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    public partial class PrinterDiscoveryView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public PrinterDiscoveryView()
        {
            InitializeComponent();
            // The controller is bound to MainLayout, so it must be built after InitializeComponent
            // has created the XAML elements.
            _snackBarController = new SnackbarController(MainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The busy indicator only runs while the view is shown; OnViewDisappearing clears this
            // flag again.
            IsSearchingBusyIndicator.IsAppeared = true;
            _snackBarController.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            IsSearchingBusyIndicator.IsAppeared = false;
            _snackBarController.OnViewDisappearing();
        }
    }
}
