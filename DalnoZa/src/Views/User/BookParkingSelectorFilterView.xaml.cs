/*
 * Builds, in code, a filter screen for choosing a parking area, start and end times, disabled
 * access and electric charging. Every control is bound by property or command name to the binding
 * context. Each time row has a spinner row that starts at height zero; tapping its time button
 * animates that height open or closed, and opening one time while the other is open closes the
 * other in the same animation. Changes to the safe area insets update the scroll view's side
 * margins. InitializeComponent creates the fields that the click and inset handlers use, so it
 * must run first.
 */
using System;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookParkingSelectorFilterView : BaseView
    {
        /// <summary>
        /// The height of this row doubles as the open flag: zero means closed, anything above zero
        /// means open.
        /// </summary>
        RowDefinition StartTimeSpinnerRow;
        TimeSpinner StartTimeSpinner;
        RowDefinition EndTimeSpinnerRow;
        TimeSpinner EndTimeSpinner;
        CustomScrollView ScrollView;

        public BookParkingSelectorFilterView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Only the safe area property is handled here; every other property change just goes
            // to the base class.
            if (propertyName == DalnoZa.Extensions.ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                OnSafeAreaInsetsChanged();
            }
        }

        void OnSafeAreaInsetsChanged()
        {
            var safeArea = this.GetSafeAreaInsets();
            // Only the left and right insets are applied. The top and bottom margins stay at zero.
            ScrollView.Margin = new Thickness(safeArea.Left, 0.0, safeArea.Right, 0.0);
        }

        async void StartTime_Clicked(object sender, EventArgs e)
        {
            // If start is closed and end is open, both toggle together, so start opens while end
            // closes. In every other case only start toggles; for example, with start open and end
            // closed, start just closes.
            if (!IsStartTimeSpinnerShowing() && IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0.0, 1.0, startTimeSpinnerAnimation);
                animation.Add(0.0, 1.0, endTimeSpinnerAnimation);
                // Ticks every 16 ms over 220 ms, under one shared animation name for both buttons.
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
            else
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                animation.Add(0.0, 1.0, startTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
        }

        Animation GetStartTimeSpinnerAnimation()
        {
            // When closing, the spinner is hidden before the row shrinks. When opening, it is
            // shown only after the row reaches HeightRequest, so it is never drawn squeezed.
            if (IsStartTimeSpinnerShowing())
            {
                StartTimeSpinner.IsVisible = false;
                return new Animation((double value) =>
                {
                    StartTimeSpinnerRow.Height = new GridLength(value);
                }, StartTimeSpinnerRow.Height.Value, 0.0);
            }
            return new Animation((double value) =>
            {
                StartTimeSpinnerRow.Height = new GridLength(value);
            }, 0.0, StartTimeSpinner.HeightRequest,
            finished: () => StartTimeSpinner.IsVisible = true);
        }

        bool IsStartTimeSpinnerShowing()
        {
            // Heights part-way through an animation also count as open.
            return StartTimeSpinnerRow.Height.Value > 0;
        }

        async void EndTime_Clicked(object sender, EventArgs e)
        {
            // This mirrors StartTime_Clicked, with the roles of start and end swapped.
            if (IsStartTimeSpinnerShowing() && !IsEndTimeSpinnerShowing())
            {
                var animation = new Animation();
                var startTimeSpinnerAnimation = GetStartTimeSpinnerAnimation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0.0, 1.0, startTimeSpinnerAnimation);
                animation.Add(0.0, 1.0, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
            else
            {
                var animation = new Animation();
                var endTimeSpinnerAnimation = GetEndTimeSpinnerAnimation();
                animation.Add(0.0, 1.0, endTimeSpinnerAnimation);
                animation.Commit(this, "SpinnerAnimation", 16, 220);
            }
        }

        Animation GetEndTimeSpinnerAnimation()
        {
            if (IsEndTimeSpinnerShowing())
            {
                EndTimeSpinner.IsVisible = false;
                return new Animation((double value) =>
                {
                    EndTimeSpinnerRow.Height = new GridLength(value);
                }, EndTimeSpinnerRow.Height.Value, 0.0);
            }
            return new Animation((double value) =>
            {
                EndTimeSpinnerRow.Height = new GridLength(value);
            }, 0.0, EndTimeSpinner.HeightRequest,
            finished: () => EndTimeSpinner.IsVisible = true);
        }

        bool IsEndTimeSpinnerShowing()
        {
            return EndTimeSpinnerRow.Height.Value > 0;
        }

		
		/// <summary>
		/// First registers the row styles in Resources, then builds the rows. In each time grid,
		/// row 0 has a fixed 40 for the label and button, and row 1 is the spinner row.
		/// </summary>
		void InitializeComponent()
		{
            BackgroundColor = Color.White;
            Title = Strings.BookParkingSelectorFilter_Title;

            var rowLayout = new Style(typeof(Grid));
            rowLayout.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = 2d });
            rowLayout.Setters.Add(new Setter
            {
                Property = Grid.ColumnDefinitionsProperty,
                Value = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            });
            rowLayout.Setters.Add(new Setter
            {
                Property = Grid.RowDefinitionsProperty,
                Value = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto }
                }
            });
            Resources.Add("RowLayout", rowLayout);

            var rowSeparator = new Style(typeof(CustomBoxView));
            rowSeparator.Setters.Add(new Setter { Property = BoxView.ColorProperty, Value = FindResource("Gainsboro") });
            rowSeparator.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d });
            rowSeparator.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 2) });
            Resources.Add("RowSeparator", rowSeparator);

            var rowLabel = new Style(typeof(Label));
            rowLabel.Setters.Add(new Setter { Property = Grid.ColumnProperty, Value = 0 });
            rowLabel.Setters.Add(new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = (bool?)false });
            rowLabel.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            rowLabel.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindResource("LatoRegularFontStyle") });
            rowLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            rowLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("DimGray") });
            Resources.Add("RowLabel", rowLabel);

            var rowButton = new Style(typeof(Button));
            rowButton.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 2 });
            rowButton.Setters.Add(new Setter { Property = Button.PaddingProperty, Value = new Thickness(0) });
            rowButton.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            rowButton.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = FindResource("LatoHeavyFontStyle") });
            rowButton.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 16d });
            rowButton.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = FindResource("EntryTextColor") });
            rowButton.Setters.Add(new Setter { Property = ButtonExtensions.HorizontalTextAlignmentProperty, Value = TextAlignment.End });
            rowButton.Setters.Add(new Setter
            {
                Property = VisualElement.IsEnabledProperty,
                Value = new Binding("IsBusy", converter: (IValueConverter)FindResource("BoolReverseConverter"))
            });
            rowButton.Setters.Add(new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = (bool?)true });
            rowButton.Setters.Add(new Setter { Property = AutomationPropertiesExtensions.HintIosOnlyProperty, Value = Strings.Button_AutomationHint });
            Resources.Add("RowButton", rowButton);

            var rowCheckBox = new Style(typeof(CheckBox2));
            rowCheckBox.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 2 });
            rowCheckBox.Setters.Add(new Setter { Property = CheckBox2.TintColorProperty, Value = FindResource("FloatingActionBackgroundColor") });
            rowCheckBox.Setters.Add(new Setter { Property = CheckBox2.HorizontalContentAlignmentProperty, Value = HorizontalContentAlignment.End });
            rowCheckBox.Setters.Add(new Setter { Property = AutomationProperties.IsInAccessibleTreeProperty, Value = (bool?)true });
            Resources.Add("RowCheckBox", rowCheckBox);

            var stack = new StackLayout
            {
                Padding = new Thickness(20, 20, 20, 20),
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            // Area
            var areaGrid = new Grid { Style = rowLayout };
            areaGrid.Children.Add(new Label { Style = rowLabel, Text = Strings.BookRoomSelectorFilter_AreaLabel });
            var areaButton = new Button { Style = rowButton };
            areaButton.SetBinding(Button.TextProperty, "AreaDisplay");
            areaButton.SetBinding(Button.CommandProperty, "ChooseAreaCommand");
            AutomationProperties.SetName(areaButton, Strings.BookRoomSelectorFilter_AreaLabel);
            areaButton.SetBinding(AutomationPropertiesExtensions.ValueProperty, "AreaDisplay");
            AddDefaultValueTriggers(areaButton, "IsDefaultArea");
            areaGrid.Children.Add(areaButton);
            stack.Children.Add(areaGrid);
            stack.Children.Add(new CustomBoxView { Style = rowSeparator });

            // Start time
            var startGrid = new Grid { ColumnSpacing = 2, RowSpacing = 0 };
            startGrid.SetBinding(VisualElement.IsVisibleProperty, "ShowStartAndEndOptions");
            startGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            startGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            startGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            StartTimeSpinnerRow = new RowDefinition { Height = new GridLength(0) };
            startGrid.RowDefinitions.Add(StartTimeSpinnerRow);
            startGrid.Children.Add(new Label { Style = rowLabel, Text = Strings.BookRoom_StartTimeLabel });
            var startTimeButton = new Button { Style = rowButton };
            startTimeButton.SetBinding(Button.TextProperty, "StartTimeDisplay");
            startTimeButton.Clicked += StartTime_Clicked;
            AutomationProperties.SetName(startTimeButton, Strings.BookRoom_StartTimeLabel);
            startTimeButton.SetBinding(AutomationPropertiesExtensions.ValueProperty, "StartTimeDisplay");
            AddDefaultValueTriggers(startTimeButton, "IsDefaultStartTime");
            startGrid.Children.Add(startTimeButton);
            StartTimeSpinner = new TimeSpinner { IsVisible = false };
            Grid.SetColumnSpan(StartTimeSpinner, 2);
            Grid.SetRow(StartTimeSpinner, 1);
            StartTimeSpinner.SetBinding(TimeSpinner.MinuteIntervalProperty, "SlotMins");
            StartTimeSpinner.SetBinding(TimeSpinner.TimeProperty, "StartTime");
            startGrid.Children.Add(StartTimeSpinner);
            stack.Children.Add(startGrid);
            stack.Children.Add(CreateSeparator(rowSeparator, "ShowStartAndEndOptions"));

            // End time
            var endGrid = new Grid { ColumnSpacing = 2, RowSpacing = 0 };
            endGrid.SetBinding(VisualElement.IsVisibleProperty, "ShowStartAndEndOptions");
            endGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            endGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            endGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            EndTimeSpinnerRow = new RowDefinition { Height = new GridLength(0) };
            endGrid.RowDefinitions.Add(EndTimeSpinnerRow);
            endGrid.Children.Add(new Label { Style = rowLabel, Text = Strings.BookRoom_EndTimeLabel });
            var endTimeButton = new Button { Style = rowButton };
            endTimeButton.SetBinding(Button.TextProperty, "EndTimeDisplay");
            endTimeButton.Clicked += EndTime_Clicked;
            AutomationProperties.SetName(endTimeButton, Strings.BookRoom_EndTimeLabel);
            endTimeButton.SetBinding(AutomationPropertiesExtensions.ValueProperty, "EndTimeDisplay");
            AddDefaultValueTriggers(endTimeButton, "IsDefaultEndTime");
            endGrid.Children.Add(endTimeButton);
            EndTimeSpinner = new TimeSpinner { IsVisible = false };
            Grid.SetColumnSpan(EndTimeSpinner, 2);
            Grid.SetRow(EndTimeSpinner, 1);
            EndTimeSpinner.SetBinding(TimeSpinner.MinuteIntervalProperty, "SlotMins");
            EndTimeSpinner.SetBinding(TimeSpinner.TimeProperty, "EndTime");
            endGrid.Children.Add(EndTimeSpinner);
            stack.Children.Add(endGrid);
            stack.Children.Add(CreateSeparator(rowSeparator, "ShowStartAndEndOptions"));

            // Disabled access
            stack.Children.Add(CreateCheckBoxRow(rowLayout, rowLabel, rowCheckBox, "ShowDisabledAccess",
                Strings.BookRoomSelectorFilter_HasDisabledAccessLabel, "HasDisabledAccess"));
            stack.Children.Add(CreateSeparator(rowSeparator, "ShowDisabledAccess"));

            // Electric charging
            stack.Children.Add(CreateCheckBoxRow(rowLayout, rowLabel, rowCheckBox, "ShowElectricCharging",
                Strings.BookParkingSelectorFilter_HasElectricCharging, "HasElectricCharging"));
            stack.Children.Add(CreateSeparator(rowSeparator, "ShowElectricCharging"));

            // Apply
            var applyButton = new Button
            {
                Margin = new Thickness(0, 30, 0, 0),
                Style = (Style)FindResource("BottomButtonAccessible"),
                Text = Strings.Filter_Apply,
                TextColor = Color.White,
                BackgroundColor = (Color)FindResource("Gainsboro")
            };
            applyButton.SetBinding(Button.CommandProperty, "ApplyFilterCommand");
            applyButton.SetBinding(VisualElement.IsEnabledProperty, "IsApplyEnabled");
            applyButton.Triggers.Add(CreateTrigger("IsApplyEnabled", "true",
                new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindResource("FloatingActionBackgroundColor") }));
            applyButton.Triggers.Add(CreateTrigger("IsApplyEnabled", "false",
                new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindResource("Gainsboro") }));
            stack.Children.Add(applyButton);

            // Reset
            var resetButton = new Button
            {
                Margin = new Thickness(0, 10, 0, 0),
                Style = (Style)FindResource("BottomButtonAccessible"),
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent,
                BorderColor = Color.Transparent,
                Text = Strings.Filter_Reset,
                TextColor = (Color)FindResource("FloatingActionBackgroundColor")
            };
            resetButton.SetBinding(Button.CommandProperty, "ResetFilterCommand");
            resetButton.SetBinding(VisualElement.IsEnabledProperty, "IsResetEnabled");
            resetButton.Triggers.Add(CreateTrigger("IsResetEnabled", "true",
                new Setter { Property = Button.TextColorProperty, Value = FindResource("FloatingActionBackgroundColor") }));
            resetButton.Triggers.Add(CreateTrigger("IsResetEnabled", "false",
                new Setter { Property = Button.TextColorProperty, Value = FindResource("Gainsboro") }));
            stack.Children.Add(resetButton);

            ScrollView = new CustomScrollView();
            ScrollView.Content = stack;
            Content = ScrollView;
		}

        /// <summary>
        /// Returns null when the key is not in the application resources. The Color and Style casts
        /// in InitializeComponent would then throw.
        /// </summary>
        static object FindResource(string key)
        {
            Application.Current.Resources.TryGetValue(key, out var value);
            return value;
        }

        static DataTrigger CreateTrigger(string path, string value, params Setter[] setters)
        {
            // The bound value is compared with the strings "true" and "false".
            var trigger = new DataTrigger(typeof(Button)) { Binding = new Binding(path), Value = value };
            foreach (var setter in setters)
                trigger.Setters.Add(setter);
            return trigger;
        }

        static void AddDefaultValueTriggers(Button button, string path)
        {
            // A value still at its default shows in the regular font and dim gray. A chosen value
            // switches to the heavy font and entry colour used by RowButton.
            button.Triggers.Add(CreateTrigger(path, "true",
                new Setter { Property = Button.FontFamilyProperty, Value = FindResource("LatoRegularFontStyle") },
                new Setter { Property = Button.TextColorProperty, Value = FindResource("DimGray") }));
            button.Triggers.Add(CreateTrigger(path, "false",
                new Setter { Property = Button.FontFamilyProperty, Value = FindResource("LatoHeavyFontStyle") },
                new Setter { Property = Button.TextColorProperty, Value = FindResource("EntryTextColor") }));
        }

        static CustomBoxView CreateSeparator(Style style, string visibilityPath)
        {
            var separator = new CustomBoxView { Style = style };
            separator.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return separator;
        }

        static Grid CreateCheckBoxRow(Style layoutStyle, Style labelStyle, Style checkBoxStyle, string visibilityPath, string text, string selectedPath)
        {
            var grid = new Grid { Style = layoutStyle };
            // When visibilityPath is false, the whole row is hidden. Its separator is bound to the
            // same path.
            grid.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            grid.Children.Add(new Label { Style = labelStyle, Text = text });
            var checkBox = new CheckBox2 { Style = checkBoxStyle };
            checkBox.SetBinding(CheckBox2.SelectedProperty, selectedPath);
            AutomationProperties.SetName(checkBox, text);
            grid.Children.Add(checkBox);
            return grid;
        }
    }
}
