/*
 * Code-behind for a check-in assistance page that binds a snackbar controller to its main layout
 * and passes the page's appearing and disappearing events on to it.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInAssistanceView : BaseView
    {
        private readonly Shared.Snackbars.SnackbarController _snackBarController;
        public CheckInAssistanceView()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which assigns the named
            // CheckInAssistanceMainLayout element from the XAML.
            _snackBarController = new Shared.Snackbars.SnackbarController(CheckInAssistanceMainLayout);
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
