/*
 * Attaches a snackbar controller to the view's main layout and passes the view's appearing and
 * disappearing events to it, each after the base handling.
 */
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInAlertView : BaseView
    {
        readonly SnackbarController _snackBarController;
        public CheckInAlertView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the named CheckInAlertMainLayout
            // element is only assigned while the XAML loads.
            _snackBarController = new SnackbarController(CheckInAlertMainLayout);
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
