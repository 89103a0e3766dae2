/*
 * Builds a room-booking selector screen in code. It has a header for filters, site, a list/floor
 * plan switch, month and date strip, then a room list section and a floor plan section, each shown
 * or hidden by a view-model flag. Bindable properties hold filter chips, pagination, commands and
 * flags. A new RoomsFiltered pushes the rooms into the floor plan control and redraws it, and a
 * new Pagination sets the "floor plan not available" flag when it has no floor plan models.
 * Handlers added to the view model's selected-room and refresh events on binding context change
 * are removed again in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalnoZa.Views.Shared.Chips;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Views.Shared;
using DalnoZa.Connect;
using DalnoZa.Controls;
using DalnoZa.Util;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookRoomSelectorView : BaseView
    {
        #region Pagination Properties

        public static readonly BindableProperty HasFloorplanFilterProperty =
            BindableProperty.Create(nameof(HasFloorplanFilter), typeof(bool), typeof(BookRoomSelectorView), false);

        public bool HasFloorplanFilter
        {
            get => (bool)GetValue(HasFloorplanFilterProperty);
            set => SetValue(HasFloorplanFilterProperty, value);
        }

        public static readonly BindableProperty FloorplanFilterChipsProperty =
            BindableProperty.Create(nameof(FloorplanFilterChips), typeof(IEnumerable<FilterChipModel>), typeof(BookRoomSelectorView), null);

        public IEnumerable<FilterChipModel> FloorplanFilterChips
        {
            get => (IEnumerable<FilterChipModel>)GetValue(FloorplanFilterChipsProperty);
            set => SetValue(FloorplanFilterChipsProperty, value);
        }

        /// <summary>
        /// Each assignment of a different value runs PaginationChanged, which rechecks whether any
        /// floor plan exists.
        /// </summary>
        public static readonly BindableProperty PaginationProperty =
            BindableProperty.Create(nameof(Pagination), typeof(PaginationModel), typeof(BookRoomSelectorView), null, propertyChanged: PaginationChanged);

        /// <summary>
        /// Passes null for the old floor plan model; GenerateFloorPlan does not read its argument.
        /// </summary>
        static void PaginationChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as BookRoomSelectorView).GenerateFloorPlan(null);
        }

        public PaginationModel Pagination
        {
            get => (PaginationModel)GetValue(PaginationProperty);
            set => SetValue(PaginationProperty, value);
        }

        public static readonly BindableProperty AreaFilterCommandProperty =
            BindableProperty.Create(nameof(AreaFilterCommand), typeof(System.Windows.Input.ICommand), typeof(BookRoomSelectorView), null);

        public System.Windows.Input.ICommand AreaFilterCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(AreaFilterCommandProperty);
            set => SetValue(AreaFilterCommandProperty, value);
        }

        public static readonly BindableProperty HasOtherFilterProperty =
            BindableProperty.Create(nameof(HasOtherFilter), typeof(bool), typeof(BookRoomSelectorView), false);

        public bool HasOtherFilter
        {
            get => (bool)GetValue(HasOtherFilterProperty);
            set => SetValue(HasOtherFilterProperty, value);
        }

        public static readonly BindableProperty FilterChipsProperty =
            BindableProperty.Create(nameof(FilterChips), typeof(FilterChipModel[]), typeof(BookRoomSelectorView), null);

        public FilterChipModel[] FilterChips
        {
            get => (FilterChipModel[])GetValue(FilterChipsProperty);
            set => SetValue(FilterChipsProperty, value);
        }

        public static readonly BindableProperty FilterCommandProperty =
            BindableProperty.Create(nameof(FilterCommand), typeof(System.Windows.Input.ICommand), typeof(BookRoomSelectorView), null);

        public System.Windows.Input.ICommand FilterCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(FilterCommandProperty);
            set => SetValue(FilterCommandProperty, value);
        }

        public static readonly BindableProperty NoRoomsMessageProperty =
            BindableProperty.Create(nameof(NoRoomsMessage), typeof(string), typeof(BookRoomSelectorView), null);

        public string NoRoomsMessage
        {
            get => (string)GetValue(NoRoomsMessageProperty);
            set => SetValue(NoRoomsMessageProperty, value);
        }

        public static readonly BindableProperty ShowNoRoomsMessageFloorPlanProperty =
            BindableProperty.Create(nameof(ShowNoRoomsMessageFloorPlan), typeof(bool), typeof(BookRoomSelectorView), false);

        public bool ShowNoRoomsMessageFloorPlan
        {
            get => (bool)GetValue(ShowNoRoomsMessageFloorPlanProperty);
            set => SetValue(ShowNoRoomsMessageFloorPlanProperty, value);
        }

        /// <summary>
        /// Each new room array is forwarded to the floor plan control through
        /// RoomListFilteredChanged.
        /// </summary>
        public static readonly BindableProperty RoomsFilteredProperty =
            BindableProperty.Create(nameof(RoomsFiltered), typeof(BookRoomSelectorItemViewModel[]), typeof(BookRoomSelectorView), null, propertyChanged: RoomListFilteredChanged);

        /// <summary>
        /// Rooms are handed over before Refresh so the redraw uses the new set. If the new value is
        /// null, UpdateRoomDots leaves the previous rooms in place and Refresh still runs.
        /// </summary>
        static void RoomListFilteredChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (bindable as BookRoomSelectorView);
            view.UpdateRoomDots((BookRoomSelectorItemViewModel[])newValue);
            view.FloorplanView.Refresh();
        }

        public BookRoomSelectorItemViewModel[] RoomsFiltered
        {
            get => (BookRoomSelectorItemViewModel[])GetValue(RoomsFilteredProperty);
            set => SetValue(RoomsFilteredProperty, value);
        }

        public static readonly BindableProperty IsPullToRefreshActiveProperty =
            BindableProperty.Create(nameof(IsPullToRefreshActive), typeof(bool), typeof(BookRoomSelectorView), false);

        public bool IsPullToRefreshActive
        {
            get => (bool)GetValue(IsPullToRefreshActiveProperty);
            set => SetValue(IsPullToRefreshActiveProperty, value);
        }

        public static readonly BindableProperty PullToRefreshCommandProperty =
            BindableProperty.Create(nameof(PullToRefreshCommand), typeof(System.Windows.Input.ICommand), typeof(BookRoomSelectorView), null);

        public System.Windows.Input.ICommand PullToRefreshCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(PullToRefreshCommandProperty);
            set => SetValue(PullToRefreshCommandProperty, value);
        }

        /// <summary>
        /// Bound in InitializeComponent to the view model's RoomTappedCommand. A list tap executes
        /// it with the tapped item, and Handle_Filter executes it with null.
        /// </summary>
        public static readonly BindableProperty RoomTappedCommandProperty =
            BindableProperty.Create(nameof(RoomTappedCommand), typeof(System.Windows.Input.ICommand), typeof(BookRoomSelectorView), null);

        public System.Windows.Input.ICommand RoomTappedCommand
        {
            get => (System.Windows.Input.ICommand)GetValue(RoomTappedCommandProperty);
            set => SetValue(RoomTappedCommandProperty, value);
        }

        public static readonly BindableProperty IsFloorViewProperty =
            BindableProperty.Create(nameof(IsFloorView), typeof(bool), typeof(BookRoomSelectorView), false);

        public bool IsFloorView
        {
            get => (bool)GetValue(IsFloorViewProperty);
            set => SetValue(IsFloorViewProperty, value);
        }

        public static readonly BindableProperty ShowFloorplanNotAvailableProperty =
            BindableProperty.Create(nameof(ShowFloorplanNotAvailable), typeof(bool), typeof(BookRoomSelectorView), false);

        public bool ShowFloorplanNotAvailable
        {
            get => (bool)GetValue(ShowFloorplanNotAvailableProperty);
            set => SetValue(ShowFloorplanNotAvailableProperty, value);
        }
        #endregion

        public BookRoomSelectorView()
        {
            // Must run first, because it creates FloorplanView, which the next lines use.
            InitializeComponent();

            // On a large device this view's own IsFloorView is set to true and the floor plan
            // takes no touches. On other devices it stays hit-test visible.
            if (DeviceInfo.LargeDevice)
            {
                SetValue(IsFloorViewProperty, true);
            }
            FloorplanView.IsHitTestVisible = !DeviceInfo.LargeDevice;
        }

        #region FloorPlan View

        protected override void OnBindingContextChanged()
        {
            // Handlers added here are removed again in Dispose, which reads the same
            // BindingContext.
            base.OnBindingContextChanged();

            if (BindingContext != null)
            {
                // User can tap a room in the room list.
                var vm = BindingContext as BookRoomSelectorViewModel;
                vm.RaiseSelectedRoom += Vm_RaiseSelectedRoom;
                vm.RaiseRefreshFloorPlan += Vm_RaiseRefreshFloorPlan;
                // Set after both handlers are attached, so events the view model raises from this
                // point are already received.
                vm.SelectedIndex = 0;
            }
        }

        void Vm_RaiseRefreshFloorPlan(object sender, EventArgs e)
        {
            FloorplanView.Refresh();
        }

        /// <summary>
        /// Only large devices forward the room picked in the list to the floor plan control;
        /// elsewhere the event is ignored.
        /// </summary>
        void Vm_RaiseSelectedRoom(object sender, BookRoomSelectorItemViewModel model)
        {
            if (DeviceInfo.LargeDevice)
            {
                FloorplanView.SelectedRoom = model;
            }
        }

        /// <summary>
        /// Only ever sets the flag to true. For example, zero floor plan models sets
        /// ShowFloorplanNotAvailable, while three models leave it at its current value.
        /// </summary>
        void GenerateFloorPlan(FloorplanModel oldFloorplanModel)
        {
            if (Pagination.FloorPlanModels.Count() == 0)
            {
                SetValue(ShowFloorplanNotAvailableProperty, true);
            }
        }

        /// <summary>
        /// Called when clicking the filter icon
        /// </summary>
        /// <param name="sender">Touch listener object</param>
        /// <param name="e">Arguments for touch event</param>
        void Handle_Filter(System.Object sender, System.EventArgs e)
        {
            // Switches the view model to room view first, then runs RoomTappedCommand with no room
            // as parameter; a null command is skipped.
            if (BindingContext is BookRoomSelectorViewModel vm)
                vm.IsRoomView = true;
            RoomTappedCommand?.Execute(null);
        }

        void UpdateRoomDots(BookRoomSelectorItemViewModel[] newValue)
        {
            // A null array is ignored, so the floor plan keeps showing the rooms it already had.
            if (newValue is null)
                return;

            if (FloorplanView != null)
                FloorplanView.Rooms = newValue;
        }

        /// <summary>
        /// Detaches both view-model handlers before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            (BindingContext as BookRoomSelectorViewModel).RaiseSelectedRoom -= Vm_RaiseSelectedRoom;
            (BindingContext as BookRoomSelectorViewModel).RaiseRefreshFloorPlan -= Vm_RaiseRefreshFloorPlan;

            base.Dispose(disposing);
        }

        #endregion

        #region Layout

        /// <summary>
        /// Builds the whole visual tree in code. Bindings use view-model property names and resolve
        /// against the BindingContext that child controls inherit from this view.
        /// </summary>
        void InitializeComponent()
        {
            // Header: filter, site selection, view switch and date selection
            var filterButton = new ImageButton();
            filterButton.SetBinding(ImageButton.CommandProperty, nameof(BookRoomSelectorViewModel.FilterCommand));

            var siteButton = new Button();
            siteButton.SetBinding(Button.TextProperty, nameof(BookRoomSelectorViewModel.CurrentSiteDisplay));
            siteButton.SetBinding(Button.CommandProperty, nameof(BookRoomSelectorViewModel.SelectSiteCommand));

            var siteLabel = new Label();
            siteLabel.SetBinding(Label.TextProperty, nameof(BookRoomSelectorViewModel.CurrentSiteDisplay));

            var viewSwitch = new Switch();
            viewSwitch.SetBinding(Switch.IsToggledProperty, nameof(BookRoomSelectorViewModel.IsRoomView), BindingMode.TwoWay);
            viewSwitch.SetBinding(IsVisibleProperty, nameof(BookRoomSelectorViewModel.ShowFloorplanSwitch));

            var monthLabel = new Label();
            monthLabel.SetBinding(Label.TextProperty, nameof(BookRoomSelectorViewModel.MonthDisplay));
            var monthTap = new TapGestureRecognizer();
            monthTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(BookRoomSelectorViewModel.DatePickerCommand));
            monthLabel.GestureRecognizers.Add(monthTap);

            var datePicker = new DateStripPicker();
            datePicker.SetBinding(DateStripPicker.DisabledDaysProperty, nameof(BookRoomSelectorViewModel.DisabledDays));
            datePicker.SetBinding(DateStripPicker.MinimumDateProperty, nameof(BookRoomSelectorViewModel.MinimumDate));
            datePicker.SetBinding(DateStripPicker.MaximumDateProperty, nameof(BookRoomSelectorViewModel.MaximumDate));
            datePicker.SetBinding(DateStripPicker.SelectedDateProperty, nameof(BookRoomSelectorViewModel.SelectedDate), BindingMode.TwoWay);
            datePicker.SetBinding(DateStripPicker.ScrollingDateProperty, nameof(BookRoomSelectorViewModel.ScrollingDate), BindingMode.TwoWay);

            var header = new StackLayout
            {
                Children =
                {
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { filterButton, siteButton } },
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { siteLabel, viewSwitch } },
                    monthLabel,
                    datePicker
                }
            };

            // Room list
            AreaFilterLayout = CreateChipLayout(nameof(BookRoomSelectorViewModel.HasAreaFilter), nameof(BookRoomSelectorViewModel.AreaFilterChip), nameof(BookRoomSelectorViewModel.AreaFilterCommand));
            FilterLayout = CreateChipLayout(nameof(BookRoomSelectorViewModel.HasOtherFilter), nameof(BookRoomSelectorViewModel.FilterChips), nameof(BookRoomSelectorViewModel.FilterCommand));

            ListView = new Xamarin.Forms.ListView { IsPullToRefreshEnabled = true };
            ListView.SetBinding(Xamarin.Forms.ListView.ItemsSourceProperty, nameof(BookRoomSelectorViewModel.RoomsFiltered));
            ListView.SetBinding(Xamarin.Forms.ListView.IsRefreshingProperty, nameof(BookRoomSelectorViewModel.IsPullToRefreshActive), BindingMode.TwoWay);
            ListView.SetBinding(Xamarin.Forms.ListView.RefreshCommandProperty, nameof(BookRoomSelectorViewModel.PullToRefreshCommand));
            ListView.ItemTapped += Handle_RoomTapped;
            SetBinding(RoomTappedCommandProperty, nameof(BookRoomSelectorViewModel.RoomTappedCommand));

            var roomSection = new StackLayout
            {
                Children = { AreaFilterLayout, FilterLayout, CreateNoRoomsLabel(), ListView }
            };
            roomSection.SetBinding(IsVisibleProperty, nameof(BookRoomSelectorViewModel.IsRoomView));

            // Floor plan
            FloorplanAreaLayout = CreateChipLayout(nameof(BookRoomSelectorViewModel.HasFloorplanFilter), nameof(BookRoomSelectorViewModel.FloorplanFilterChips), nameof(BookRoomSelectorViewModel.AreaFilterCommand));
            FloorplanLayout = CreateChipLayout(nameof(BookRoomSelectorViewModel.HasOtherFilter), nameof(BookRoomSelectorViewModel.FilterChips), nameof(BookRoomSelectorViewModel.FilterCommand));

            LoadingFloorplanLabel = new Label();

            FloorplanUnavailableLabel = new Label();
            FloorplanUnavailableLabel.SetBinding(IsVisibleProperty, nameof(BookRoomSelectorViewModel.ShowFloorplanNotAvailable));

            FloorplanView = new DalnoZa.Controls.FloorplanView();

            var floorSection = new StackLayout
            {
                Children = { FloorplanAreaLayout, FloorplanLayout, CreateNoRoomsLabel(), LoadingFloorplanLabel, FloorplanUnavailableLabel, FloorplanView }
            };
            floorSection.SetBinding(IsVisibleProperty, nameof(BookRoomSelectorViewModel.IsFloorView));

            Content = new StackLayout
            {
                Children = { header, roomSection, floorSection }
            };
        }

        /// <summary>
        /// Returns a flex layout whose visibility and chip items come from the given binding paths.
        /// The tap recognizer is attached to the whole layout, so a tap anywhere on it runs the
        /// bound command with no parameter. The room and floor sections each call this for their
        /// own layouts, because one control can have only one parent.
        /// </summary>
        BindableFlexLayout CreateChipLayout(string isVisiblePath, string chipsPath, string commandPath)
        {
            var layout = new BindableFlexLayout();
            layout.SetBinding(IsVisibleProperty, isVisiblePath);
            layout.SetBinding(BindableLayout.ItemsSourceProperty, chipsPath);

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            layout.GestureRecognizers.Add(tap);

            return layout;
        }

        /// <summary>
        /// Called once for each section, since the label cannot sit in both. Both copies take their
        /// visibility from ShowNoRoomsMessageFloorPlan.
        /// </summary>
        Label CreateNoRoomsLabel()
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, nameof(BookRoomSelectorViewModel.NoRoomsMessage));
            label.SetBinding(IsVisibleProperty, nameof(BookRoomSelectorViewModel.ShowNoRoomsMessageFloorPlan));
            return label;
        }

        void Handle_RoomTapped(object sender, ItemTappedEventArgs e)
        {
            // Passes the tapped list item to the command. If no command is bound, the tap does
            // nothing.
            RoomTappedCommand?.Execute(e.Item);
        }

        #endregion
    }
}
