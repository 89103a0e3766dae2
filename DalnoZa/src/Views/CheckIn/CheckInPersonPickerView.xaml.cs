/*
 * Page code-behind that attaches a snackbar controller to its main layout and passes the page's
 * appearing and disappearing events on to that controller.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DalnoZa.Extensions;
using DalnoZa.Views.Shared.Snackbars;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInPersonPickerView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public CheckInPersonPickerView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the named layout field is only set
            // once the XAML has loaded.
            _snackBarController = new SnackbarController(CheckInPersonPickerMainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The base handler runs before the controller is told.
            _snackBarController.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            _snackBarController.OnViewDisappearing();
        }
    }

}
