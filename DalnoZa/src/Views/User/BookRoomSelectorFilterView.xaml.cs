/*
 * Builds a room-booking filter panel in code, binding each control to the binding context by
 * property name: tappable area and attendee labels, start and end time spinners, feature switches,
 * a resource type list, and Reset/Apply buttons. Each spinner sits in its own grid row, and the
 * click handlers open or close that row with a 220 ms height animation. If the other spinner is
 * open, it is collapsed in the same animation. Safe area insets set the scroll view's side
 * margins.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookRoomSelectorFilterView : BaseView
	{
        /// <summary>
        /// The height of this row is the only record of whether the start spinner is open.
        /// IsStartTimeSpinnerShowing reads it and the animations change it.
        /// </summary>
        private RowDefinition StartTimeSpinnerRow;
        private TimeSpinner StartTimeSpinner;
        private RowDefinition EndTimeSpinnerRow;
        private TimeSpinner EndTimeSpinner;
        private BindableStackLayout ResourcesList;
        private CustomScrollView ScrollView;

        public BookRoomSelectorFilterView()
		{
			InitializeComponent();
		}

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only a change to the safe-area attached property updates the margins.
            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        private void OnSafeAreaInsetsChanged()
        {
            Thickness safeAreaInsets = ViewExtensions.GetSafeAreaInsets(this);
            // Top and bottom stay at 0, so only the left and right insets are applied.
            ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }

        private async void StartTime_Clicked(object sender, EventArgs e)
        {
            // When start is closed and end is open, both animations run over the group's full 0–1
            // span, so end shrinks while start grows. In every other case only start toggles.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                Animation group = new Animation();
                Animation startAnimation = GetStartTimeSpinnerAnimation();
                Animation endAnimation = GetEndTimeSpinnerAnimation();
                group.Add(0, 1, startAnimation);
                group.Add(0, 1, endAnimation);
                group.Commit(this, "SpinnerAnimation", length: 220);
            }
            else
            {
                Animation group = new Animation();
                Animation startAnimation = GetStartTimeSpinnerAnimation();
                group.Add(0, 1, startAnimation);

                group.Commit(this, "SpinnerAnimation", length: 220);
            }
        }

        private Animation GetStartTimeSpinnerAnimation()
        {
            // Closing hides the spinner before its row starts shrinking from the current height.
            // Opening grows the row from 0 to HeightRequest and shows the spinner only when the
            // animation finishes.
            if (IsStartTimeSpinnerShowing())
            {
                StartTimeSpinner.IsVisible = false;
                var startAnimation = new Animation((v) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(v);
                }, StartTimeSpinnerRow.Height.Value, 0);
                return startAnimation;
            }
            else
            {
                var startAnimation = new Animation((v) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(v);
                }, 0, StartTimeSpinner.HeightRequest, finished: () => { StartTimeSpinner.IsVisible = true; });
                return startAnimation;
            }
        }

        private bool IsStartTimeSpinnerShowing()
        {
            // Any height above 0 counts as open. GridLength.Auto has Value 1, so a row as first
            // built counts as open.
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        private async void EndTime_Clicked(object sender, EventArgs e)
        {
            // When start is open and end is closed, start collapses as end expands. In every other
            // case only end toggles.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                Animation group = new Animation();
                Animation startAnimation = GetStartTimeSpinnerAnimation();
                Animation endAnimation = GetEndTimeSpinnerAnimation();
                group.Add(0, 1, startAnimation);
                group.Add(0, 1, endAnimation);
                group.Commit(this, "SpinnerAnimation", length: 220);
            }
            else
            {
                Animation group = new Animation();
                Animation endAnimation = GetEndTimeSpinnerAnimation();
                group.Add(0, 1, endAnimation);
                group.Commit(this, "SpinnerAnimation", length: 220);
            }
        }

        private Animation GetEndTimeSpinnerAnimation()
        {
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;
                var endAnimation = new Animation((v) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(v);
                }, EndTimeSpinnerRow.Height.Value, 0);
                return endAnimation;
            }
            else
            {
                var endAnimation = new Animation((v) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(v);
                }, 0, EndTimeSpinner.HeightRequest, finished: () => { EndTimeSpinner.IsVisible = true; });
                return endAnimation;
            }
        }

        private bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }

		/// <summary>
		/// Binding paths are plain strings, so renaming a context property breaks its binding
		/// without a compile error. Both spinners take their minute step from "SlotMins". Two-way
		/// bindings write user changes back to the context.
		/// </summary>
		private void InitializeComponent()
		{
			// Area
			var areaLabel = new Label();
			areaLabel.SetBinding(Label.TextProperty, "AreaDisplay");
			var areaTap = new TapGestureRecognizer();
			areaTap.SetBinding(TapGestureRecognizer.CommandProperty, "ChooseAreaCommand");
			areaLabel.GestureRecognizers.Add(areaTap);
			areaLabel.SetBinding(AutomationProperties.NameProperty, "AreaDisplay");

			// Start time
			var startGrid = new Grid();
			startGrid.SetBinding(VisualElement.IsVisibleProperty, "ShowStartAndEndOptions");
			StartTimeSpinnerRow = new RowDefinition { Height = GridLength.Auto };
			startGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			startGrid.RowDefinitions.Add(StartTimeSpinnerRow);
			var startLabel = new Label();
			startLabel.SetBinding(Label.TextProperty, "StartTimeDisplay");
			startLabel.SetBinding(AutomationProperties.NameProperty, "StartTimeDisplay");
			startGrid.Children.Add(startLabel, 0, 0);
			StartTimeSpinner = new TimeSpinner();
			StartTimeSpinner.SetBinding(TimeSpinner.MinuteIntervalProperty, "SlotMins");
			StartTimeSpinner.SetBinding(TimeSpinner.TimeProperty, "StartTime", BindingMode.TwoWay);
			startGrid.Children.Add(StartTimeSpinner, 0, 1);

			var startSeparator = new BoxView { HeightRequest = 1 };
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
			EndTimeSpinner.SetBinding(TimeSpinner.MinuteIntervalProperty, "SlotMins");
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

			ScrollView = new CustomScrollView { Content = layout };

			var root = new Grid();
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			root.Children.Add(ScrollView, 0, 0);
			root.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { resetButton, applyButton } }, 0, 1);

			Content = root;
		}

        private sealed partial class ResourceTypeTemplate
        {
            /// <summary>
            /// Elements searched in order for style keys before the application resources. May be
            /// null.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Builds one row per item: a label bound to ResourceType and a checkbox bound to
            /// ResourceSelected in a grid, followed by a separator.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var stackLayout = new StackLayout();

                var grid = new Grid();
                grid.Style = FindStyle("RowLayout");

                var label = new Label();
                label.Style = FindStyle("RowLabel");
                label.SetBinding(Label.TextProperty, "ResourceType");
                grid.Children.Add(label);

                var checkBox = new CheckBox2();
                checkBox.Style = FindStyle("RowCheckBox");
                checkBox.SetBinding(CheckBox2.SelectedProperty, "ResourceSelected");
                grid.Children.Add(checkBox);

                stackLayout.Children.Add(grid);

                var separator = new CustomBoxView();
                separator.Style = FindStyle("RowSeparator");
                stackLayout.Children.Add(separator);

                return stackLayout;
            }

            /// <summary>
            /// Returns the first match, so an earlier parent's key hides the same key in later
            /// parents and in the application. A match that isn't a Style gives null and ends the
            /// search.
            /// </summary>
            private Style FindStyle(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        {
                            return value as Style;
                        }
                    }
                }

                var applicationResources = Application.Current?.Resources;
                if (applicationResources != null && applicationResources.TryGetValue(key, out var applicationValue))
                {
                    return applicationValue as Style;
                }

                // A key found nowhere, including when Application.Current is null, throws.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
