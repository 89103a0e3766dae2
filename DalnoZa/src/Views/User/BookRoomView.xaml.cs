/*
 * Code-behind for a room booking screen that copies values from a BookRoomViewModel into named
 * controls, opens and closes two time-spinner rows by animating their heights, and keeps the
 * end-time minimum one slot after the chosen start time. Binding-context changes drive SetValues,
 * which also wires the start spinner's change handler that pushes times back to the view model.
 * Appearing and disappearing flip an IsAppeared flag on four busy indicators, and safe-area
 * changes become a horizontal scroll margin. Static helpers build a bound booking-details layout
 * in code, and a converter turns hex strings into colours for its swatch.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookRoomView : BaseView
    {
        public BookRoomView()
        {
            // Every handler below reaches XAML-named controls, so InitializeComponent has to run
            // before any of them fires.
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Save, cancel, check-in and check-out indicators get true here and false on
            // disappearing; the report-issue indicator is only given IsRunning in SetValues.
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

        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // The base handler runs first, and only a change to the safe-area insets property
            // recomputes the margin; every other property passes through untouched.
            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        void OnSafeAreaInsetsChanged()
        {
            // Only the left and right insets are used, with top and bottom forced to 0; insets of
            // (44, 20, 44, 34) give a margin of (44, 0, 44, 0).
            var safeAreaInsets = this.GetSafeAreaInsets();
            ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }

        async void StartTime_Clicked(object sender, EventArgs e)
        {
            // With start closed and end open, both rows animate together so the end closes while
            // the start opens and only one spinner stays open; in every other state the start row
            // toggles alone. Both branches commit 220 ms animations under the same
            // "SpinnerAnimation" handle on this view.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0, 1, startTimeSpinnerAnimation);
                animation.Add(0, 1, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220);
            }
            else
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                animation.Add(0, 1, startTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220);
            }
        }

        Animation GetStartTimeSpinnerAnimation()
        {
            // Row height is the open/closed state. Closing hides the spinner when the animation is
            // built, not when it runs, then shrinks the row from its current height to 0. Opening
            // grows the row from 0 to the spinner's HeightRequest and shows the spinner only in
            // the finished callback, so it is not drawn inside a half-open row; with HeightRequest
            // 180, v runs 0 to 180 over the 220 ms.
            if (IsStartTimeSpinnerShowing())
            {
                StartTimeSpinner.IsVisible = false;

                return new Animation((v) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(v);
                }, StartTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation((v) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(v);
                }, 0, StartTimeSpinner.HeightRequest, finished: () =>
                {
                    StartTimeSpinner.IsVisible = true;
                });
            }
        }

        /// <summary>
        /// Only row height counts, not the spinner's IsVisible, so a row caught mid-animation at
        /// any positive height is treated as showing.
        /// </summary>
        bool IsStartTimeSpinnerShowing() => StartTimeSpinnerRow.Height.Value > 0;

        async void EndTime_Clicked(object sender, EventArgs e)
        {
            // Mirrors StartTime_Clicked: with start open and end closed the two rows swap,
            // otherwise the end row toggles on its own.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0, 1, startTimeSpinnerAnimation);
                animation.Add(0, 1, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220);
            }
            else
            {
                var animation = new Animation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0, 1, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", length: 220);
            }
        }

        Animation GetEndTimeSpinnerAnimation()
        {
            // Same pattern as the start row: hide first when closing, reveal only after the grow
            // animation finishes when opening.
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;

                return new Animation((v) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(v);
                }, EndTimeSpinnerRow.Height.Value, 0);
            }
            else
            {
                return new Animation((v) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(v);
                }, 0, EndTimeSpinner.HeightRequest, finished: () =>
                {
                    EndTimeSpinner.IsVisible = true;
                });
            }
        }

        bool IsEndTimeSpinnerShowing() => EndTimeSpinnerRow.Height.Value > 0;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // SetValues reruns on every binding-context change, so controls pick up values from
            // whichever view model is now attached.
            SetValues();
        }

        private void SetValues()
        {
            // Nothing happens unless the binding context is a BookRoomViewModel.
            if (BindingContext is BookRoomViewModel viewModel)
            {
                if (StartTimeSpinner is TimeSpinner spinner)
                {
                    // Removing before adding keeps exactly one handler attached, however many
                    // times the binding context changes.
                    spinner.PropertyChanged -= StartSpinnerPropertyChanged;
                    spinner.PropertyChanged += StartSpinnerPropertyChanged;
                }

                // The start spinner's EndTime becomes start plus one slot: StartTime 09:00 with
                // SlotMins 30 gives 09:30. With no StartTime the previous EndTime is left as it
                // was.
                if (viewModel.StartTime.HasValue)
                    StartTimeSpinner.EndTime = viewModel.StartTime.Value.Add(TimeSpan.FromMinutes(viewModel.SlotMins));

                // TodayTime only sets the initial floor; StartSpinnerPropertyChanged later raises
                // it whenever the start time moves.
                if (EndTimeSpinner is TimeSpinner endTimeSpinner && viewModel.TodayTime.HasValue)
                    endTimeSpinner.MinTime = viewModel.TodayTime.Value;

                // These are one-time copies taken at context change; this method does not observe
                // later changes to Title, CostCode, ProjectCode or Notes.
                if (TitleEntry is Entry titleEntry)
                    titleEntry.Text = viewModel.Title;

                if (CostCodeEntry is Entry codeEntry)
                    codeEntry.Text = viewModel.CostCode;

                if (ProjectCodeEntry is Entry projectCodeEntry)
                    projectCodeEntry.Text = viewModel.ProjectCode;

                if (NotesEditor is Editor notesEntry)
                    notesEntry.Text = viewModel.Notes;

                // Indicators take the busy flags as they stand at this moment.
                if (IsCheckInBusyIndicator is DotActivityIndicator isCheckInBusy)
                    isCheckInBusy.IsRunning = viewModel.IsCheckInBusy;

                if (IsCheckOutBusyIndicator is DotActivityIndicator isCheckOutBusy)
                    isCheckOutBusy.IsRunning = viewModel.IsCheckOutBusy;

                if (IsCancelBusyIndicator is DotActivityIndicator isCancelBusy)
                    isCancelBusy.IsRunning = viewModel.IsCancelBusy;

                if (IsSaveBusyIndicator is DotActivityIndicator isSaveBusy)
                    isSaveBusy.IsRunning = viewModel.IsSaveBusy;

                if (IsReportIssueBusyIndicator is DotActivityIndicator isReportIssueBusy)
                    isReportIssueBusy.IsRunning = viewModel.IsReportIssueBusy;
            }
        }

        private void StartSpinnerPropertyChanged(object  sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only CurrentTime changes matter; other spinner property changes return immediately.
            if (e.PropertyName != nameof(TimeSpinner.CurrentTime))
                return;
            if (BindingContext is BookRoomViewModel viewModel)
            {
                if (sender is TimeSpinner startTimeSpinner)
                {
                    // StartTime receives CurrentTime as-is, including null. When it has a value
                    // the end spinner's MinTime moves to start plus one slot, so 10:15 with
                    // SlotMins 15 gives 10:30; a null start leaves MinTime unchanged.
                    viewModel.StartTime = startTimeSpinner.CurrentTime;
                    if (EndTimeSpinner is TimeSpinner endTimeSpinner && startTimeSpinner.CurrentTime.HasValue)
                        endTimeSpinner.MinTime = startTimeSpinner.CurrentTime.Value.Add(TimeSpan.FromMinutes(viewModel.SlotMins));
                }
            }
        }

        private View CreateBookingDetailsView()
        {
            // Every control binds by property name against the inherited BindingContext, so a
            // BookRoomViewModel must be the context above this layout. Children appear in the
            // order added. Each optional section is paired with a separator bound to the same Show
            // flag so the row and its rule hide together.
            var layout = new StackLayout();

            var endTimeLabel = new Label();
            endTimeLabel.SetBinding(Label.TextProperty, nameof(BookRoomViewModel.EndTimeDisplay));
            layout.Children.Add(endTimeLabel);

            var slotStepper = new Stepper();
            slotStepper.SetBinding(Stepper.ValueProperty, nameof(BookRoomViewModel.SlotMins));
            layout.Children.Add(slotStepper);

            var endTimePicker = new TimePicker();
            endTimePicker.SetBinding(TimePicker.TimeProperty, nameof(BookRoomViewModel.EndTime));
            layout.Children.Add(endTimePicker);

            var titleRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            // The title row has no visibility binding and always shows; only its required marker
            // follows AllowEmptyTitle.
            titleRow.Children.Add(CreateRequiredMarker(nameof(BookRoomViewModel.AllowEmptyTitle)));
            var titleEntry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            titleEntry.SetBinding(Entry.TextProperty, nameof(BookRoomViewModel.Title));
            titleRow.Children.Add(titleEntry);
            layout.Children.Add(titleRow);

            var attendeesLabel = new Label();
            attendeesLabel.SetBinding(Label.TextProperty, nameof(BookRoomViewModel.AttendeesDisplay));
            // Tapping the attendees label runs ChooseAttendeesCommand through a bound tap
            // recognizer.
            AddTapCommand(attendeesLabel, nameof(BookRoomViewModel.ChooseAttendeesCommand));
            layout.Children.Add(attendeesLabel);

            layout.Children.Add(CreateChooserRow(
                nameof(BookRoomViewModel.ShowBookingType),
                nameof(BookRoomViewModel.AllowEmptyBookingType),
                nameof(BookRoomViewModel.BookingType),
                nameof(BookRoomViewModel.ChooseBookingTypeCommand)));
            layout.Children.Add(CreateSeparator(nameof(BookRoomViewModel.ShowBookingType)));

            var colorRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            colorRow.SetBinding(IsVisibleProperty, nameof(BookRoomViewModel.ShowColor));
            var colorSwatch = new BoxView { WidthRequest = 24, HeightRequest = 24 };
            // HexColorConverter turns ColorHex into the swatch colour, falling back to
            // Color.Default for a null or empty string.
            colorSwatch.SetBinding(BoxView.ColorProperty, nameof(BookRoomViewModel.ColorHex), converter: new HexColorConverter());
            colorRow.Children.Add(colorSwatch);
            var colorLabel = new Label { HorizontalOptions = LayoutOptions.FillAndExpand };
            colorLabel.SetBinding(Label.TextProperty, nameof(BookRoomViewModel.ColorDisplay));
            colorRow.Children.Add(colorLabel);
            AddTapCommand(colorRow, nameof(BookRoomViewModel.ChooseColorCommand));
            layout.Children.Add(colorRow);
            layout.Children.Add(CreateSeparator(nameof(BookRoomViewModel.ShowColor)));

            var costCodeRow = new StackLayout();
            costCodeRow.SetBinding(IsVisibleProperty, nameof(BookRoomViewModel.ShowCostCode));
            var costCodeHeader = new StackLayout { Orientation = StackOrientation.Horizontal };
            var costCodeLabel = new Label();
            costCodeLabel.SetBinding(Label.TextProperty, nameof(BookRoomViewModel.CostCodeLabel));
            costCodeHeader.Children.Add(costCodeLabel);
            costCodeHeader.Children.Add(CreateRequiredMarker(nameof(BookRoomViewModel.AllowEmptyCostCode)));
            costCodeRow.Children.Add(costCodeHeader);
            var costCodeEntry = new Entry();
            costCodeEntry.SetBinding(Entry.TextProperty, nameof(BookRoomViewModel.CostCode));
            // CostCodeLabel feeds both the header text and the entry's placeholder.
            costCodeEntry.SetBinding(Entry.PlaceholderProperty, nameof(BookRoomViewModel.CostCodeLabel));
            costCodeRow.Children.Add(costCodeEntry);
            layout.Children.Add(costCodeRow);
            layout.Children.Add(CreateSeparator(nameof(BookRoomViewModel.ShowCostCode)));

            var projectCodeRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            projectCodeRow.SetBinding(IsVisibleProperty, nameof(BookRoomViewModel.ShowProjectCode));
            projectCodeRow.Children.Add(CreateRequiredMarker(nameof(BookRoomViewModel.AllowEmptyProjectCode)));
            var projectCodeEntry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            projectCodeEntry.SetBinding(Entry.TextProperty, nameof(BookRoomViewModel.ProjectCode));
            projectCodeRow.Children.Add(projectCodeEntry);
            layout.Children.Add(projectCodeRow);
            layout.Children.Add(CreateSeparator(nameof(BookRoomViewModel.ShowProjectCode)));

            layout.Children.Add(CreateChooserRow(
                nameof(BookRoomViewModel.ShowDivision),
                nameof(BookRoomViewModel.AllowEmptyDivision),
                nameof(BookRoomViewModel.Division),
                nameof(BookRoomViewModel.ChooseDivisionCommand)));
            layout.Children.Add(CreateSeparator(nameof(BookRoomViewModel.ShowDivision)));

            var privateRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            privateRow.SetBinding(IsVisibleProperty, nameof(BookRoomViewModel.ShowIsPrivate));
            var privateSwitch = new Switch();
            privateSwitch.SetBinding(Switch.IsToggledProperty, nameof(BookRoomViewModel.IsPrivate));
            privateRow.Children.Add(privateSwitch);
            layout.Children.Add(privateRow);
            layout.Children.Add(CreateSeparator(nameof(BookRoomViewModel.ShowIsPrivate)));

            var notesEditor = new Editor { AutoSize = EditorAutoSizeOption.TextChanges };
            notesEditor.SetBinding(Editor.TextProperty, nameof(BookRoomViewModel.Notes));
            layout.Children.Add(notesEditor);

            var teamsJoinButton = new Button();
            // The join button and the add-meeting switch row use separate flags, HasTeamsMeeting
            // and CanAddTeamsMeeting, so each decides its own visibility.
            teamsJoinButton.SetBinding(IsVisibleProperty, nameof(BookRoomViewModel.HasTeamsMeeting));
            teamsJoinButton.SetBinding(Button.CommandProperty, nameof(BookRoomViewModel.TeamsJoinCommand));
            layout.Children.Add(teamsJoinButton);

            var teamsRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            teamsRow.SetBinding(IsVisibleProperty, nameof(BookRoomViewModel.CanAddTeamsMeeting));
            var teamsSwitch = new Switch();
            teamsSwitch.SetBinding(Switch.IsToggledProperty, nameof(BookRoomViewModel.IsTeamsMeetingSelected));
            teamsRow.Children.Add(teamsSwitch);
            layout.Children.Add(teamsRow);

            return layout;
        }

        /// <summary>
        /// Builds a pick-from-list row used for booking type and division: visiblePath hides the
        /// whole row, a required marker comes first, the value label fills the remaining width, and
        /// a tap anywhere on the row runs the command at commandPath.
        /// </summary>
        private static View CreateChooserRow(string visiblePath, string allowEmptyPath, string valuePath, string commandPath)
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            row.SetBinding(IsVisibleProperty, visiblePath);
            row.Children.Add(CreateRequiredMarker(allowEmptyPath));
            var valueLabel = new Label { HorizontalOptions = LayoutOptions.FillAndExpand };
            valueLabel.SetBinding(Label.TextProperty, valuePath);
            row.Children.Add(valueLabel);
            AddTapCommand(row, commandPath);
            return row;
        }

        private static View CreateSeparator(string visiblePath)
        {
            // A 1-unit-high light grey rule that hides with the same flag as the section it
            // follows.
            var separator = new BoxView { HeightRequest = 1, Color = Color.LightGray };
            separator.SetBinding(IsVisibleProperty, visiblePath);
            return separator;
        }

        private static Label CreateRequiredMarker(string allowEmptyPath)
        {
            // The red asterisk shows by default; the DataTrigger hides it only when the
            // allowEmptyPath value equals true, so false or an unresolved path leaves it visible.
            var marker = new Label { Text = "*", TextColor = Color.Red };
            marker.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding(allowEmptyPath),
                Value = true,
                Setters = { new Setter { Property = IsVisibleProperty, Value = false } }
            });
            return marker;
        }

        private static void AddTapCommand(View view, string commandPath)
        {
            // The command is bound rather than assigned, so the tap runs whatever command the
            // bound path currently yields.
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            view.GestureRecognizers.Add(tap);
        }
    }

    /// <summary>
    /// One-way converter from a hex string to a Xamarin.Forms Color; ConvertBack throws
    /// NotSupportedException, so it fits only bindings that never write back.
    /// </summary>
    internal sealed class HexColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var hex = value as string;
            // Non-string input becomes null through the as cast and so also yields Color.Default;
            // any other text is parsed by Color.FromHex.
            return string.IsNullOrEmpty(hex) ? Color.Default : Color.FromHex(hex);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
