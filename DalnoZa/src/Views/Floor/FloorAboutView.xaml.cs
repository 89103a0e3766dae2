/*
 * Shows a XAML view as an over-full-screen modal that owns a snackbar controller tied to its main
 * layout, and passes each appear and disappear event on to that controller.
 */
using DalnoZa.Views.Shared.Snackbars;

namespace DalnoZa.Views.Floor
{
    public partial class FloorAboutView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public FloorAboutView()
        {
            InitializeComponent();

            ModalStyle = Views.ModalStyle.OverFullScreen;
            // This must follow InitializeComponent, because MainLayout is only set once the XAML
            // has loaded.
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
