using DalnoZa.Views.Shared.Snackbars;

namespace DalnoZa.Views.Onboarding
{
    public partial class GetLoginProviderView
    {
        readonly SnackbarController _snackBarController;

        public GetLoginProviderView()
        {
            InitializeComponent();
            
            // MainLayout is assigned only once InitializeComponent has built the XAML, so the
            // controller must be created after that call.
            _snackBarController = new SnackbarController(MainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The snackbar controller and busy indicator follow the view's lifecycle, marked
            // appeared here and reset on disappearing.
            _snackBarController.OnViewAppearing();
            IsBusyIndicator.IsAppeared = true;
        }
        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Mirrors OnViewAppearing so the two stay paired.
            _snackBarController.OnViewDisappearing();
            IsBusyIndicator.IsAppeared = false;
        }
    }
}
