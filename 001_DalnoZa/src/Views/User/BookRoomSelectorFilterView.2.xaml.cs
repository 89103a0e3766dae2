namespace DalnoZa.Views.User
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Microsoft.EntityFrameworkCore;
	using static DalnoZa.Models.Constants;
    using DalnoZa.Controls;
    using DalnoZa.Views.Parts;
    using DalnoZa.Views.User;

    public partial class BookRoomSelectorFilterView : BaseView
    {
		/// <summary>
		/// Builds the whole filter screen in code; every binding path is a string resolved against
		/// the BindingContext at run time, so a renamed view-model property fails silently and
		/// leaves the control blank rather than breaking the build.
		/// </summary>
		private void BuildLayout()
		{
			// Area
			var areaLabel = new Label();
			areaLabel.SetBinding(Label.TextProperty, "AreaDisplay");
			var areaTap = new TapGestureRecognizer();
			areaTap.SetBinding(TapGestureRecognizer.CommandProperty, "ChooseAreaCommand");
			areaLabel.GestureRecognizers.Add(areaTap);
			// The accessible name follows the displayed text so screen readers announce the
			// current area, not a fixed caption.
			areaLabel.SetBinding(AutomationProperties.NameProperty, "AreaDisplay");

			// Start time
			var startGrid = new Grid();
			startGrid.SetBinding(VisualElement.IsVisibleProperty, "ShowStartAndEndOptions");
			// The spinner row is kept in a field, separately from the label row, so other code can
			// change its height on its own; the label row above stays Auto.
			StartTimeSpinnerRow = new RowDefinition { Height = GridLength.Auto };
			startGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			startGrid.RowDefinitions.Add(StartTimeSpinnerRow);
			var startLabel = new Label();
			startLabel.SetBinding(Label.TextProperty, "StartTimeDisplay");
			startLabel.SetBinding(AutomationProperties.NameProperty, "StartTimeDisplay");
			startGrid.Children.Add(startLabel, 0, 0);
			StartTimeSpinner = new TimeSpinner();
			StartTimeSpinner.SetBinding(TimeSpinner.SlotMinsProperty, "SlotMins");
			// TwoWay so that turning the spinner writes StartTime back to the view model; SlotMins
			// is bound first so the spinner knows its step size.
			StartTimeSpinner.SetBinding(TimeSpinner.TimeProperty, "StartTime", BindingMode.TwoWay);
			startGrid.Children.Add(StartTimeSpinner, 0, 1);

			var startSeparator = new BoxView { HeightRequest = 1 };
			// The separator has its own visibility binding because it is a sibling of startGrid in
			// the stack, not a child, so hiding the grid alone would leave a stray line.
			startSeparator.SetBinding(VisualElement.IsVisibleProperty, "ShowStartAndEndOptions");

			// End time
			var endGrid = new Grid();
			endGrid.SetBinding(VisualElement.IsVisibleProperty, "ShowStartAndEndOptions");
			EndTimeSpinnerRow = new RowDefinition { Height = GridLength.Auto };
			endGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			endGrid.RowDefinitions.Add(EndTimeSpinnerRow);
			var endLabel = new Label();
			endLabel.SetBinding(Label.TextProperty, "EndTimeDisplay");
			endLabel.SetBinding(AutomationProperties.NameProperty, "EndTimeDisplay");
			endGrid.Children.Add(endLabel, 0, 0);
			EndTimeSpinner = new TimeSpinner();
			EndTimeSpinner.SetBinding(TimeSpinner.SlotMinsProperty, "SlotMins");
			// Same TwoWay pairing as the start spinner, with both spinners sharing SlotMins so
			// start and end move in the same steps.
			EndTimeSpinner.SetBinding(TimeSpinner.TimeProperty, "EndTime", BindingMode.TwoWay);
			endGrid.Children.Add(EndTimeSpinner, 0, 1);

			var endSeparator = new BoxView { HeightRequest = 1 };
			endSeparator.SetBinding(VisualElement.IsVisibleProperty, "ShowStartAndEndOptions");

			// Attendees
			var attendeesLabel = new Label();
			attendeesLabel.SetBinding(Label.TextProperty, "AttendeesDisplay");
			var attendeesTap = new TapGestureRecognizer();
			attendeesTap.SetBinding(TapGestureRecognizer.CommandProperty, "ChooseAttendeesCommand");
			attendeesLabel.GestureRecognizers.Add(attendeesTap);
			attendeesLabel.SetBinding(AutomationProperties.NameProperty, "AttendeesDisplay");

			// Disabled access
			var disabledAccessLabel = new Label { Text = "Disabled access" };
			disabledAccessLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowDisabledAccess");
			var disabledAccessSwitch = new Switch();
			// Each switch and its label bind the same Show flag, so the whole row hides together
			// when that option does not apply.
			disabledAccessSwitch.SetBinding(Switch.IsToggledProperty, "HasDisabledAccess", BindingMode.TwoWay);
			disabledAccessSwitch.SetBinding(VisualElement.IsVisibleProperty, "ShowDisabledAccess");

			// Video conference
			var videoConferenceLabel = new Label { Text = "Video conference" };
			videoConferenceLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowVideoConference");
			var videoConferenceSwitch = new Switch();
			videoConferenceSwitch.SetBinding(Switch.IsToggledProperty, "HasVideoConference", BindingMode.TwoWay);
			videoConferenceSwitch.SetBinding(VisualElement.IsVisibleProperty, "ShowVideoConference");

			// Projector
			var projectorLabel = new Label { Text = "Projector" };
			projectorLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowProjector");
			var projectorSwitch = new Switch();
			projectorSwitch.SetBinding(Switch.IsToggledProperty, "HasProjector", BindingMode.TwoWay);
			projectorSwitch.SetBinding(VisualElement.IsVisibleProperty, "ShowProjector");

			// Resource types
			ResourcesList = new BindableStackLayout();
			// One row is generated per item in ResourceTypes; an empty collection shows no rows.
			ResourcesList.SetBinding(BindableStackLayout.ItemsSourceProperty, "ResourceTypes");

			// Buttons
			var applyButton = new Button { Text = "Apply" };
			applyButton.SetBinding(Button.CommandProperty, "ApplyFilterCommand");
			applyButton.SetBinding(VisualElement.IsEnabledProperty, "IsApplyEnabled");
			var resetButton = new Button { Text = "Reset" };
			resetButton.SetBinding(Button.CommandProperty, "ResetFilterCommand");
			resetButton.SetBinding(VisualElement.IsEnabledProperty, "IsResetEnabled");

			var layout = new StackLayout();
			layout.Children.Add(areaLabel);
			layout.Children.Add(startGrid);
			layout.Children.Add(startSeparator);
			layout.Children.Add(endGrid);
			layout.Children.Add(endSeparator);
			layout.Children.Add(attendeesLabel);
			layout.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { disabledAccessLabel, disabledAccessSwitch } });
			layout.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { videoConferenceLabel, videoConferenceSwitch } });
			layout.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { projectorLabel, projectorSwitch } });
			layout.Children.Add(ResourcesList);

			// Only the filter options scroll; the buttons stay outside the ScrollView.
			ScrollView = new CustomScrollView { Content = layout };

			var root = new Grid();
			// Star gives the scrolling area all height left after the Auto button row, which keeps
			// Reset and Apply pinned at the bottom.
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			root.Children.Add(ScrollView, 0, 0);
			root.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { resetButton, applyButton } }, 0, 1);

			Content = root;
		}
	}
}
