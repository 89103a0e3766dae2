using DalnoZa.Controls;
using DalnoZa.Delegates;
using DalnoZa.Localisation;
using DalnoZa.Themes;
using DalnoZa.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    public partial class BookDeskView : BaseView
    {
        /// <summary>
        /// Builds the booking panel in code. No binding sets a Source, so every path resolves
        /// against the BindingContext the returned view inherits from its parent. A context of
        /// another type leaves the controls blank rather than throwing.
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
            // Label has no Command property, so the tap recognizer carries ChangeDateCommand for
            // the date text.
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

            var imageDetails = new StackLayout();
            // This stack and deskImage share ShowImage, so the name, area and site shown with the
            // photo appear and disappear together with it.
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
            // Hiding this container also hides the bar and both availability labels, whatever
            // their own IsVisible bindings say.
            availability.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.CanBook));

            var availabilityBar = new AvailabilityBar();
            availabilityBar.SetBinding(AvailabilityBar.StartTimeProperty, nameof(BookDeskViewModel.AvailabilityStartTime));
            availabilityBar.SetBinding(AvailabilityBar.EndTimeProperty, nameof(BookDeskViewModel.AvailabilityEndTime));
            availabilityBar.SetBinding(AvailabilityBar.TodayTimeProperty, nameof(BookDeskViewModel.TodayTime));
            availabilityBar.SetBinding(AvailabilityBar.ItemsProperty, nameof(BookDeskViewModel.AvailabilityItems));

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
            // The check-in and check-out busy indicators are members of the view, not created
            // here, so they are bound here but never added to the returned layout. Each call
            // rebinds the same two indicators.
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
            // Only IsRunning is bound, so the indicator keeps its place in the layout while idle.
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(BookDeskViewModel.IsBusy));

            var repeatBookingSwitch = new Switch();
            // Switch.IsToggled binds two-way by default, so toggling writes straight back to
            // IsRepeatBooking without a command.
            repeatBookingSwitch.SetBinding(Switch.IsToggledProperty, nameof(BookDeskViewModel.IsRepeatBooking));

            var bookedOnBehalfOfLabel = new Label();
            bookedOnBehalfOfLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.ShowBookedOnBehalfOf));
            bookedOnBehalfOfLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.BookedOnBehalfOf));

            var times = new StackLayout();
            // The property name is used exactly as the view model declares it. nameof makes a
            // rename there a compile error here rather than a silent binding miss.
            times.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.showTimes));

            var startTimeLabel = new Label();
            startTimeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.IsAmPmOption));
            startTimeLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.StartTimeDisplay));

            var amPmStartTimeLabel = new Label();
            amPmStartTimeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(BookDeskViewModel.IsAmPmOption));
            amPmStartTimeLabel.SetBinding(Label.TextProperty, nameof(BookDeskViewModel.StartTimeDisplay));

            times.Children.Add(startTimeLabel);
            times.Children.Add(amPmStartTimeLabel);

            // The add order below is the top-to-bottom order on screen, because a StackLayout
            // stacks vertically by default.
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
