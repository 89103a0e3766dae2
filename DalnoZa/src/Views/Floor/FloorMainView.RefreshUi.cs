/*
 * Builds the floor screen in code and binds each control to FloorMainViewModel properties and
 * commands. The constructor builds the layout, gives FloorplanView a kiosk object with empty
 * messages, sets the binding context, and starts kiosk updates when ShowKiosk is true. OnResume
 * calls RefreshUi, which re-wires tap and long-tap handling on FloorplanView and resets its
 * translation.
 */
using DalnoZa.Controls;
using DalnoZa.Interfaces;
using DalnoZa.Services;
using DalnoZa.ViewModels;
using DalnoZa.Views.Shared;
using Xamarin.Forms;

namespace DalnoZa.Views.Floor
{
    public partial class FloorMainView : BaseView
    {
        private bool _mustRefresh  = false;

        private readonly FloorMainViewModel _viewModel;

        private TapGestureRecognizer _tapGestureRecognizer;

        protected override void OnSleep()
        {
            _mustRefresh = true;
            base.OnSleep();
        }

        protected override void OnResume()
        {
            // Runs on every resume, whatever the value of _mustRefresh.
            RefreshUi();
            base.OnResume();
        }

        protected FloorMainView(FloorMainViewModel viewModel) : base(viewModel)
        {
            _viewModel = viewModel;

            InitializeComponent();

            // FloorplanView is only created inside InitializeComponent, so this assignment has to
            // come after that call.
            FloorplanView.Kiosk = new FloorplanKiosk
            {
                KioskMessage = "",
                AboutMessage = ""
            };

            BindingContext = _viewModel;

            if (_viewModel.ShowKiosk)
            {
                _viewModel.StartKioskUpdate();
            }
        }

        /// <summary>
        /// Resolves the view model through ViewModelLocator.
        /// </summary>
        public FloorMainView()
            : this(ViewModelLocator.Resolve<FloorMainViewModel>())
        {
        }

        private void InitializeComponent()
        {
            // Logos
            var oblatraLogo = new Image();
            oblatraLogo.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowOblatraLogo));

