/*
 * Code-behind for the floor plan screen. It passes every touch on the floorplan to the auto-reset
 * service and starts and stops the snackbar controller as the view appears and disappears. It also
 * listens to the bound view model's AvailabilityChanged event so the floorplan items are redrawn,
 * and shows a label while the floorplan image loads.
 */
using System;
using DalnoZa.Interactions;
using DalnoZa.Services;
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Floor
{
    [XamlFilePath("Views/Floor/FloorMainView.xaml")]
    public partial class FloorMainView : BaseView
    {
        private readonly SnackbarController _snackBarController;
        private IDisposable _availabilityChangedSubscription;
        private readonly IFloorAutoResetService _floorAutoResetService;

        public FloorMainView()
        {
            InitializeComponent();
            // Each floorplan touch counts as activity, so the auto-reset service is pulsed.
            FloorplanView.OnTouchAction = OnFloorplanTouchAction;
            // Snackbars appear inside FloorMainLayout and last three seconds.
            _snackBarController = new SnackbarController(FloorMainLayout, durationInSeconds: 3);
            _floorAutoResetService = ServiceLocator.Current.Resolve<IFloorAutoResetService>();
        }

        private void OnFloorplanTouchAction()
        {
            _floorAutoResetService.Pulse();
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

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Drop the old model's subscription first so a replaced view model no longer triggers
            // redraws.
            if (_availabilityChangedSubscription != null)
            {
                _availabilityChangedSubscription.Dispose();
                _availabilityChangedSubscription = null;
            }
            if (BindingContext is FloorMainViewModel model)
            {
                // Subscribes to the event by name, holding the disposable so the next context
                // change can end it.
                _availabilityChangedSubscription = new WeakEventSubscription<FloorMainViewModel, EventArgs>(model, nameof(model.AvailabilityChanged), OnAvailabilityChanged);
            }
        }

        private void OnAvailabilityChanged(object sender, EventArgs e)
        {
            // The null check skips the redraw when FloorplanView is unset.
            FloorplanView?.InvalidateItems();
        }

        private void OnBeginLoadingFloorplanImage(object sender, EventArgs e)
        {
            // Stays visible until OnEndLoadingFloorplanImage hides it.
            LoadingFloorplanLabel.IsVisible = true;
        }

        private void OnEndLoadingFloorplanImage(object sender, EventArgs e)
        {
            LoadingFloorplanLabel.IsVisible = false;
        }
    }
}
