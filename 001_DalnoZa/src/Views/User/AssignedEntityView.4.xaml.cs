#pragma warning disable RECS0108 // Warns about static fields in generic types
#pragma warning disable RECS0001

using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DalnoZa.Views.User
{
    public partial class AssignedEntityView : BaseView
    {
        private sealed partial class ExceptionRowTemplate
        {
            /// <summary>
            /// Builds one exception row: a date range with its two buttons, a clear button, then a
            /// separator.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var root = new StackLayout();

                var grid = new Grid
                {
                    ColumnSpacing = 0
                };
                // The star column takes the remaining width for the dates, while the auto column
                // is sized to the clear button alone.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var datesLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var dateFromButton = new Button
                {
                    Style = (Style)GetResource("RowButton"),
                    TextColor = (Color)GetResource("EntryTextColor"),
                    FontFamily = (string)GetResource("LatoHeavyFontStyle"),
                    FontSize = 16
                };
                dateFromButton.SetBinding(Button.TextProperty, "DateFromDisplay");
                // The accessibility value follows the same text as the button, so screen readers
                // announce the displayed date.
                dateFromButton.SetBinding(DalnoZa.Extensions.AutomationPropertiesExtensions.ValueProperty, "DateFromDisplay");
                dateFromButton.SetBinding(Button.CommandProperty, "ChangeDateFromCommand");
                // Passing the row's own binding context lets the shared command tell which
                // exception row was tapped.
                dateFromButton.SetBinding(Button.CommandParameterProperty, ".");
                datesLayout.Children.Add(dateFromButton);

                var toLabel = new Label
                {
                    Style = (Style)GetResource("RowLabel"),
                    Text = "to"
                };
                datesLayout.Children.Add(toLabel);

                var dateToButton = new Button
                {
                    Style = (Style)GetResource("RowButton"),
                    TextColor = (Color)GetResource("EntryTextColor"),
                    FontFamily = (string)GetResource("LatoHeavyFontStyle"),
                    FontSize = 16
                };
                dateToButton.SetBinding(Button.TextProperty, "DateToDisplay");
                dateToButton.SetBinding(DalnoZa.Extensions.AutomationPropertiesExtensions.ValueProperty, "DateToDisplay");
                dateToButton.SetBinding(Button.CommandProperty, "ChangeDateToCommand");
                dateToButton.SetBinding(Button.CommandParameterProperty, ".");
                datesLayout.Children.Add(dateToButton);

                grid.Children.Add(datesLayout);

                var removeButton = new Button
                {
                    Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("NoMinHeight"),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(6, 4),
                    CornerRadius = 2,
                    FontFamily = (string)GetResource("LatoRegularFontStyle"),
                    FontSize = 14,
                    BackgroundColor = Color.Transparent,
                    ImageSource = "assignment_exception_clear"
                };
                // Placing the clear button in column 1 keeps it from overlapping the dates, which
                // sit in column 0 by default.
                Grid.SetColumn(removeButton, 1);
                // The tint is set through an attached property from the project's extensions
                // rather than a Button property, so the clear icon takes the resource colour.
                removeButton.SetValue(DalnoZa.Extensions.ViewExtensions.TintColorProperty, (Color)GetResource("Pelorous"));
                removeButton.SetBinding(Button.CommandProperty, "RemoveExceptionCommand");
                removeButton.SetBinding(Button.CommandParameterProperty, ".");
                grid.Children.Add(removeButton);

                root.Children.Add(grid);

                var separator = new CustomBoxView
                {
                    Style = (Style)GetResource("RowSeparator"),
                    Margin = new Thickness(0, 0, 0, 0)
                };
                root.Children.Add(separator);

                return root;
            }

            /// <summary>
            /// Looks a key up in each entry of parentValues in order, returning the first match,
            /// and falls back to the application resources only when no entry supplies it.
            /// </summary>
            private object GetResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        // Providers whose resources were never created are skipped, so checking a
                        // resource dictionary does not create one.
                        if (parent is IResourcesProvider provider && provider.IsResourcesCreated
                            && provider.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }

                // The indexer throws for a key that is absent from the application resources, so
                // every key used here must exist somewhere in the chain.
                return Application.Current.Resources[key];
            }
        }
    }
}
