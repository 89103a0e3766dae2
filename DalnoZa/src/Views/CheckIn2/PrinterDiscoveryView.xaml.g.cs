namespace DalnoZa.Views.CheckIn2
{
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;


    [XamlFilePath("Views/CheckIn2/PrinterDiscoveryView.xaml")]
    public partial class PrinterDiscoveryView : DalnoZa.Views.BaseView
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Grid MainLayout;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Label AvailablePrintersLabel;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::DalnoZa.Controls.DotActivityIndicator IsSearchingBusyIndicator;

        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            object StaticResource(string key)
            {
                if (this.Resources.TryGetValue(key, out object value))
                    return value;
                return global::Xamarin.Forms.Application.Current.Resources.TryGetValue(key, out value) ? value : throw new global::System.Collections.Generic.KeyNotFoundException(key);
            }

            BoxView CreateSeparator()
            {
                return new BoxView
                {
                    Margin = new Thickness(20, 10, 20, 0),
                    Color = (Color)StaticResource("NightRider"),
                    HeightRequest = 1
                };
            }

            var mainLayout = new Grid();
            var contentGrid = new Grid();
            var scrollView = new DalnoZa.Controls.CustomScrollView();
            var stackLayout = new StackLayout();
            var availablePrintersLabel = new Label();
            var isSearchingBusyIndicator = new DalnoZa.Controls.DotActivityIndicator();

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("MainLayout", mainLayout);
            if (mainLayout.StyleId == null) {
                mainLayout.StyleId = "MainLayout";
            }
            nameScope.RegisterName("AvailablePrintersLabel", availablePrintersLabel);
            if (availablePrintersLabel.StyleId == null) {
                availablePrintersLabel.StyleId = "AvailablePrintersLabel";
            }
            nameScope.RegisterName("IsSearchingBusyIndicator", isSearchingBusyIndicator);
            if (isSearchingBusyIndicator.StyleId == null) {
                isSearchingBusyIndicator.StyleId = "IsSearchingBusyIndicator";
            }
            this.MainLayout = mainLayout;
            this.AvailablePrintersLabel = availablePrintersLabel;
            this.IsSearchingBusyIndicator = isSearchingBusyIndicator;

            this.BackgroundColor = (Color)StaticResource("Solitude");
            NavigationPage.SetHasNavigationBar(this, false);

            var separatorStyle = new Style(typeof(BoxView));
            separatorStyle.Setters.Add(new Setter { Property = BoxView.ColorProperty, Value = StaticResource("NightRider") });
            separatorStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 1.0 });
            this.Resources.Add("Separator", separatorStyle);

            contentGrid.HorizontalOptions = LayoutOptions.Center;
            contentGrid.BackgroundColor = Color.White;
            contentGrid.WidthRequest = 590;
            contentGrid.RowSpacing = 0;
            contentGrid.ColumnSpacing = 0;
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            stackLayout.Padding = new Thickness(0, 0, 0, 20);
            stackLayout.Spacing = 0;

            var titleLabel = new Label
            {
                Margin = new Thickness(20, 40, 20, 0),
                FontFamily = (string)StaticResource("LatoHeavyFontStyle"),
                FontSize = 24,
                TextColor = (Color)StaticResource("NightRider"),
                Text = DalnoZa.Resources.Strings.PrinterDiscovery_Title
            };
            stackLayout.Children.Add(titleLabel);

            stackLayout.Children.Add(CreateSeparator());

            var selectedPrinterLabel = new Label
            {
                Margin = new Thickness(20, 40, 20, 0),
                FontFamily = (string)StaticResource("LatoHeavyFontStyle"),
                FontSize = 20,
                TextColor = (Color)StaticResource("NightRider"),
                Text = DalnoZa.Resources.Strings.PrinterDiscovery_SelectedPrinter
            };
            stackLayout.Children.Add(selectedPrinterLabel);

            var noPrinterSelectedLabel = new Label
            {
                Margin = new Thickness(20, 10, 20, 0),
                FontFamily = (string)StaticResource("LatoRegularFontStyle"),
                FontSize = 18,
                TextColor = (Color)StaticResource("NightRider"),
                Text = DalnoZa.Resources.Strings.PrinterDiscovery_NoPrinterSelected
            };
            noPrinterSelectedLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("HasSelectedPrinter", converter: (IValueConverter)StaticResource("BoolReverseConverter")));
            stackLayout.Children.Add(noPrinterSelectedLabel);

            var selectedPrinterGrid = new Grid
            {
                Margin = new Thickness(20, 10, 20, 0),
                RowSpacing = 4,
                ColumnSpacing = 10
            };
            selectedPrinterGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSelectedPrinter"));
            selectedPrinterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            selectedPrinterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            selectedPrinterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            selectedPrinterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            selectedPrinterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            selectedPrinterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var deviceNameLabel = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontFamily = (string)StaticResource("LatoRegularFontStyle"),
                FontSize = 18,
                TextColor = (Color)StaticResource("NightRider")
            };
            Grid.SetRow(deviceNameLabel, 0);
            deviceNameLabel.SetBinding(Label.TextProperty, new Binding("SelectedPrinter.Model"));
            selectedPrinterGrid.Children.Add(deviceNameLabel);

            var deviceAddressLabel = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontFamily = (string)StaticResource("LatoRegularFontStyle"),
                FontSize = 18,
                TextColor = (Color)StaticResource("DimGray")
            };
            Grid.SetRow(deviceAddressLabel, 1);
            deviceAddressLabel.SetBinding(Label.TextProperty, new Binding("SelectedPrinter.Location"));
            selectedPrinterGrid.Children.Add(deviceAddressLabel);

            var testButton = new Button
            {
                Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("NoMinHeight"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(4, 4),
                FontFamily = (string)StaticResource("LatoRegularFontStyle"),
                FontSize = 16,
                TextColor = (Color)StaticResource("Pelorous"),
                BorderColor = (Color)StaticResource("Pelorous"),
                BorderWidth = 1,
                Text = DalnoZa.Resources.Strings.PrinterDiscovery_TestButton
            };
            Grid.SetColumn(testButton, 1);
            Grid.SetRowSpan(testButton, 2);
            testButton.SetBinding(Button.CommandProperty, new Binding("TestPrinterCommand"));
            selectedPrinterGrid.Children.Add(testButton);

            var clearButton = new Button
            {
                Visual = (IVisual)new VisualTypeConverter().ConvertFromInvariantString("NoMinHeight"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(4, 4),
                FontFamily = (string)StaticResource("LatoRegularFontStyle"),
                FontSize = 16,
                TextColor = (Color)StaticResource("Red"),
                BorderColor = (Color)StaticResource("Red"),
                BorderWidth = 1,
                Text = DalnoZa.Resources.Strings.PrinterDiscovery_ClearButton
            };
            Grid.SetColumn(clearButton, 2);
            Grid.SetRowSpan(clearButton, 2);
            clearButton.SetBinding(Button.CommandProperty, new Binding("ClearPrinterCommand"));
            selectedPrinterGrid.Children.Add(clearButton);
            stackLayout.Children.Add(selectedPrinterGrid);

            stackLayout.Children.Add(CreateSeparator());

            var availablePrintersGrid = new Grid
            {
                Margin = new Thickness(20, 40, 20, 0)
            };
            availablePrintersLabel.FontFamily = (string)StaticResource("LatoHeavyFontStyle");
            availablePrintersLabel.FontSize = 20;
            availablePrintersLabel.TextColor = (Color)StaticResource("NightRider");
            availablePrintersLabel.Text = DalnoZa.Resources.Strings.PrinterDiscovery_AvailablePrinters;
            availablePrintersGrid.Children.Add(availablePrintersLabel);

            isSearchingBusyIndicator.Margin = new Thickness(0, 0, 10, 0);
            ((NavigableElement)isSearchingBusyIndicator).Style = (Style)StaticResource("DotActivityIndicatorOverButton");
            isSearchingBusyIndicator.SetBinding(VisualElement.HeightRequestProperty, new Binding("Height", source: availablePrintersLabel));
            isSearchingBusyIndicator.HorizontalOptions = LayoutOptions.End;
            isSearchingBusyIndicator.Color = (Color)StaticResource("NightRider");
            isSearchingBusyIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSearching"));
            availablePrintersGrid.Children.Add(isSearchingBusyIndicator);
            stackLayout.Children.Add(availablePrintersGrid);

            var noPrintersFoundLabel = new Label
            {
                Margin = new Thickness(20, 10, 20, 0),
                FontFamily = (string)StaticResource("LatoRegularFontStyle"),
                FontSize = 18,
                TextColor = (Color)StaticResource("NightRider"),
                Text = DalnoZa.Resources.Strings.PrinterDiscovery_NoPrintersFound
            };
            noPrintersFoundLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("HasAvailablePrinters", converter: (IValueConverter)StaticResource("BoolReverseConverter")));
            stackLayout.Children.Add(noPrintersFoundLabel);

            var printersLayout = new DalnoZa.Controls.BindableStackLayout
            {
                Margin = new Thickness(20, 10, 20, 0)
            };
            printersLayout.SetBinding(DalnoZa.Controls.BindableStackLayout.ItemsSourceProperty, new Binding("AvailablePrinters"));
            printersLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasAvailablePrinters"));

            var itemTemplateLoader = new PrinterDiscoveryView.PrinterItemTemplateLoader();
            var itemTemplate = new DataTemplate(itemTemplateLoader.LoadDataTemplate);
            itemTemplateLoader.parentValues = new object[] { itemTemplate, printersLayout, stackLayout, scrollView, contentGrid, mainLayout, this };
            itemTemplateLoader.root = this;
            printersLayout.SetValue(DalnoZa.Controls.BindableStackLayout.ItemTemplateProperty, itemTemplate);

            var separatorTemplateLoader = new PrinterDiscoveryView.PrinterSeparatorTemplateLoader();
            var separatorTemplate = new DataTemplate(separatorTemplateLoader.LoadDataTemplate);
            separatorTemplateLoader.parentValues = new object[] { separatorTemplate, printersLayout, stackLayout, scrollView, contentGrid, mainLayout, this };
            separatorTemplateLoader.root = this;
            printersLayout.SetValue(DalnoZa.Controls.BindableStackLayout.SeparatorTemplateProperty, separatorTemplate);
            stackLayout.Children.Add(printersLayout);

            stackLayout.Children.Add(CreateSeparator());

            var buttonsLayout = new DalnoZa.Controls.EqualSizedButtonsLayout
            {
                Margin = new Thickness(0, 40, 0, 0)
            };
            buttonsLayout.SetValue(DalnoZa.Controls.EqualSizedButtonsLayout.SpacingProperty, 50);

            var okButton = new Button
            {
                Padding = new Thickness(12, 8),
                BackgroundColor = (Color)StaticResource("Pelorous"),
                CornerRadius = 4,
                FontFamily = (string)StaticResource("LatoRegularFontStyle"),
                FontSize = 17,
                TextColor = Color.White,
                Text = DalnoZa.Resources.Strings.Dialog_OkButton
            };
            okButton.SetBinding(Button.CommandProperty, new Binding("OkCommand"));
            okButton.SetBinding(VisualElement.IsEnabledProperty,
                new Binding("IsBusy", converter: (IValueConverter)StaticResource("BoolReverseConverter")));
            buttonsLayout.Children.Add(okButton);

            var cancelButton = new Button
            {
                Padding = new Thickness(12, 8),
                BackgroundColor = (Color)StaticResource("Pelorous"),
                CornerRadius = 4,
                FontFamily = (string)StaticResource("LatoRegularFontStyle"),
                FontSize = 17,
                TextColor = Color.White,
                Text = DalnoZa.Resources.Strings.Dialog_CancelButton
            };
            cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelCommand"));
            cancelButton.SetBinding(VisualElement.IsEnabledProperty,
                new Binding("IsBusy", converter: (IValueConverter)StaticResource("BoolReverseConverter")));
            buttonsLayout.Children.Add(cancelButton);
            stackLayout.Children.Add(buttonsLayout);

            scrollView.Content = stackLayout;
            contentGrid.Children.Add(scrollView);
            mainLayout.Children.Add(contentGrid);
            this.Content = mainLayout;
        }
    }
}
