/*
 * Code-behind for the printer discovery page. It creates a snackbar controller on the page's main
 * layout. It ties both that controller and a busy indicator to the page appearing and
 * disappearing. It also builds the printer row and separator visuals in code, reading fonts and
 * colours from page resources first and application resources second.
 */
using DalnoZa.Resources;
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn2
{
    public partial class PrinterDiscoveryView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public PrinterDiscoveryView()
        {
            InitializeComponent();
            // MainLayout is a XAML-named element that is assigned inside InitializeComponent, so
            // the controller must be created after that call.
            _snackBarController = new SnackbarController(MainLayout);
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The indicator's IsAppeared follows page visibility: true here, and set back to false
            // in OnViewDisappearing.
            IsSearchingBusyIndicator.IsAppeared = true;
            // Passes the lifecycle on so the snackbar controller knows when the page is showing.
            _snackBarController.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            IsSearchingBusyIndicator.IsAppeared = false;
            _snackBarController.OnViewDisappearing();
        }

        private object FindResource(string key)
        {
            // Page-level resources win over application-wide ones; a key missing from both makes
            // the lookup throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources.TryGetValue(key, out value) ? value : throw new System.Collections.Generic.KeyNotFoundException(key);
        }

        private DataTemplate CreatePrinterItemTemplate()
        {
            // The factory runs each time content is created, so every row gets its own grid,
            // labels and button, and resources are looked up again for each one.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    RowSpacing = 4,
                    ColumnSpacing = 10
                };
                // Two auto rows stack the model above the location in the star column, and the
                // auto column holds the button.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var modelLabel = new Label
                {
                    MaxLines = 1,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontFamily = (string)FindResource("LatoRegularFontStyle"),
                    FontSize = 18,
                    TextColor = (Color)FindResource("NightRider")
                };
                // Binding paths resolve against the row's BindingContext, the printer item.
                modelLabel.SetBinding(Label.TextProperty, "Model");
                Grid.SetRow(modelLabel, 0);
                grid.Children.Add(modelLabel);

                var locationLabel = new Label
                {
                    MaxLines = 1,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontFamily = (string)FindResource("LatoRegularFontStyle"),
                    FontSize = 18,
                    TextColor = (Color)FindResource("DimGray")
                };
                locationLabel.SetBinding(Label.TextProperty, "Location");
                Grid.SetRow(locationLabel, 1);
                grid.Children.Add(locationLabel);

                var selectButton = new Button
                {
                    Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("NoMinHeight"),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(4, 4),
                    FontFamily = (string)FindResource("LatoRegularFontStyle"),
                    FontSize = 16,
                    TextColor = (Color)FindResource("IslamicGreen"),
                    BorderColor = (Color)FindResource("IslamicGreen"),
                    BorderWidth = 1,
                    Text = Strings.PrinterDiscovery_SelectButton
                };
                // SelectCommand is read from the item, and the "." path passes the item itself as
                // the command parameter.
                selectButton.SetBinding(Button.CommandProperty, "SelectCommand");
                selectButton.SetBinding(Button.CommandParameterProperty, ".");
                Grid.SetColumn(selectButton, 1);
                // Spanning both rows lets the centred button sit level with both text lines.
                Grid.SetRowSpan(selectButton, 2);
                grid.Children.Add(selectButton);

                return grid;
            });
        }

        private sealed class PrinterItemTemplateLoader
        {
            internal object[] parentValues;
            internal PrinterDiscoveryView root;

            /// <summary>
            /// Builds a new template and creates its content at once, returning the grid; root must
            /// be set first or the call throws NullReferenceException.
            /// </summary>
            public object LoadDataTemplate() => root.CreatePrinterItemTemplate().CreateContent();
        }

        private sealed class PrinterSeparatorTemplateLoader
        {
            internal object[] parentValues;
            internal PrinterDiscoveryView root;

            /// <summary>
            /// The separator is a one-unit-high LightGray line, with its colour found through the
            /// same page-then-application lookup.
            /// </summary>
            public object LoadDataTemplate() => new BoxView { HeightRequest = 1, Color = (Color)root.FindResource("LightGray") };
        }
    }
}
