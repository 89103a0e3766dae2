using DalnoZa.ViewModels.User;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    public partial class BookRoomView : BaseView
    {
        /// <summary>
        /// Children are added in display order, so moving a block also moves the field on screen.
        /// Every path is taken with nameof, so renaming a view model property keeps these bindings
        /// in step.
        /// </summary>
        private View CreateBookingDetailsView()
        {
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
            titleRow.Children.Add(CreateRequiredMarker(nameof(BookRoomViewModel.AllowEmptyTitle)));
            var titleEntry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            titleEntry.SetBinding(Entry.TextProperty, nameof(BookRoomViewModel.Title));
            titleRow.Children.Add(titleEntry);
            layout.Children.Add(titleRow);

            var attendeesLabel = new Label();
            attendeesLabel.SetBinding(Label.TextProperty, nameof(BookRoomViewModel.AttendeesDisplay));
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
            // The swatch is read-only and only shows the colour; changing it goes through the tap
            // command on the whole row.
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
            // The placeholder reuses the label text, so the empty entry shows the same caption as
            // its header.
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

            // The editor grows as text is entered instead of scrolling inside a fixed height.
            var notesEditor = new Editor { AutoSize = EditorAutoSizeOption.TextChanges };
            notesEditor.SetBinding(Editor.TextProperty, nameof(BookRoomViewModel.Notes));
            layout.Children.Add(notesEditor);

            var teamsJoinButton = new Button();
            teamsJoinButton.SetBinding(IsVisibleProperty, nameof(BookRoomViewModel.HasTeamsMeeting));
            teamsJoinButton.SetBinding(Button.CommandProperty, nameof(BookRoomViewModel.TeamsJoinCommand));
            layout.Children.Add(teamsJoinButton);

            // The join button and this switch use separate flags, so both, one or neither can be
            // visible at the same time.
            var teamsRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            teamsRow.SetBinding(IsVisibleProperty, nameof(BookRoomViewModel.CanAddTeamsMeeting));
            var teamsSwitch = new Switch();
            teamsSwitch.SetBinding(Switch.IsToggledProperty, nameof(BookRoomViewModel.IsTeamsMeetingSelected));
            teamsRow.Children.Add(teamsSwitch);
            layout.Children.Add(teamsRow);

            return layout;
        }

        /// <summary>
        /// Shared layout for tap-to-choose fields such as booking type and division: required
        /// marker, value text and a tap command on the whole row, all shown or hidden together.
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

        /// <summary>
        /// Each separator binds to the same visibility path as the row above it, so a hidden field
        /// leaves no stray divider line.
        /// </summary>
        private static View CreateSeparator(string visiblePath)
        {
            var separator = new BoxView { HeightRequest = 1, Color = Color.LightGray };
            separator.SetBinding(IsVisibleProperty, visiblePath);
            return separator;
        }

        /// <summary>
        /// Builds the red asterisk that marks a field as required. It is visible by default and
        /// hidden only when the bound allow-empty value is exactly true, so a false, null or
        /// unresolved path leaves the star showing.
        /// </summary>
        private static Label CreateRequiredMarker(string allowEmptyPath)
        {
            var marker = new Label { Text = "*", TextColor = Color.Red };
            // The binding has no explicit source, so it resolves against the binding context the
            // marker inherits from its row.
            marker.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding(allowEmptyPath),
                Value = true,
                Setters = { new Setter { Property = IsVisibleProperty, Value = false } }
            });
            return marker;
        }

        /// <summary>
        /// The recognizer's command binding resolves against the context inherited from the view it
        /// is attached to, so the command path must exist on that same view model.
        /// </summary>
        private static void AddTapCommand(View view, string commandPath)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            view.GestureRecognizers.Add(tap);
        }
    }

    /// <summary>
    /// One-way converter from a hex string to a Color for the swatch.
    /// </summary>
    internal sealed class HexColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var hex = value as string;
            // Null, empty or non-string values fall back to Color.Default instead of being parsed,
            // so the swatch shows a default colour when no colour is chosen.
            return string.IsNullOrEmpty(hex) ? Color.Default : Color.FromHex(hex);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The swatch never writes a colour back, so any binding using this converter must stay
            // one-way.
            throw new NotSupportedException();
        }
    }
}
