/*
 * Shows the Lottie animation once, on the first appearance of the check-in assistance success
 * view, and passes appear and disappear events on to a snackbar controller tied to the view's main
 * layout.
 */
using DalnoZa.Views.Shared.Snackbars;
using Lottie.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInAssistanceSuccessView : BaseView
    {
        // MARK: - Private Properties

        private readonly SnackbarController _snackBarController;

        /// <summary>
        /// Set after the first appearance so that coming back to this view does not replay the
        /// animation.
        /// </summary>
        private bool _hasAlreadyAppeared;

        // MARK: - Constructor

        public CheckInAssistanceSuccessView()
        {
            InitializeComponent();

            // Runs after InitializeComponent, because the XAML-named layout is only assigned once
            // the markup has loaded.
            _snackBarController = new SnackbarController(CheckInAssistanceSuccessMainLayout);
        }

        // MARK: - Override Methods

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            _snackBarController.OnViewAppearing();

            if (!_hasAlreadyAppeared)
                AnimationView.Play();

            _hasAlreadyAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            _snackBarController.OnViewDisappearing();
        }
    }
}
