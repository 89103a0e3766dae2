/*
 * A view that attaches a snackbar controller to its main layout and passes its appear and
 * disappear events on to that controller after the base view has handled them.
 */
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;

namespace DalnoZa.Views.Floor
{
    public partial class RoomInformationView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public RoomInformationView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because RoomInformationMainLayout is only
            // assigned once the XAML has been loaded.
            _snackBarController = new SnackbarController(RoomInformationMainLayout);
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
