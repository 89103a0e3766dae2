/*
 * Loads the current site's rooms from the local database and narrows them by the saved filter. It
 * then attaches each room's bookings for the selected day from the availability cache and shows
 * the rooms both as a list and as pins on one area's floor plan. Refresh is the single loading
 * path: it runs on InitialiseAsync, on the site change message, on a date change and after a sync,
 * and it ends in BindRooms, which calls BindFloorplan and then raises AvailabilityChanged. The
 * filter lives in _filter, which the filter page's callback replaces and which Refresh drops when
 * the site changes. Taps open the booking, room information or floor plan detail pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using DalnoZa.Views.Shared.Chips;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Rooms of the current site for the chosen day, as a list or as pins on the floor plan of one
    /// area, each with its bookings of that day; the filter narrows them by area, time, attendees
    /// and features. Tapping a room opens a new booking for it.
    /// </summary>
    public class BookRoomSelectorViewModel : BaseViewModel
    {
        /// <summary>
        /// _portalId is read once here, with 0 when no portal is stored, and fills the image and
        /// floor plan URI formats.
        /// </summary>
        public BookRoomSelectorViewModel(ISettingsService settingsService, IAvailabilityCache availabilityCache, IDateTimeConverter dateTimeConverter, IDatePickerDialogService datePickerDialogService, ISyncManager syncManager, IConfigurationProvider configurationProvider)
        {
            _settingsService = settingsService;
            _availabilityCache = availabilityCache;
            _dateTimeConverter = dateTimeConverter;
            _datePickerDialogService = datePickerDialogService;
            _syncManager = syncManager;
            _configuration = configurationProvider.Get();
            _portalId = settingsService.GetInt("currentPortalId") ?? 0;
            FilterCommand = new Command(() => OnFilter());
            // The area chip opens the same filter page as the filter button.
            AreaFilterCommand = FilterCommand;
            SelectSiteCommand = new Command(() => Navigator.Show<SiteSelectorViewModel>(new SiteSelectorViewModel.NavObj { ServiceType = Data.Sql.ServiceType.Room }));
            DatePickerCommand = new Command(() => OnDatePicker());
            PullToRefreshCommand = new Command(() => OnPullToRefresh());
            // A parameter that is not a BookRoomSelectorItemViewModel gives a null id, which
            // OnRoomTapped ignores.
            RoomTappedCommand = new Command<object>(item => OnRoomTapped((item as BookRoomSelectorItemViewModel)?.Id));
            // A parameter that is not a FloorplanItem gives null, for which OnPinTapped finds no
            // room.
            PinTappedCommand = new Command<object>(item => OnPinTapped(item as FloorplanItem));
            RoomInformationTappedCommand = new Command<BookRoomSelectorItemViewModel>(item => OnRoomInformation(item.Id));
            FloorplanSearchCommand = new Command(() => OnFloorplanSearch());
        }

        #region [ props ]
        public string CurrentSiteDisplay { get; private set; }
        public bool IsRoomView { get; set; } = true;
        public bool IsFloorView => !IsRoomView;
        public bool ShowFloorplanSwitch { get; private set; }
        /// <summary>
        /// MaximumDate starts a year ahead and is replaced by Refresh from the service's notice
        /// period.
        /// </summary>
        public DateTime MinimumDate { get; private set; } = DateTime.Today;
        public DateTime MaximumDate { get; private set; } = DateTime.Today.AddYears(1);
        public DayOfWeek[] DisabledDays { get; private set; }
        public DateTime SelectedDate { get; set; } = DateTime.Today;
        /// <summary>
        /// MonthDisplay follows the date the calendar is scrolled to, not SelectedDate.
        /// </summary>
        public DateTime ScrollingDate { get; set; } = DateTime.Today;
        /// <summary>
        /// The format gives the full month name and four-digit year in the current culture.
        /// </summary>
        public string MonthDisplay => ScrollingDate.ToString("MMMM yyyy");
        public bool HasAreaFilter => AreaFilterChip.Length > 0;
        /// <summary>
        /// Holds at most one chip, built from the filter's AreaDisplay in BindRooms.
        /// </summary>
        public FilterChipModel[] AreaFilterChip { get; private set; } = Array.Empty<FilterChipModel>();
        public bool HasOtherFilter => FilterChips.Length > 0;
        public FilterChipModel[] FilterChips { get; private set; } = Array.Empty<FilterChipModel>();
        public BookRoomSelectorItemViewModel[] ItemsSource { get; private set; } = Array.Empty<BookRoomSelectorItemViewModel>();
        public BookRoomSelectorItemViewModel[] RoomsFiltered { get; private set; } = Array.Empty<BookRoomSelectorItemViewModel>();
        /// <summary>
        /// Another name for the same array as RoomsFiltered.
        /// </summary>
        public BookRoomSelectorItemViewModel[] ItemsFiltered => RoomsFiltered;
        public string NoRoomsMessage { get; private set; }
        /// <summary>
        /// The floor plan shows the message whenever the time-filtered list is empty.
        /// </summary>
        public bool ShowNoRoomsMessageFloorPlan => !string.IsNullOrEmpty(NoRoomsMessage);
        public bool IsPullToRefreshActive { get; set; }
        public bool HasFloorplanFilter => FloorplanFilterChips.Length > 0;
        public FilterChipModel[] FloorplanFilterChips { get; private set; } = Array.Empty<FilterChipModel>();
        public string FloorplanUri { get; private set; }
        public bool FloorplanImageLoaded { get; set; }
        /// <summary>
        /// FloorplanUri is null when no area of the site has a room floor plan.
        /// </summary>
        public bool ShowFloorplanNotAvailable => string.IsNullOrEmpty(FloorplanUri);
        public bool ShowFloorplan => !ShowFloorplanNotAvailable;
        public FloorplanItem[] FloorplanPins { get; private set; } = Array.Empty<FloorplanItem>();
        /// <summary>
        /// A subset of FloorplanPins, limited to rooms that passed the time filter.
        /// </summary>
        public FloorplanItem[] FilteredFloorplanPins { get; private set; } = Array.Empty<FloorplanItem>();
        public bool ShowDesks => false;
        public bool ShowRooms => true;
        public bool UseAssignedPinColourScheme { get; private set; }
        public ICommand FilterCommand { get; }
        public ICommand AreaFilterCommand { get; }
        public ICommand SelectSiteCommand { get; }
        public ICommand DatePickerCommand { get; }
        public ICommand PullToRefreshCommand { get; }
        public ICommand RoomTappedCommand { get; }
        public ICommand PinTappedCommand { get; }
        public ICommand RoomInformationTappedCommand { get; }
        public ICommand FloorplanSearchCommand { get; }

        /// <summary>
        /// Raised when the rooms' bookings have been bound, so the floor plan repaints its pins.
        /// </summary>
        public event EventHandler AvailabilityChanged;
        #endregion

        #region [ methods ]
        /// <summary>
        /// The view calls this when it appears, and Cleanup when it goes.
        /// </summary>
        public Task InitialiseAsync(bool force)
        {
            // Both tokens are removed in Cleanup under the same names, so the two lists must stay
            // in step.
            MessageService.SubscribeOnSynchronizationContext(this, MessageTokens.SyncComplete, () => OnSyncComplete());
            MessageService.SubscribeOnSynchronizationContext(this, "CurrentSiteChanged", () => Refresh());

            // Loads at once instead of waiting for either message.
            return Refresh();
        }

        public void Cleanup()
        {
            MessageService.Unsubscribe(this, MessageTokens.SyncComplete);
            MessageService.Unsubscribe(this, "CurrentSiteChanged");
            // Clears a refresh spinner left on if the view went before the sync finished.
            IsPullToRefreshActive = false;
        }

        /// <summary>
        /// Fody calls this when the day picker changes the date.
        /// </summary>
        public void OnSelectedDateChanged()
        {
            Refresh();
        }

        public async Task Refresh()
        {
            // The site is reread on every refresh, so a change of current site is picked up here.
            _siteId = _settingsService.GetInt("currentSiteId");

            // Database reads run on a worker thread through a new context that is disposed at the
            // end of the lambda.
            await Task.Run(() =>
            {
                using var context = new DaldeVik();
                // With no current site there is no site row, so the name is null and both site
                // flags fall back to false.
                var site = _siteId == null ? null : context.Sites.Include(s => s.SiteDetail).AsNoTracking().FirstOrDefault(s => s.Id == _siteId.Value);
                CurrentSiteDisplay = site?.Name;
                _showDisabledAccess = site?.SiteDetail?.SettingShowDisabledRooms ?? false;
                UseAssignedPinColourScheme = site?.SiteDetail?.Setting_AssignedPinColourScheme ?? false;
                // _myUserId is null when no Myself row exists, and GetStatus compares it with each
                // booking's creator.
                _myUserId = context.Myself.AsNoTracking().Select(m => (int?)m.Id).FirstOrDefault();

                // A filter chosen at another site keeps an area that matches no room here.
                if (_filter.SiteId != null && _filter.SiteId != _siteId)
                    _filter = new BookRoomSelectorFilterState();

                // Without a site or a room service row, DisabledDays is null and MaximumDate falls
                // back to a year ahead.
                var serviceInfo = _siteId == null ? null : context.ServiceInfos.AsNoTracking().FirstOrDefault(i => i.SiteId == _siteId.Value && i.ServiceType == Data.Sql.ServiceType.Room);
                _serviceInfo = serviceInfo;
                // For example, a service with Saturday and Sunday disabled makes the picker refuse
                // those two weekdays.
                DisabledDays = serviceInfo?.ToServiceInfoDays().Where(d => !d.Enabled).Select(d => d.DayOfWeek).ToArray();
                MaximumDate = serviceInfo?.GetMaxNoticePeriodFromDate(DateTime.Today) ?? DateTime.Today.AddYears(1);

                // Ordered by display order then name, so the fallback plan in BindFloorplan is the
                // first such area in this order.
                _areas = context.Areas.AsNoTracking().Where(a => a.SiteId == _siteId && !a.RestrictedForUser).OrderBy(a => a.DisplayOrder).ThenBy(a => a.Name).ToArray();
                // With no resource types chosen the list is empty, and All over an empty list is
                // true, so every room passes.
                var resourceTypeIds = _filter.ResourceTypeFilters?.Select(r => r.Id).ToArray() ?? Array.Empty<int>();
                // Each null or false filter value makes its clause true. For example, Attendees 6
                // keeps rooms with Capacity of 6 or more, and a null Attendees keeps every room.
                _rooms = context.Rooms
                    .Include(r => r.Area)
                    .Include(r => r.RoomResources)
                    .Where(r => r.Area.SiteId == _siteId && !r.RestrictedForUser)
                    .Where(r => _filter.AreaId == null || r.AreaId == _filter.AreaId)
                    .Where(r => _filter.Attendees == null || r.Capacity >= _filter.Attendees)
                    .Where(r => !_filter.HasDisabledAccess || r.HasDisabledAccess)
                    .Where(r => !_filter.HasProjector || r.HasProjector)
                    .Where(r => !_filter.HasVideoConference || r.HasVideoConference)
                    .OrderBy(r => r.Area.DisplayOrder).ThenBy(r => r.Area.Name).ThenBy(r => r.DisplayOrder).ThenBy(r => r.Name)
                    .AsNoTracking()
                    .ToArray()
                    // Every chosen resource type must be in the room.
                    .Where(r => resourceTypeIds.All(id => r.RoomResources != null && r.RoomResources.Any(rr => rr.ResourceTypeId == id)))
                    .ToArray();
                // Loads every room unavailability of the site for all dates, and BindRooms matches
                // them against the day.
                _unavailabilities = context.UnavailabilityItems
                    .Where(u => u.SiteId == _siteId && u.ServiceType == Data.Sql.ServiceType.Room)
                    .AsNoTracking()
                    .ToArray();
            });

            // The day is captured before the await so that the check below can tell whether
            // SelectedDate moved on.
            var date = SelectedDate.Date;
            AvailabilityQuery.BookingModel[] bookings = null;
            if (_siteId != null)
            {
                // Availability is asked from the start of the site's day, in UTC.
                var startUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, date);
                // The cache is tried first, and only a miss (null) goes to the remote call. A null
                // from that as well leaves bookings null.
                bookings = _availabilityCache.GetCached(Data.Sql.ServiceType.Room, _siteId.Value, startUtc)
                    ?? await _availabilityCache.GetRemote(Data.Sql.ServiceType.Room, _siteId.Value, startUtc);
            }

            // The user may have picked another day while this one loaded.
            if (date != SelectedDate.Date)
                return;

            // A null result becomes an empty array, so the rooms still bind, showing no bookings.
            BindRooms(date, bookings ?? Array.Empty<AvailabilityQuery.BookingModel>());
        }

        private void BindRooms(DateTime date, AvailabilityQuery.BookingModel[] bookings)
        {
            // The day's opening hours come from the service info; without it every row uses the
            // BookingAssistant work day.
            var day = _serviceInfo?.ToServiceInfoDay(date.DayOfWeek);
            // One SharedAvailabilityOffset instance is given to every item of this bind.
            var offset = new SharedAvailabilityOffset();
            // A room is left out when one of its unavailabilities covers the day at both ends
            // inclusive: a range from a Monday to the following Wednesday hides it on all three
            // days. ItemsSource therefore holds every usable room that day, before the time
            // filter.
            ItemsSource = _rooms
                .Where(r => !_unavailabilities.Any(u => u.EntityId == r.Id && u.From_DateOnly <= date && u.To_DateOnly >= date))
                .Select(r => new BookRoomSelectorItemViewModel
                {
                    Id = r.Id,
                    Name = r.Name,
                    Area = r.Area?.Name,
                    Capacity = r.Capacity.ToString("D"),
                    ImageUri = string.IsNullOrEmpty(r.ImageUrl) ? null : string.Format(_configuration.RoomImageUriFormatString, _portalId, r.ImageUrl),
                    ShowDisabledAccess = _showDisabledAccess,
                    HasDisabledAccess = r.HasDisabledAccess,
                    HasProjector = r.HasProjector,
                    HasVideoConference = r.HasVideoConference,
                    AvailabilityStartTime = day?.Start ?? BookingAssistant.WorkDayStart,
                    AvailabilityEndTime = day?.End_MidnightSafe ?? BookingAssistant.WorkDayEnd,
                    SharedAvailabilityOffset = offset,
                    TappedCommand = RoomTappedCommand,
                    InformationTappedCommand = RoomInformationTappedCommand,
                    AvailabilityItems = BookingActions.DayAvailability(bookings, r.Id, null, _siteId ?? 0, date, _dateTimeConverter)
                })
                .ToArray();

            // A time filter keeps only the rooms free for the whole of it.
            var rooms = ItemsSource
                .Where(r => _filter.StartTime == null || _filter.EndTime == null || r.IsAvailable(_filter.StartTime.Value, MidnightSafe(_filter.EndTime.Value)))
                .ToArray();

            // The area chip depends only on AreaDisplay, so an AreaId with no display text gives
            // no chip.
            AreaFilterChip = string.IsNullOrEmpty(_filter.AreaDisplay) ? Array.Empty<FilterChipModel>() : new FilterChipModel[] { new FilterChipStringModel { Text = _filter.AreaDisplay } };
            FilterChips = _filter.IsDefault ? Array.Empty<FilterChipModel>() : _filter.AsChips().ToArray();
            RoomsFiltered = rooms;
            // Chooses between two messages: one for no rooms at all, one for no rooms under a
            // filter.
            NoRoomsMessage = rooms.Length > 0 ? null : _filter.IsDefault ? Strings.BookRoomSelector_NoRooms : Strings.BookRoomSelector_NoRooms_Filtered;

            // Pins are bound before the event so the floor plan repaints with the new statuses.
            BindFloorplan(rooms, bookings);
            AvailabilityChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The plan is the one of the filtered area, else of the first area that has a room plan.
        /// Its pins are the rooms of that area; the filtered pins those that passed the filter.
        /// </summary>
        private void BindFloorplan(BookRoomSelectorItemViewModel[] rooms, AvailabilityQuery.BookingModel[] bookings)
        {
            // When AreaId names an area without a plan, another area's plan is used. The rooms
            // were already narrowed to the filtered area, so that plan gets no pins.
            var area = _areas.FirstOrDefault(a => a.Id == _filter.AreaId && !string.IsNullOrEmpty(a.RoomFloorPlanUrl))
                ?? _areas.FirstOrDefault(a => !string.IsNullOrEmpty(a.RoomFloorPlanUrl));
            // The switch to the floor view is offered only when some area has a room plan.
            ShowFloorplanSwitch = area != null;
            FloorplanFilterChips = area == null ? Array.Empty<FilterChipModel>() : new FilterChipModel[] { new FilterChipStringModel { Text = area.Name } };
            FloorplanUri = area == null ? null : string.Format(_configuration.FloorplanImageUriFormatString, _portalId, area.RoomFloorPlanUrl);

            // Pins come from ItemsSource, not the time-filtered rooms, so rooms busy at the filter
            // time still show with Booked status. The First call finds its room because every item
            // was built from _rooms.
            FloorplanPins = ItemsSource
                .Select(i => (Item: i, Room: _rooms.First(r => r.Id == i.Id)))
                .Where(p => area != null && p.Room.AreaId == area.Id)
                .Select(p => new FloorplanItem
                {
                    Id = p.Room.Id,
                    IsRoom = true,
                    Name = p.Room.Name,
                    PosX = p.Room.FloorplanPosX,
                    PosY = p.Room.FloorplanPosY,
                    Size = p.Room.FloorplanPosSize,
                    Status = GetStatus(p.Item, bookings)
                })
                .ToArray();
            // A hash set of the shown ids keeps the lookup per pin constant.
            var shown = rooms.Select(r => r.Id).ToHashSet();
            FilteredFloorplanPins = FloorplanPins.Where(p => shown.Contains(p.Id)).ToArray();
        }

        /// <summary>
        /// A room with no booking in the filter's time (or in the whole opening day without one) is
        /// free; one booked by the user shows as theirs.
        /// </summary>
        private ItemStatus GetStatus(BookRoomSelectorItemViewModel room, AvailabilityQuery.BookingModel[] bookings)
        {
            // A booking by the user at any time of the day outranks the free-or-booked check.
            if (bookings.Any(b => b.EntityId == room.Id && b.CreatedByUserId == _myUserId))
                return ItemStatus.BookedForMe;

            // With a filter of 22:00 to 00:00, the check runs from 22:00 to the end of the day.
            // Without a filter, it covers the room's opening hours.
            var start = _filter.StartTime ?? room.AvailabilityStartTime;
            var end = _filter.EndTime != null ? MidnightSafe(_filter.EndTime.Value) : room.AvailabilityEndTime;
            return room.IsAvailable(start, end) ? ItemStatus.Unbooked : ItemStatus.Booked;
        }

        /// <summary>
        /// A zero end means midnight at the close of the day. For example, 22:00 to 00:00 is
        /// checked as 22:00 to Constants.MidnightEnd rather than as an empty span.
        /// </summary>
        private static TimeSpan MidnightSafe(TimeSpan time) => time == TimeSpan.Zero ? Constants.MidnightEnd : time;

        /// <summary>
        /// The filter page gets the current filter and calls back with the new one. The site is
        /// stamped on that filter so that Refresh can discard it after a site change. Rooms are not
        /// reloaded inside the callback.
        /// </summary>
        private Task OnFilter() => _busy.Run(() => Navigator.Show<BookRoomSelectorFilterViewModel>(new BookRoomSelectorFilterViewModel.InitObj
        {
            CurrentFilter = _filter,
            IsFloorView = IsFloorView,
            OnFilterChanged = f =>
            {
                _filter = f;
                _filter.SiteId = _siteId;
            }
        }));

        private Task OnDatePicker() => _busy.Run(async () =>
        {
            // The picker is bounded by MinimumDate, MaximumDate and DisabledDays. A dismissed
            // picker returns null and the date stays.
            var date = await _datePickerDialogService.Show(MinimumDate, SelectedDate, MaximumDate, DisabledDays);
            if (date != null)
                SelectedDate = date.Value.Date;
        });

        private void OnPullToRefresh()
        {
            // The cache is cleared so that the Refresh after the sync fetches availability from
            // the remote source.
            IsPullToRefreshActive = true;
            _availabilityCache.ClearCache();
            _syncManager.Start();
        }

        private void OnSyncComplete()
        {
            // The spinner stops before the reload, which then reads the synced data.
            IsPullToRefreshActive = false;
            Refresh();
        }

        private Task OnRoomTapped(int? roomId)
        {
            if (roomId == null)
                return Task.CompletedTask;

            // The filter's times and attendees prefill the booking. Null times let
            // BookRoomViewModel suggest times for the day.
            return _busy.Run(() => Navigator.Show<BookRoomViewModel>(new BookRoomViewModel.NewBooking
            {
                EntityId = roomId.Value,
                Date = SelectedDate.Date,
                StartTime = _filter.StartTime,
                EndTime = _filter.EndTime,
                Attendees = _filter.Attendees
            }));
        }

        private Task OnPinTapped(FloorplanItem pin)
        {
            // The pin must match a room in ItemsSource. A null pin, or a room from the search with
            // no item here, opens nothing.
            var room = ItemsSource.FirstOrDefault(r => r.Id == pin?.Id);
            if (room == null || _busy.IsBusy)
                return Task.CompletedTask;

            // The detail page gets the pin's status and can start a booking through OnRoomTapped
            // or open the room information.
            return Navigator.Show<FloorplanRoomBasicInformationViewModel>(new FloorplanRoomBasicInformationViewModel.InitObj
            {
                RoomInfo = room,
                ItemStatus = pin.Status,
                selectedDate = SelectedDate.Date,
                OnBookRoomCommand = id => OnRoomTapped(id),
                OnMoreInfoCommand = OnRoomInformation
            });
        }

        private Task OnRoomInformation(int roomId)
        {
            return Navigator.Show<RoomInformationViewModel>(new RoomInformationViewModel.NavObject { RoomId = roomId });
        }

        private Task OnFloorplanSearch()
        {
            if (_siteId == null)
                return Task.CompletedTask;

            // The search covers rooms only, on the selected date. The chosen room goes through
            // OnPinTapped, so a room with no pin on the current plan opens nothing.
            return Navigator.Show<FloorplanSearchViewModel>(new FloorplanSearchViewModel.InitObj
            {
                SiteId = _siteId.Value,
                ExcludeDesks = true,
                SearchDate = SelectedDate.Date,
                OnRoomSelectedAsync = id => OnPinTapped(FloorplanPins.FirstOrDefault(p => p.Id == id))
            });
        }
        #endregion
        private readonly ISettingsService _settingsService;
        private readonly IAvailabilityCache _availabilityCache;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly IDatePickerDialogService _datePickerDialogService;
        private readonly ISyncManager _syncManager;
        private readonly IConfiguration _configuration;
        private readonly int _portalId;
        /// <summary>
        /// Starts empty, is replaced by the filter page's callback, and is reset when Refresh finds
        /// that it belongs to another site.
        /// </summary>
        private BookRoomSelectorFilterState _filter = new BookRoomSelectorFilterState();
        private ServiceInfo _serviceInfo;
        private Area[] _areas = Array.Empty<Area>();
        /// <summary>
        /// Rooms after every filter except the time filter. BindFloorplan looks pins up here by id.
        /// </summary>
        private Room[] _rooms = Array.Empty<Room>();
        private Unavailability[] _unavailabilities = Array.Empty<Unavailability>();
        /// <summary>
        /// Null when no current site is stored, in which case no bookings are fetched and the
        /// search does not open.
        /// </summary>
        private int? _siteId;
        private int? _myUserId;
        private bool _showDisabledAccess;
        private readonly BusyGate _busy = new BusyGate();
    }
}
