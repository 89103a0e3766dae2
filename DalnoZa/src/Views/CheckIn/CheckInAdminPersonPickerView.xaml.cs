/*
 * Code-behind for a check-in picker page that gives its main layout to a snackbar controller and
 * passes the page's appearing and disappearing events on to it.
 */
using DalnoZa.Resources;
using DalnoZa.Views.Shared.Snackbars;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInAdminPersonPickerView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public CheckInAdminPersonPickerView()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which sets the XAML-named layout field passed
            // here.
            _snackBarController = new SnackbarController(CheckInAdminPersonPickerMainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The base handler runs first, then the controller gets the same event.
            _snackBarController.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            _snackBarController.OnViewDisappearing();
        }
    }
}
