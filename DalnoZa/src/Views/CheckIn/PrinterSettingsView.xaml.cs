/*
 * Code-behind for the printer settings page: it builds the XAML layout, attaches a snackbar
 * controller to MainLayout, and passes the page's appearing and disappearing events on to that
 * controller after the base handling.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DalnoZa.Views.Shared.Snackbars;


namespace DalnoZa.Views.CheckIn
{
    public partial class PrinterSettingsView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public PrinterSettingsView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which assigns the named MainLayout element; before
            // that call MainLayout is still null.
            _snackBarController = new SnackbarController(MainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            _snackBarController.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            _snackBarController.OnViewDisappearing();
        }
    }
}
