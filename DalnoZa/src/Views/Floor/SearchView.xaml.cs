/*
 * Builds the floor search screen and ties a snackbar controller and a busy indicator to the view's
 * appear and disappear lifecycle.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Interactions;
using DalnoZa.Resources;
using DalnoZa.Views.Shared;
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Floor
{
    public partial class SearchView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public SearchView()
        {
            InitializeComponent();

            // This must follow InitializeComponent, because SearchMainLayout is only assigned when
            // the XAML loads.
            _snackBarController = new SnackbarController(SearchMainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsSearchBusyIndicator.IsAppeared = true;

            _snackBarController.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Clearing the flag here mirrors the true set on appearing, so the indicator tracks
            // whether the view is shown.
            IsSearchBusyIndicator.IsAppeared = false;

            _snackBarController.OnViewDisappearing();
        }
    }
}
