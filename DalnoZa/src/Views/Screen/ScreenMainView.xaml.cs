/*
 * Code-behind for the main screen page. The constructor builds the XAML tree, binds named controls
 * by property name to a new ScreenMainViewModel, and hands MainLayout to a SnackbarController. The
 * page's appearing and disappearing hooks are passed on to that controller after the base class
 * handles them. Display text, visibility and enabled flags all come from the view model, so this
 * class only wires the two together.
 */
using DalnoZa.Controls;
using DalnoZa.Services;
using DalnoZa.Views.Shared.Snackbars;
using FFImageLoading.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScreenMainView : BaseView
    {
        /// <summary>
        /// Created once per page and tied to MainLayout; it receives the page's appearing and
        /// disappearing calls.
        /// </summary>
        private readonly SnackbarController _snackBarController;

        public ScreenMainView()
        {
            // Must run first, because it creates the named controls that SetBindings and the
            // snackbar controller use.
            InitializeComponent();
            // Bindings are stored by path and only resolve once BindingContext is assigned below,
            // so setting them before the view model exists is harmless.
            SetBindings();

            // A page's BindingContext flows down to its child controls, which lets each binding
            // set in SetBindings resolve against this view model.
            BindingContext = new ScreenMainViewModel();
            _snackBarController = new SnackbarController(MainLayout);
        }

        /// <summary>
        /// Base handling runs before the snackbar controller is told the view is visible.
        /// </summary>
        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            _snackBarController.OnViewAppearing();
        }

        /// <summary>
        /// Mirrors OnViewAppearing, again calling the base first.
        /// </summary>
        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            _snackBarController.OnViewDisappearing();
        }

        /// <summary>
        /// Each binding links one control property to a view model member. Using nameof makes a
        /// renamed view model property fail at compile time, though the path is still matched as a
        /// plain string at runtime.
        /// </summary>
        private void SetBindings()
        {
            MainLayout.SetBinding(VisualElement.BackgroundColorProperty, nameof(ScreenMainViewModel.BackgroundColor));

            CompanyLogoImage.SetBinding(CachedImage.SourceProperty, nameof(ScreenMainViewModel.CompanyLogo));
            NowLabel.SetBinding(Label.TextProperty, nameof(ScreenMainViewModel.NowString));

            // UpdateButton and AboutButton both run ShowAboutCommand; the update button is shown
            // only when ShowUpdateButton is true.
            UpdateButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowUpdateButton));
            UpdateButton.SetBinding(ImageButton.CommandProperty, nameof(ScreenMainViewModel.ShowAboutCommand));
            FaultButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowFaultButton));
            FaultButton.SetBinding(ImageButton.CommandProperty, nameof(ScreenMainViewModel.FaultCommand));
            AboutButton.SetBinding(ImageButton.CommandProperty, nameof(ScreenMainViewModel.ShowAboutCommand));

            EntityInfoLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowEntityInfo));
            EntityNameLabel.SetBinding(Label.TextProperty, nameof(ScreenMainViewModel.EntityName));
            // The capacity image and label share ShowEntityCapacity, so they appear and disappear
            // together.
            EntityCapacityImage.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowEntityCapacity), BindingMode.OneWay);
            EntityCapacityLabel.SetBinding(Label.TextProperty, nameof(ScreenMainViewModel.EntityCapacity));
            EntityCapacityLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowEntityCapacity), BindingMode.OneWay);

            BookingInfoLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowBookingInfo));
            AvailableLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowAvailable));
            BookingDetailLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowBookingDetail));
            NowOrNextLabel.SetBinding(Label.TextProperty, nameof(ScreenMainViewModel.NowOrNextString));
            BookingUserLabel.SetBinding(Label.TextProperty, nameof(ScreenMainViewModel.BookingUser));
            BookingTitleLabel.SetBinding(Label.TextProperty, nameof(ScreenMainViewModel.BookingTitle));
            BookingTitleLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowBookingTitle), BindingMode.OneWay);
            BookingTimeLabel.SetBinding(Label.TextProperty, nameof(ScreenMainViewModel.BookingTimeString));

            BookNowButton.SetBinding(Button.TextColorProperty, nameof(ScreenMainViewModel.BookNowTextColor), BindingMode.OneWay);
            BookNowButton.SetBinding(Button.CommandProperty, nameof(ScreenMainViewModel.BookNowCommand));
            BookNowButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowBookNow));
            BookNowButton.SetBinding(VisualElement.IsEnabledProperty, nameof(ScreenMainViewModel.EnableBookNow));
            // The busy dots take BackgroundColor, the same value bound to MainLayout's background.
            IsBookNowBusyIndicator.SetBinding(DotActivityIndicator.ColorProperty, nameof(ScreenMainViewModel.BackgroundColor));
            IsBookNowBusyIndicator.SetBinding(DotActivityIndicator.IsRunningProperty, nameof(ScreenMainViewModel.IsBookNowBusy));

            // The check-in group follows the book-now pattern: text color, command, visibility,
            // enabled state, and a busy indicator driven by IsCheckInBusy.
            CheckInButton.SetBinding(Button.TextColorProperty, nameof(ScreenMainViewModel.CheckInTextColor), BindingMode.OneWay);
            CheckInButton.SetBinding(Button.CommandProperty, nameof(ScreenMainViewModel.CheckInCommand));
            CheckInButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ScreenMainViewModel.ShowCheckIn));
            CheckInButton.SetBinding(VisualElement.IsEnabledProperty, nameof(ScreenMainViewModel.EnableCheckIn));
            IsCheckInBusyIndicator.SetBinding(DotActivityIndicator.ColorProperty, nameof(ScreenMainViewModel.BackgroundColor));
            IsCheckInBusyIndicator.SetBinding(DotActivityIndicator.IsRunningProperty, nameof(ScreenMainViewModel.IsCheckInBusy));
        }
    }
}
