/*
 * Code-behind for a desk booking page. It fits the scroll view to the device's horizontal
 * safe-area insets and sets the IsAppeared flag of four busy indicators as the page appears and
 * disappears. It also animates two collapsible time-spinner rows. Each spinner's open state is
 * read from its grid row height, and the two click handlers use that state either to toggle one
 * spinner or to swap which one is open in a single 220 ms animation. BuildBookingDetails builds a
 * stack of controls whose text, visibility and commands are all bound by name to BookDeskViewModel
 * properties.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookDeskView : BaseView
    {
        #region ctors

        /// <summary>
        /// Constructor.
        /// </summary>
        public BookDeskView()
        {
            // Creates the elements the rest of the class uses, such as ScrollView, the spinners,
            // their rows and the busy indicators, so it must run before any override or handler
            // touches them.
            InitializeComponent();
        }

        #endregion ctors

        #region BaseView

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The same four indicators are cleared in OnViewDisappearing, so a new indicator has
            // to be added to both lists.
            IsSaveBusyIndicator.IsAppeared = true;
            IsCancelBusyIndicator.IsAppeared = true;
            IsCheckInBusyIndicator.IsAppeared = true;
            IsCheckOutBusyIndicator.IsAppeared = true;
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            IsSaveBusyIndicator.IsAppeared = false;
            IsCancelBusyIndicator.IsAppeared = false;
            IsCheckInBusyIndicator.IsAppeared = false;
            IsCheckOutBusyIndicator.IsAppeared = false;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only a change to the safe-area inset property triggers the margin update; every
            // other property change just passes through to the base class.
            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = this.GetSafeAreaInsets();
            // Only the left and right insets are applied, and top and bottom stay 0. For example,
            // insets of 44 left, 20 top, 44 right and 34 bottom give a margin of (44, 0, 44, 0).
            ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }

        #endregion BaseView

        #region event handlers

        private async void StartTime_Clicked(object sender, EventArgs e)
        {
            // Swap case: the start row is collapsed and the end row is open. Because start is
            // hidden, GetStartTimeSpinnerAnimation returns its expand animation, and
            // GetEndTimeSpinnerAnimation returns the end collapse. Despite the variable names,
            // this opens start and closes end together.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();

                var hideAnimation = GetStartTimeSpinnerAnimation();
                var showAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, hideAnimation);
                animation.Add(0, 1, showAnimation);
                // Both child animations cover the full 0 to 1 range, so they run in parallel over
                // the same 220 ms under the name SpinnerAnimation on this view.
                animation.Commit(this, "SpinnerAnimation", length: 220, easing: null, finished: null, repeat: null);
            }
            else
            {
                // In every other state only the start spinner is toggled: it collapses if its row
                // has height and expands if not, and the end spinner is left as it is.
                var animation = new Animation();

                var showAnimation = GetStartTimeSpinnerAnimation();

                animation.Add(0, 1, showAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220, easing: null, finished: null, repeat: null);
            }
        }

        /// <summary>
        /// Builds, but does not start, an animation that moves the start row between 0 and its
        /// spinner's HeightRequest. The direction is chosen from the row height at the moment of
        /// the call, so callers build it before committing anything that changes that height.
        /// </summary>
        private Animation GetStartTimeSpinnerAnimation()
        {
            if (IsStartTimeSpinnerShowing())
            {
                // The spinner is hidden at once, before the row shrinks, so it is not drawn inside
                // a partly collapsed row.
                StartTimeSpinner.IsVisible = false;

                // Collapses from the current height rather than HeightRequest, so a row caught
                // mid-expansion shrinks from wherever it is.
                return new Animation(v => StartTimeSpinnerRow.Height = new GridLength(v), StartTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                // Expands from 0 to HeightRequest. With a HeightRequest of 200, the row is about
                // 100 high halfway through the 220 ms. The spinner is only made visible in the
                // finished callback, once the row has reached full height.
                return new Animation(v => StartTimeSpinnerRow.Height = new GridLength(v), 0, StartTimeSpinner.HeightRequest,
                    finished: () =>
                    {
                        StartTimeSpinner.IsVisible = true;
                    });
            }
        }

        private bool IsStartTimeSpinnerShowing()
        {
            // Any nonzero height counts as showing, including a row partway through expanding or
            // collapsing, so a second click during an animation builds the collapse.
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        /// <summary>
        /// Mirror of StartTime_Clicked with the roles swapped. When start is open and end is
        /// closed, it collapses start and expands end together; otherwise it toggles only the end
        /// spinner.
        /// </summary>
        private async void EndTime_Clicked(object sender, EventArgs e)
        {
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();

                var hideAnimation = GetStartTimeSpinnerAnimation();
                var showAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, hideAnimation);
                animation.Add(0, 1, showAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220, easing: null, finished: null, repeat: null);
            }
            else
            {
                var animation = new Animation();

                var showAnimation = GetEndTimeSpinnerAnimation();

                animation.Add(0, 1, showAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220, easing: null, finished: null, repeat: null);
            }
        }

        /// <summary>
        /// Same logic as GetStartTimeSpinnerAnimation, applied to EndTimeSpinner and
        /// EndTimeSpinnerRow: either hide the content and collapse from the current height, or
        /// expand to HeightRequest and reveal the content when done.
        /// </summary>
        private Animation GetEndTimeSpinnerAnimation()
        {
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;

                return new Animation(v => EndTimeSpinnerRow.Height = new GridLength(v), EndTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation(v => EndTimeSpinnerRow.Height = new GridLength(v), 0, EndTimeSpinner.HeightRequest,
                    finished: () =>
                    {
                        EndTimeSpinner.IsVisible = true;
                    });
            }
        }

        private bool IsEndTimeSpinnerShowing()
        {
            // As with the start check, a row with any height above 0 counts as open.
            return EndTimeSpinnerRow.Height.Value > 0;
        }

        #endregion event handlers
    

        /// <summary>
        /// Builds a vertical stack of controls in code, setting only bindings, so every shown
        /// value, visibility and command comes from the binding context the controls inherit. Each
        /// path comes from nameof, so renaming a BookDeskViewModel property updates the path at
        /// compile time.
        /// </summary>
        private View BuildBookingDetails()
        {
            var titleLabel = new Label();
            titleLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.ViewTitle));

            var informationButton = new Button();
            informationButton.SetBinding(Button.CommandProperty, nameof(BookDeskViewModel.InformationTappedCommand));

            var bookingDeskOnLabel = new Label();
            bookingDeskOnLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.BookDesk_BookingDeskOn));

            var dateLabel = new Label();
            dateLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.DateDisplay));
            // Tapping the date label runs ChangeDateCommand; the detail label below shows the same
            // DateDisplay text without a tap.
            var changeDateTap = new TapGestureRecognizer();
            changeDateTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(BookDeskViewModel.ChangeDateCommand));
            dateLabel.GestureRecognizers.Add(changeDateTap);

            var dateDetailLabel = new Label();
            dateDetailLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.DateDisplay));

            var unexpectedErrorLabel = new Label();
            unexpectedErrorLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowUnexpectedError));

            var deskImage = new Image();
            deskImage.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowImage));
            deskImage.SetBinding(Image.SourceProperty, nameof(BookDeskViewModel.ImageUri));

            // Name, Area and Site are bound twice: here, inside a group shown only with the image,
            // and again as standalone labels below that have no visibility binding.
            var imageDetails = new StackLayout();
            imageDetails.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowImage));

            var imageNameLabel = new Label();
            imageNameLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.Name));
            var imageAreaLabel = new Label();
            imageAreaLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.Area));
            var imageSiteLabel = new Label();
            imageSiteLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.Site));
            imageDetails.Children.Add(imageNameLabel);
            imageDetails.Children.Add(imageAreaLabel);
            imageDetails.Children.Add(imageSiteLabel);

            var nameLabel = new Label();
            nameLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.Name));
            var areaLabel = new Label();
            areaLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.Area));
            var siteLabel = new Label();
            siteLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.Site));

            var disabledAccessImage = new Image();
            disabledAccessImage.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowDisabledAccess));

            var availability = new StackLayout();
            availability.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.CanBook));

            // The bar receives the availability window, the current time and the bookings. The
            // whole availability group is shown only while CanBook is true.
            var availabilityBar = new AvailabilityView();
            availabilityBar.SetBinding(AvailabilityView.StartTimeProperty, nameof(BookDeskViewModel.AvailabilityStartTime));
            availabilityBar.SetBinding(AvailabilityView.EndTimeProperty, nameof(BookDeskViewModel.AvailabilityEndTime));
            availabilityBar.SetBinding(AvailabilityView.NowProperty, nameof(BookDeskViewModel.TodayTime));
            availabilityBar.SetBinding(AvailabilityView.BookingsProperty, nameof(BookDeskViewModel.AvailabilityItems));

            var allDayLabel = new Label();
            allDayLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.IsAllDayAvailabilty));
            var amPmLabel = new Label();
            amPmLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.IsAmPmAvailabilty));

            availability.Children.Add(availabilityBar);
            availability.Children.Add(allDayLabel);
            availability.Children.Add(amPmLabel);

            var checkInButton = new Button();
            checkInButton.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowCheckInButton));
            checkInButton.SetBinding(Button.CommandProperty, nameof(BookDeskViewModel.CheckInCommand));
            // This is the same indicator field that the appearing and disappearing overrides flag,
            // not a new control. Its visibility now follows IsCheckInBusy, and it is not added to
            // the layout built here.
            IsCheckInBusyIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.IsCheckInBusy));

            var checkOutButton = new Button();
            checkOutButton.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowCheckOutButton));
            checkOutButton.SetBinding(Button.CommandProperty, nameof(BookDeskViewModel.CheckOutCommand));
            IsCheckOutBusyIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.IsCheckOutBusy));

            var checkInTimeLabel = new Label();
            checkInTimeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowCheckInTimeMessage));
            checkInTimeLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.CheckInTimeDisplay));

            var findAlternativeButton = new Button();
            findAlternativeButton.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowFindAlternative));
            findAlternativeButton.SetBinding(Button.CommandProperty, nameof(BookDeskViewModel.FindAlternativeCommand));

            var busyIndicator = new ActivityIndicator();
            // This indicator spins on IsBusy through IsRunning, whereas the check-in and check-out
            // indicators bind visibility instead.
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(BookDeskViewModel.IsBusy));

            var repeatBookingSwitch = new Switch();
            // Switch.IsToggled binds two-way by default, so flipping the switch writes
            // IsRepeatBooking back to the view model.
            repeatBookingSwitch.SetBinding(Switch.IsToggledProperty, nameof(BookDeskViewModel.IsRepeatBooking));

            var bookedOnBehalfOfLabel = new Label();
            bookedOnBehalfOfLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowBookedOnBehalfOf));
            bookedOnBehalfOfLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.BookedOnBehalfOf));

            var times = new StackLayout();
            // Inside this group both labels show StartTimeDisplay, one gated by
            // IsAllDayAvailabilty and the other by IsAmPmOption, so both are visible when both
            // flags are true.
            times.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.showTimes));

            var startTimeLabel = new Label();
            startTimeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.IsAllDayAvailabilty));
            startTimeLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.StartTimeDisplay));

            var amPmStartTimeLabel = new Label();
            amPmStartTimeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.IsAmPmOption));
            amPmStartTimeLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.StartTimeDisplay));

            times.Children.Add(startTimeLabel);
            times.Children.Add(amPmStartTimeLabel);

            // Children are added in this order, which is their top-to-bottom order in the stack.
            var layout = new StackLayout();
            layout.Children.Add(titleLabel);
            layout.Children.Add(informationButton);
            layout.Children.Add(bookingDeskOnLabel);
            layout.Children.Add(dateLabel);
            layout.Children.Add(dateDetailLabel);
            layout.Children.Add(unexpectedErrorLabel);
            layout.Children.Add(deskImage);
            layout.Children.Add(imageDetails);
            layout.Children.Add(nameLabel);
            layout.Children.Add(areaLabel);
            layout.Children.Add(siteLabel);
            layout.Children.Add(disabledAccessImage);
            layout.Children.Add(availability);
            layout.Children.Add(checkInButton);
            layout.Children.Add(checkOutButton);
            layout.Children.Add(checkInTimeLabel);
            layout.Children.Add(findAlternativeButton);
            layout.Children.Add(busyIndicator);
            layout.Children.Add(repeatBookingSwitch);
            layout.Children.Add(bookedOnBehalfOfLabel);
            layout.Children.Add(times);
            return layout;
        }
    }
}