            var oblatraLogoContainer = new ContentView { Content = oblatraLogo };
            oblatraLogoContainer.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowOblatraLogo));

            var customLogo = new Image();
            customLogo.SetBinding(Image.SourceProperty, nameof(FloorMainViewModel.CustomLogoUri));
            customLogo.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowCustomLogo));

            var customLogoContainer = new ContentView { Content = customLogo };
            customLogoContainer.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowCustomLogo));

            // Site
            var siteLabel = new Label();
            siteLabel.SetBinding(Label.TextProperty, nameof(FloorMainViewModel.CurrentSiteDisplay));

            // Card user
            var nfcUserLabel = new Label();
            nfcUserLabel.SetBinding(Label.TextProperty, nameof(FloorMainViewModel.NfcUser));

            var nfcUserLogoutButton = new Button();
            nfcUserLogoutButton.SetBinding(Button.CommandProperty, nameof(FloorMainViewModel.NfcUserLogoutCommand));

            var nfcUserLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { nfcUserLabel, nfcUserLogoutButton }
            };
            nfcUserLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowNfcUser));

            // Search
            var searchBar = new SearchBar();
            searchBar.SetBinding(SearchBar.SearchCommandProperty, nameof(FloorMainViewModel.SearchCommand));
            searchBar.SetBinding(SearchBar.SearchCommandParameterProperty, new Binding(nameof(SearchBar.Text), source: searchBar));

            var searchResultHintLabel = new Label();
            searchResultHintLabel.SetBinding(Label.TextProperty, nameof(FloorMainViewModel.SearchResultHint));

            var clearSearchButton = new Button();
            clearSearchButton.SetBinding(Button.CommandProperty, nameof(FloorMainViewModel.ClearSearchCommand));

            var searchResultHintLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { searchResultHintLabel, clearSearchButton }
            };
            searchResultHintLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowSearchResultHint));

            // Filter
            var roomsCombinedSwitch = new Switch();
            roomsCombinedSwitch.SetBinding(Switch.IsToggledProperty, nameof(FloorMainViewModel.ShowRooms));
            roomsCombinedSwitch.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowCombinedFloorplanFilter));

            var roomsSeparateSwitch = new Switch();
            roomsSeparateSwitch.SetBinding(Switch.IsToggledProperty, nameof(FloorMainViewModel.ShowRooms));
            roomsSeparateSwitch.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowSeparateFloorplanFilter));

            var desksFilterLabel = new Label();
            desksFilterLabel.SetBinding(Label.TextProperty, nameof(FloorMainViewModel.FloorMain_DesksFilter));

            var desksCombinedSwitch = new Switch();
            desksCombinedSwitch.SetBinding(Switch.IsToggledProperty, nameof(FloorMainViewModel.ShowDesks));
            desksCombinedSwitch.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowCombinedFloorplanFilter));

            var desksSeparateSwitch = new Switch();
            desksSeparateSwitch.SetBinding(Switch.IsToggledProperty, nameof(FloorMainViewModel.ShowDesks));
            desksSeparateSwitch.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowSeparateFloorplanFilter));

            var filterLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { roomsCombinedSwitch, roomsSeparateSwitch, desksFilterLabel, desksCombinedSwitch, desksSeparateSwitch }
            };
            filterLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowFloorplanFilter));

            var filterSeparator = new BoxView { HeightRequest = 1 };
            filterSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowFloorplanFilter));

            // Areas and about
            var areasLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            areasLayout.SetBinding(BindableLayout.ItemsSourceProperty, nameof(FloorMainViewModel.Areas));

            var aboutButton = new Button();
            aboutButton.SetBinding(Button.CommandProperty, nameof(FloorMainViewModel.AboutCommand));

            var header = new StackLayout
            {
                Children =
                {
                    oblatraLogoContainer,
                    customLogoContainer,
                    siteLabel,
                    nfcUserLayout,
                    searchBar,
                    searchResultHintLayout,
                    filterLayout,
                    filterSeparator,
                    areasLayout,
                    aboutButton
                }
            };

            // Floorplan
            FloorplanView = new FloorplanView();
            FloorplanView.SetBinding(DalnoZa.Controls.FloorplanView.FloorplanUriProperty, nameof(FloorMainViewModel.FloorplanUri));
            FloorplanView.SetBinding(DalnoZa.Controls.FloorplanView.KioskProperty, nameof(FloorMainViewModel.Kiosk));
            FloorplanView.SetBinding(DalnoZa.Controls.FloorplanView.ItemsProperty, nameof(FloorMainViewModel.Items));
            FloorplanView.SetBinding(DalnoZa.Controls.FloorplanView.ItemTappedCommandProperty, nameof(FloorMainViewModel.ItemTappedCommand));
            FloorplanView.SetBinding(DalnoZa.Controls.FloorplanView.ShowRoomsProperty, nameof(FloorMainViewModel.ShowRooms));
            FloorplanView.SetBinding(DalnoZa.Controls.FloorplanView.ShowDesksProperty, nameof(FloorMainViewModel.ShowDesks));
            FloorplanView.SetBinding(DalnoZa.Controls.FloorplanView.UseAssignedPinColourSchemeProperty, nameof(FloorMainViewModel.UseAssignedPinColourScheme));

            // Messages
            var floorplanNotAvailableLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
            floorplanNotAvailableLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowFloorplanNotAvailable));

            var connectionErrorLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
            connectionErrorLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(FloorMainViewModel.ShowConnectionErrorMessage));

            var messages = new StackLayout
            {
                Children = { floorplanNotAvailableLabel, connectionErrorLabel }
            };

            FloorMainLayout = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            FloorMainLayout.Children.Add(header, 0, 0);
            FloorMainLayout.Children.Add(FloorplanView, 0, 1);
            FloorMainLayout.Children.Add(messages, 0, 2);

            LoadingFloorplanLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false
            };

            Content = new Grid
            {
                Children = { FloorMainLayout, LoadingFloorplanLabel }
            };
        }

        public void RefreshUi()
        {
            _mustRefresh = false;

            var gestureRecognizer = new TapGestureRecognizer
            {
                Command = _viewModel.ItemTappedCommand
            };

            // The recognizer added by the previous call is removed first, so only one
            // recognizer on the view runs ItemTappedCommand.
            if (_tapGestureRecognizer != null)
                FloorplanView.GestureRecognizers.Remove(_tapGestureRecognizer);
            _tapGestureRecognizer = gestureRecognizer;
            FloorplanView.GestureRecognizers.Add(gestureRecognizer);

            FloorMainLayout.IsVisible = false;
            // The site name fills the first placeholder of the localized "LoadingFloorplan" text.
            LoadingFloorplanLabel.Text = string.Format(ServiceContainer.Resolve<ILocalizeService>().GetString("LoadingFloorplan"), _viewModel.CurrentSite.Name);
            LoadingFloorplanLabel.IsVisible = true;

            FloorMainLayout.IsVisible = true;
            LoadingFloorplanLabel.IsVisible = false;

            // Removed before subscribing, so each long tap makes one Floorplan_LongTap call.
            FloorplanView.OnLongTap -= Floorplan_LongTap;
            FloorplanView.OnLongTap += Floorplan_LongTap;

            // Setting both offsets to zero puts the floorplan back at its unshifted position.
            FloorplanView.TranslationX = 0;
            FloorplanView.TranslationY = 0;
        }
    }
}
