/*
 * Builds the floor page in code as a Xamarin.Forms grid: a 223-wide scrolling menu column, a
 * 1-wide border column and a star-sized floorplan column, with a connection-error banner spanning
 * all three. Every dynamic value, visibility flag and command is bound by string path to the
 * page's binding context. The floorplan view's loading events are wired to handlers on this page,
 * which use the fields stored at the end of InitializeComponent.
 */
using DalnoZa.Extensions;
using DalnoZa.Resources;
using FFImageLoading.Forms;
using DalnoZa.Views.Shared;
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.Floor
{
    public partial class FloorMainView : BaseView
    {
        /// <summary>
        /// Assigned only at the end of InitializeComponent, so they are null until it has run.
        /// </summary>
        private Grid FloorMainLayout;
        private FloorplanView FloorplanView;
        private Label LoadingFloorplanLabel;

        /// <summary>
        /// Page resources win over application resources. A key found in neither is not checked
        /// before the application dictionary is indexed, unlike in FindStyle.
        /// </summary>
        private object FindStaticResource(string key)
        {
            return Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];
        }

        /// <summary>
        /// The RowLabel and SearchResultLabel styles must be added before any CreateRowLabel call,
        /// because those calls look them up by key.
        /// </summary>
        private void InitializeComponent()
        {
            BackgroundColor = Color.White;
            NavigationPage.SetHasNavigationBar(this, false);

            var rowLabelStyle = new Style(typeof(Label));
            rowLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            rowLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindStaticResource("LatoRegularFontStyle") });
            rowLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 18d });
            rowLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("NightRider") });
            rowLabelStyle.Setters.Add(new Setter { Property = Label.MaxLinesProperty, Value = 2 });
            Resources.Add("RowLabel", rowLabelStyle);

            var searchResultLabelStyle = new Style(typeof(Label));
            searchResultLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            searchResultLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindStaticResource("LatoRegularFontStyle") });
            searchResultLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 17d });
            searchResultLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("NightRider") });
            searchResultLabelStyle.Setters.Add(new Setter { Property = Label.MaxLinesProperty, Value = 1 });
            searchResultLabelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            Resources.Add("SearchResultLabel", searchResultLabelStyle);

            CustomBoxView CreateSeparator()
            {
                return new CustomBoxView
                {
                    HeightRequest = 1,
                    Color = (Color)FindStaticResource("Gainsboro")
                };
            }

            Image CreateRowIcon(string source, double size)
            {
                var icon = new Image
                {
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = size,
                    HeightRequest = size,
                    Source = source
                };
                icon.SetValue(ViewExtensions.TintColorProperty, (Color)FindStaticResource("Pelorous"));
                return icon;
            }

            Label CreateRowLabel()
            {
                return new Label { Style = (Style)FindStaticResource("RowLabel") };
            }

            Button CreateRowButton(string commandPath)
            {
                var button = new Button
                {
                    BackgroundColor = Color.Transparent,
                    BorderWidth = 0
                };
                Grid.SetColumn(button, 0);
                Grid.SetColumnSpan(button, 2);
                button.SetBinding(Button.CommandProperty, commandPath);
                return button;
            }

            Grid CreateRowGrid(Thickness margin)
            {
                var grid = new Grid
                {
                    Margin = margin,
                    ColumnSpacing = 10,
                    RowSpacing = 0
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                return grid;
            }

            var layout = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(223) });
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var menuBackground = new CustomBoxView { Color = (Color)FindStaticResource("WhiteSmoke") };
            Grid.SetColumn(menuBackground, 0);
            layout.Children.Add(menuBackground);

            var menuScrollView = new ScrollView();
            Grid.SetColumn(menuScrollView, 0);

            var menu = new StackLayout
            {
                Margin = Device.RuntimePlatform == Device.iOS ? new Thickness(0, 20, 0, 0) : new Thickness(0),
                Spacing = 0
            };

            var logo = new Image
            {
                Margin = new Thickness(20),
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 162,
                HeightRequest = 31,
                Source = "oblatra_toolbar"
            };
            logo.SetBinding(IsVisibleProperty, "ShowOblatraLogo");
            menu.Children.Add(logo);

            var logoSeparator = CreateSeparator();
            logoSeparator.SetBinding(IsVisibleProperty, "ShowOblatraLogo");
            menu.Children.Add(logoSeparator);

            var customLogo = new CachedImage
            {
                Margin = new Thickness(20),
                Aspect = Aspect.AspectFit
            };
            customLogo.SetBinding(CachedImage.SourceProperty, "CustomLogoUri");
            customLogo.RetryCount = 0;
            customLogo.SetBinding(IsVisibleProperty, "ShowCustomLogo");
            menu.Children.Add(customLogo);

            var customLogoSeparator = CreateSeparator();
            customLogoSeparator.SetBinding(IsVisibleProperty, "ShowCustomLogo");
            menu.Children.Add(customLogoSeparator);

            var actions = new StackLayout
            {
                Margin = new Thickness(0, 15, 0, 15),
                Spacing = 0,
                Orientation = StackOrientation.Vertical
            };

            var siteRow = CreateRowGrid(new Thickness(20, 0, 20, 0));
            siteRow.HeightRequest = 50;
            siteRow.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            var siteIcon = CreateRowIcon("icon_location_selector", 24);
            Grid.SetColumn(siteIcon, 0);
            siteRow.Children.Add(siteIcon);
            var siteLabel = CreateRowLabel();
            Grid.SetColumn(siteLabel, 1);
            siteLabel.SetBinding(Label.TextProperty, "CurrentSiteDisplay");
            siteRow.Children.Add(siteLabel);
            actions.Children.Add(siteRow);

            var nfcUserRow = CreateRowGrid(new Thickness(20, 0, 20, 0));
            nfcUserRow.SetBinding(IsVisibleProperty, "ShowNfcUser");
            nfcUserRow.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            var nfcUserIcon = CreateRowIcon("icon_person", 16);
            Grid.SetColumn(nfcUserIcon, 0);
            nfcUserRow.Children.Add(nfcUserIcon);
            var nfcUserLabel = CreateRowLabel();
            Grid.SetColumn(nfcUserLabel, 1);
            nfcUserLabel.SetBinding(Label.TextProperty, "NfcUser");
            nfcUserRow.Children.Add(nfcUserLabel);
            nfcUserRow.Children.Add(CreateRowButton("NfcUserLogoutCommand"));
            actions.Children.Add(nfcUserRow);

            var searchRow = CreateRowGrid(new Thickness(20, 0, 20, 0));
            searchRow.HeightRequest = 50;
            searchRow.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            var searchIcon = CreateRowIcon("toolbar_search", 24);
            Grid.SetColumn(searchIcon, 0);
            searchRow.Children.Add(searchIcon);
            var searchLabel = CreateRowLabel();
            Grid.SetColumn(searchLabel, 1);
            searchLabel.Text = Strings.FloorMain_Search;
            searchRow.Children.Add(searchLabel);
            searchRow.Children.Add(CreateRowButton("SearchCommand"));
            actions.Children.Add(searchRow);

            var searchHintRow = new Grid
            {
                Margin = new Thickness(50, 0, 20, 10),
                ColumnSpacing = 10,
                RowSpacing = 0,
                HeightRequest = 20
            };
            searchHintRow.SetBinding(IsVisibleProperty, "ShowSearchResultHint");
            searchHintRow.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
            searchHintRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            searchHintRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
            var searchHintLabel = new Label { Style = (Style)FindStaticResource("SearchResultLabel") };
            Grid.SetColumn(searchHintLabel, 0);
            searchHintLabel.SetBinding(Label.TextProperty, "SearchResultHint");
            searchHintRow.Children.Add(searchHintLabel);
            var clearSearchIcon = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 12,
                HeightRequest = 12,
                Source = "toolbar_close"
            };
            Grid.SetColumn(clearSearchIcon, 1);
            AutomationProperties.SetName(clearSearchIcon, Strings.Toolbar_CloseButton_AccessibilityName);
            clearSearchIcon.SetValue(ViewExtensions.TintColorProperty, (Color)FindStaticResource("NightRider"));
            searchHintRow.Children.Add(clearSearchIcon);
            searchHintRow.Children.Add(CreateRowButton("ClearSearchCommand"));
            actions.Children.Add(searchHintRow);

            menu.Children.Add(actions);
            menu.Children.Add(CreateSeparator());

            var filterGrid = CreateRowGrid(new Thickness(20, 15, 20, 15));
            filterGrid.SetBinding(IsVisibleProperty, "ShowFloorplanFilter");
            filterGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            filterGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });

            var roomsLabel = CreateRowLabel();
            Grid.SetColumn(roomsLabel, 1);
            Grid.SetRow(roomsLabel, 0);
            roomsLabel.Text = Strings.FloorMain_RoomsFilter;
            filterGrid.Children.Add(roomsLabel);

            var roomsCheckBox = new CheckBox2();
            Grid.SetColumn(roomsCheckBox, 0);
            Grid.SetColumnSpan(roomsCheckBox, 2);
            Grid.SetRow(roomsCheckBox, 0);
            roomsCheckBox.SetValue(CheckBox2.HorizontalContentAlignmentProperty, HorizontalContentAlignment.Start);
            roomsCheckBox.SetBinding(CheckBox2.SelectedProperty, "ShowRooms");
            roomsCheckBox.SetBinding(IsVisibleProperty, "ShowCombinedFloorplanFilter");
            roomsCheckBox.TintColor = (Color)FindStaticResource("FloatingActionBackgroundColor");
            filterGrid.Children.Add(roomsCheckBox);

            var roomsRadioButton = new Controls.RadioButton();
            Grid.SetColumn(roomsRadioButton, 0);
            Grid.SetColumnSpan(roomsRadioButton, 2);
            Grid.SetRow(roomsRadioButton, 0);
            roomsRadioButton.SetValue(Controls.RadioButton.HorizontalContentAlignmentProperty, HorizontalContentAlignment.Start);
            roomsRadioButton.SetBinding(Controls.RadioButton.SelectedProperty, "ShowRooms");
            roomsRadioButton.SetBinding(IsVisibleProperty, "ShowSeparateFloorplanFilter");
            filterGrid.Children.Add(roomsRadioButton);

            var desksLabel = CreateRowLabel();
            Grid.SetColumn(desksLabel, 1);
            Grid.SetRow(desksLabel, 1);
            desksLabel.SetBinding(Label.TextProperty, "FloorMain_DesksFilter");
            filterGrid.Children.Add(desksLabel);

            var desksCheckBox = new CheckBox2();
            Grid.SetColumn(desksCheckBox, 0);
            Grid.SetColumnSpan(desksCheckBox, 2);
            Grid.SetRow(desksCheckBox, 1);
            desksCheckBox.SetValue(CheckBox2.HorizontalContentAlignmentProperty, HorizontalContentAlignment.Start);
            desksCheckBox.SetBinding(CheckBox2.SelectedProperty, "ShowDesks");
            desksCheckBox.SetBinding(IsVisibleProperty, "ShowCombinedFloorplanFilter");
            desksCheckBox.TintColor = (Color)FindStaticResource("FloatingActionBackgroundColor");
            filterGrid.Children.Add(desksCheckBox);

            var desksRadioButton = new Controls.RadioButton();
            Grid.SetColumn(desksRadioButton, 0);
            Grid.SetColumnSpan(desksRadioButton, 2);
            Grid.SetRow(desksRadioButton, 1);
            desksRadioButton.SetValue(Controls.RadioButton.HorizontalContentAlignmentProperty, HorizontalContentAlignment.Start);
            desksRadioButton.SetBinding(Controls.RadioButton.SelectedProperty, "ShowDesks");
            desksRadioButton.SetBinding(IsVisibleProperty, "ShowSeparateFloorplanFilter");
            filterGrid.Children.Add(desksRadioButton);

            menu.Children.Add(filterGrid);

            var filterSeparator = CreateSeparator();
            filterSeparator.SetBinding(IsVisibleProperty, "ShowFloorplanFilter");
            menu.Children.Add(filterSeparator);

            var areasLayout = new BindableStackLayout
            {
                Margin = new Thickness(0, 15, 0, 15),
                Orientation = StackOrientation.Vertical
            };
            areasLayout.SetBinding(BindableStackLayout.ItemsSourceProperty, "Areas");
            areasLayout.SetValue(BindableStackLayout.ItemTemplateProperty, CreateAreaItemTemplate());
            menu.Children.Add(areasLayout);

            menu.Children.Add(CreateSeparator());

            var aboutRow = CreateRowGrid(new Thickness(20, 15, 20, 15));
            aboutRow.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            var aboutIcon = CreateRowIcon("menu_about", 20);
            Grid.SetColumn(aboutIcon, 0);
            Grid.SetRow(aboutIcon, 0);
            aboutRow.Children.Add(aboutIcon);
            var aboutLabel = CreateRowLabel();
            Grid.SetColumn(aboutLabel, 1);
            Grid.SetRow(aboutLabel, 0);
            aboutLabel.Text = Strings.FloorMain_About;
            aboutRow.Children.Add(aboutLabel);
            aboutRow.Children.Add(CreateRowButton("AboutCommand"));
            menu.Children.Add(aboutRow);

            menuScrollView.Content = menu;
            layout.Children.Add(menuScrollView);

            var menuBorder = new BoxView { Color = (Color)FindStaticResource("Gainsboro") };
            Grid.SetColumn(menuBorder, 1);
            layout.Children.Add(menuBorder);

            var floorplanView = new FloorplanView();
            Grid.SetColumn(floorplanView, 2);
            floorplanView.SetBinding(FloorplanView.FloorplanImageUriProperty, "FloorplanUri");
            floorplanView.SetBinding(FloorplanView.KioskProperty, "Kiosk");
            floorplanView.SetBinding(FloorplanView.ItemsProperty, "Items");
            floorplanView.SetBinding(FloorplanView.ItemTappedProperty, "ItemTappedCommand");
            floorplanView.SetBinding(FloorplanView.ShowRoomsProperty, "ShowRooms");
            floorplanView.SetBinding(FloorplanView.ShowDesksProperty, "ShowDesks");
            floorplanView.SetBinding(FloorplanView.UseAssignedPinColourSchemeProperty, "UseAssignedPinColourScheme");
            floorplanView.BeginLoadingFloorplanImage += OnBeginLoadingFloorplanImage;
            floorplanView.EndLoadingFloorplanImage += OnEndLoadingFloorplanImage;
            layout.Children.Add(floorplanView);

            var loadingLabel = new Label
            {
                InputTransparent = true,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = Color.White,
                FontFamily = (string)FindStaticResource("LatoHeavyFontStyle"),
                FontSize = 24,
                TextColor = (Color)FindStaticResource("NightRider"),
                Text = Strings.Loading,
                IsVisible = false
            };
            Grid.SetColumn(loadingLabel, 2);
            layout.Children.Add(loadingLabel);

            var notAvailableLabel = new Label
            {
                InputTransparent = true,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = Color.White,
                FontFamily = (string)FindStaticResource("LatoHeavyFontStyle"),
                FontSize = 24,
                TextColor = (Color)FindStaticResource("NightRider"),
                Text = Strings.FloorMain_FloorplanNotAvailable
            };
            Grid.SetColumn(notAvailableLabel, 2);
            notAvailableLabel.SetBinding(IsVisibleProperty, "ShowFloorplanNotAvailable");
            layout.Children.Add(notAvailableLabel);

            var connectionError = new Grid
            {
                WidthRequest = 450,
                HeightRequest = 66,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                ColumnSpacing = 5,
                Padding = new Thickness(0, 6, 0, 0)
            };
            Grid.SetColumnSpan(connectionError, 3);
            connectionError.SetBinding(IsVisibleProperty, "ShowConnectionErrorMessage");
            connectionError.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(52) });
            connectionError.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var connectionErrorBackground = new CustomBoxView
            {
                Color = (Color)FindStaticResource("Red"),
                CornerRadius = new CornerRadius(3)
            };
            Grid.SetColumn(connectionErrorBackground, 0);
            Grid.SetColumnSpan(connectionErrorBackground, 2);
            connectionError.Children.Add(connectionErrorBackground);

            var connectionErrorIcon = new Image
            {
                WidthRequest = 32,
                HeightRequest = 32,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Source = "icon_no_connection"
            };
            Grid.SetColumn(connectionErrorIcon, 0);
            connectionErrorIcon.SetValue(ViewExtensions.TintColorProperty, (Color)FindStaticResource("White"));
            connectionError.Children.Add(connectionErrorIcon);

            var connectionErrorLabel = new Label
            {
                Margin = new Thickness(0, 0, 20, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = (Color)FindStaticResource("White"),
                FontSize = 20,
                FontFamily = (string)FindStaticResource("LatoHeavyFontStyle"),
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                Text = Strings.FloorMain_ConnectionErrorMessage
            };
            Grid.SetColumn(connectionErrorLabel, 1);
            connectionError.Children.Add(connectionErrorLabel);

            layout.Children.Add(connectionError);

            FloorMainLayout = layout;
            FloorplanView = floorplanView;
            LoadingFloorplanLabel = loadingLabel;

            Content = layout;
        }

        /// <summary>
        /// The factory runs once for each item in Areas, after construction, so FindStyle's null
        /// result leaves the label unstyled instead of failing.
        /// </summary>
        private DataTemplate CreateAreaItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(20, 0, 20, 0),
                    ColumnSpacing = 10,
                    RowSpacing = 0
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var nameLabel = new Label
                {
                    Style = FindStyle("RowLabel")
                };
                Grid.SetColumn(nameLabel, 1);
                nameLabel.SetBinding(Label.TextProperty, nameof(FloorplanAreaItemViewModel.Name));
                grid.Children.Add(nameLabel);

                // Spans both columns over the name label, so a tap anywhere in the row reaches it.
                var radioButton = new DalnoZa.Controls.RadioButton();
                Grid.SetColumn(radioButton, 0);
                Grid.SetColumnSpan(radioButton, 2);
                Grid.SetRow(radioButton, 0);
                radioButton.SetValue(DalnoZa.Controls.RadioButton.HorizontalContentAlignmentProperty, DalnoZa.Controls.HorizontalContentAlignment.Start);
                radioButton.SetBinding(DalnoZa.Controls.RadioButton.SelectedProperty, nameof(FloorplanAreaItemViewModel.Selected));
                grid.Children.Add(radioButton);

                return grid;
            });
        }

        /// <summary>
        /// Returns null when the key is missing in both dictionaries, or when the value found is
        /// not a Style.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            return null;
        }
    }
}
