/*
 * Code-behind for a page that ties a snackbar controller to its main layout and switches that
 * controller and the busy indicator on and off as the page appears and disappears.
 */
using DalnoZa.Views.Shared.Snackbars;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Onboarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordView : BaseView
    {
        private readonly SnackbarController _snackBarController;
        public ChangePasswordView()
        {
            InitializeComponent();

            // This must follow InitializeComponent, since MainLayout is only set once the XAML has
            // loaded.
            _snackBarController = new SnackbarController(MainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            _snackBarController.OnViewAppearing();
            IsBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            _snackBarController.OnViewDisappearing();
            // Reset here so the indicator's appeared flag matches the page's visibility.
            IsBusyIndicator.IsAppeared = false;
        }
    }
}
