/*
 * Code-behind for a Xamarin.Forms view of desk information, mainly building in code the item
 * template for the assignments list bound to AssignmentsLayout. Each item becomes a grid holding a
 * stacked name, status and exception-note block plus a transparent edit button over it; the button
 * and the edit icon show only for the user's own assignment. The view also reveals the
 * tap-to-enlarge label once a cached image loads, and keeps the scroll view clear of left and
 * right safe-area insets. FindResource backs the two extra template factories, looking in the
 * view's resources before the application's.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Controls;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
    public partial class DeskInformationView : BaseView
    {
        public DeskInformationView()
        {
            InitializeComponent();
            // The DataTemplate calls LoadDataTemplate once per bound item, so every assignment
            // gets its own fresh Grid instead of sharing one.
            BindableLayout.SetItemTemplate(AssignmentsLayout, new DataTemplate(new AssignmentItemTemplateLoader().LoadDataTemplate));
        }

        void CachedImage_Success(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            // FFImageLoading may raise Success off the UI thread, so the visibility change is
            // marshalled to the main thread.
            Device.BeginInvokeOnMainThread(() => { TapToEnlargeLabel.IsVisible = true; });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only a change of the safe-area insets property updates the margin; all other
            // property changes pass through unchanged.
            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
                OnSafeAreaInsetsChanged();
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = this.GetSafeAreaInsets();
            // Only the horizontal insets are applied; insets of (44, 0, 44, 21) give a margin of
            // (44, 0, 44, 0), leaving top and bottom to the scroll view.
            this.ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }

        private sealed class AssignmentItemTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                // The indexer lookups below expect every named key in the application dictionary;
                // a missing key makes the indexer throw while the template is built.
                var resources = Application.Current.Resources;

                // The stack layout and the button both go in this grid's single cell, so the
                // button spans the whole item.
                Grid grid = new Grid();

                StackLayout layout = new StackLayout();

                #region Name row

                Grid nameGrid = new Grid { ColumnSpacing = 0 };

                // With one star column, the label and the edit image share column 0, and the
                // image's placement comes from its style.
                nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                Label labelName = new Label();

                labelName.SetBinding(Label.TextProperty, new Binding("Display"));
                labelName.FontSize = 16;
                labelName.FontFamily = (string)resources["LatoRegularFontStyle"];
                labelName.TextColor = Color.Black;

                // Own assignment is highlighted
                DataTrigger dataTriggerMine = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsMine"),
                    Value = "true"
                };
                var valueMine = new Setter { Property = Label.TextColorProperty, Value = resources["Pelorous"] };
                dataTriggerMine.Setters.Add(valueMine);
                labelName.Triggers.Add(dataTriggerMine);

                DataTrigger dataTriggerAsigmentName = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsMine"),
                    Value = "false"
                };
                var valueAsigmentName = new Setter { Property = Label.TextColorProperty, Value = resources["DimGray"] };
                dataTriggerAsigmentName.Setters.Add(valueAsigmentName);
                labelName.Triggers.Add(dataTriggerAsigmentName);

                nameGrid.Children.Add(labelName);

                var image = new Image
                {
                    Style = (Style)resources["AssigmentEditImage"],
                    Source = "icon_edit_pencil"
                };
                // The pencil icon shows only when the item's IsMine is true.
                image.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMine"));
                nameGrid.Children.Add(image);

                layout.Children.Add(nameGrid);

                #endregion

                #region Status row

                Label labelStatus = new Label();

                labelStatus.SetBinding(Label.TextProperty, new Binding("DisplayName"));
                labelStatus.FontSize = 14;
                labelStatus.FontFamily = (string)resources["LatoRegularFontStyle"];
                labelStatus.TextColor = Color.Black;

                // Setting the trigger to show the "Assigned to you" text
                DataTrigger dataTrigger1 = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsMine"),
                    Value = "true"
                };

                var valueAssignedToYouYes = new Setter { Property = Label.TextColorProperty, Value = Color.Black };
                dataTrigger1.Setters.Add(valueAssignedToYouYes);

                // For the user's own assignment this setter replaces the text bound from
                // DisplayName with the localized assigned-to-you string.
                var assignedToYouTrue = new Setter { Property = Label.TextProperty, Value = Strings.DeskAssignmentAssignedToYou };

                dataTrigger1.Setters.Add(assignedToYouTrue);
                labelStatus.Triggers.Add(dataTrigger1);

                DataTrigger dataTrigger2 = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsMine"),
                    Value = "false"
                };
                // For other users' assignments only the colour changes, so the DisplayName text
                // stays.
                var valueAssignedToYouNo = new Setter { Property = Label.TextColorProperty, Value = resources["DimGray"] };
                dataTrigger2.Setters.Add(valueAssignedToYouNo);

                labelStatus.Triggers.Add(dataTrigger2);

                layout.Children.Add(labelStatus);

                #endregion

                #region Exception note row

                Label labelExceptionNote = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    FontFamily = (string)resources["LatoRegularFontStyle"],
                    Margin = new Thickness(0, 2, 0, 0),
                    FontSize = 14,
                    TextColor = (Color)resources["NightRider"],
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Text = Strings.EntityAssignmentExceptionNote,
                };

                // The note text is fixed; only its visibility follows the item's
                // ShowExceptionsNote.
                labelExceptionNote.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowExceptionsNote"));
                layout.Children.Add(labelExceptionNote);

                #endregion

                var resourseseparator = new CustomBoxView
                {
                    Style = (Style)resources["ResourceSeparator"],
                    Margin = new Thickness(0, 3, 0, 3),
                };

                layout.Children.Add(resourseseparator);

                grid.Children.Add(layout);

                // Added to the grid last, so it sits above the layout and catches taps anywhere on
                // the item.
                var btn = new Button { BackgroundColor = Color.Transparent };

                // Setting the command to be executed
                btn.SetBinding(Button.CommandProperty, "EditAssignmentCommand");
                // The "." path passes the assignment item itself as the parameter of the item's
                // EditAssignmentCommand.
                btn.SetBinding(Button.CommandParameterProperty, ".");
                // Only the own assignment can be edited
                btn.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMine"));
                grid.Children.Add(btn);

                return grid;
            }
        }

        /// <summary>
        /// Builds a single-label template bound to Display; if the ResourceValue style is absent,
        /// the as-cast leaves Style null and the label uses default styling.
        /// </summary>
        private DataTemplate CreateValueItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = FindResource("ResourceValue") as Style,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                label.SetBinding(Label.TextProperty, "Display");
                return label;
            });
        }

        private DataTemplate CreateSeparatorItemTemplate()
        {
            // Each item gets a separator styled by ResourceSeparator, or left unstyled when the
            // key is not found.
            return new DataTemplate(() => new CustomBoxView
            {
                Style = FindResource("ResourceSeparator") as Style
            });
        }

        /// <summary>
        /// Checks the view's own dictionary first so its entries win over application-wide ones of
        /// the same key, then the application dictionary, returning null when neither holds the
        /// key.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
