/*
 * A Xamarin.Forms page that builds a snackbar controller on its main layout and passes its
 * appearing and disappearing events on to it.
 */
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Floor {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DeskInformationView : BaseView {
		
		private readonly SnackbarController _snackBarController;

		public DeskInformationView() {

			InitializeComponent();
			// Must follow InitializeComponent, which assigns the XAML-named
			// DeskInformationMainLayout; before that call the field is null.
			_snackBarController = new SnackbarController(DeskInformationMainLayout);
		}

		protected override void OnViewAppearing() {
			base.OnViewAppearing();
			// The base view handles appearing first, then the controller is told.
			_snackBarController.OnViewAppearing();
		}

		protected override void OnViewDisappearing() {
			base.OnViewDisappearing();
			_snackBarController.OnViewDisappearing();
		}
	}
}
