/*
 * Password-reset request page that gives its MainLayout to a snackbar controller, then forwards
 * appear and disappear events to that controller and switches the busy indicator's IsAppeared flag
 * on and off.
 */
using DalnoZa.Views.Shared.Snackbars;

namespace DalnoZa.Views.Onboarding
{
    public partial class RequestPasswordResetView : BaseView
    {
        #region Attributes

        private readonly SnackbarController _snackBarController;

        #endregion

        #region Construction

        public RequestPasswordResetView()
        {
            InitializeComponent();
            // MainLayout is set by InitializeComponent, so the controller must be created after
            // that call.
            _snackBarController = new SnackbarController(MainLayout);
        }

        #endregion

        #region Methods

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
            IsBusyIndicator.IsAppeared = false;
        }

        #endregion
    }
}
