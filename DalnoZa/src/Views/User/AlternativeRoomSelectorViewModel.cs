/*
 * Refresh reads the stored site id and uses the site's local time. On a background task it queries
 * the local database for the site name, today's room service hours, the area of the room set by
 * Init, and the rooms not marked unavailable today that pass the current filter. It then takes the
 * day's bookings from the availability cache (cached, else remote, else none) and turns each room
 * into a row whose bookings are site-local times. It keeps only the rows free at this minute.
 * Pull-to-refresh clears the cache and starts a sync, and the SyncComplete message then stops the
 * spinner and runs Refresh.
 */
using System;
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
    /// The rooms of the current site that are free now, those of the area of the room asked about
    /// first, narrowed by the room filter. Tapping one opens a booking of it for today.
    /// </summary>
    public class AlternativeRoomSelectorViewModel : BaseViewModel
    {
        public AlternativeRoomSelectorViewModel(ISettingsService settingsService, IAvailabilityCache availabilityCache, IDateTimeConverter dateTimeConverter, ISyncManager syncManager)
        {
            _settingsService = settingsService;
            _availabilityCache = availabilityCache;
            _dateTimeConverter = dateTimeConverter;
            _syncManager = syncManager;
            FilterCommand = new Command(() => OnFilter());
            PullToRefreshCommand = new Command(() => OnPullToRefresh());
            // A tapped item that is not a selector row becomes null, and OnRoomTapped ignores it.
            RoomTappedCommand = new Command<object>(item => OnRoomTapped(item as BookRoomSelectorItemViewModel));
        }

        #region [ props ]
        public string CurrentSiteDisplay { get; private set; }
        public bool HasFilter => !_filter.IsDefault;
        public FilterChipModel[] FilterChips { get; private set; } = Array.Empty<FilterChipModel>();
        public BookRoomSelectorItemViewModel[] RoomsFiltered { get; private set; } = Array.Empty<BookRoomSelectorItemViewModel>();
        public string NoRoomsMessage { get; private set; }
        public bool ShowNoRoomsMessage => !string.IsNullOrEmpty(NoRoomsMessage);
        public bool IsPullToRefreshActive { get; set; }
        public ICommand FilterCommand { get; }
        public ICommand PullToRefreshCommand { get; }
        public ICommand RoomTappedCommand { get; }
        #endregion

        /// <summary>
        /// Init must run before the view appears for the nearby area to be found. Until then the id
        /// is 0.
        /// </summary>
        public void Init(InitObj initObj)
        {
            _nearToRoomId = initObj.NearToRoomId;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Any finished sync, including the one pull-to-refresh starts, stops the spinner and
            // rebuilds the list.
            MessageService.SubscribeOnSynchronizationContext(this, MessageTokens.SyncComplete, () =>
            {
                IsPullToRefreshActive = false;
                Refresh();
            });
            Refresh();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            MessageService.Unsubscribe(this, MessageTokens.SyncComplete);
        }

        public async Task Refresh()
        {
            // With no stored site, the id falls back to 0 both here and in OnRoomTapped.
            var siteId = _settingsService.GetInt("currentSiteId") ?? 0;
            // now is site-local time; its date, weekday and time of day drive the queries and the
            // free check below.
            var now = _dateTimeConverter.ConvertUtcToSite(siteId, DateTime.UtcNow);
            Room[] rooms = null;
            ServiceInfoDay day = null;
            await Task.Run(() =>
            {
                using var context = new DaldeVik();
                CurrentSiteDisplay = context.Sites.AsNoTracking().FirstOrDefault(s => s.Id == siteId)?.Name;
                // day is null when the site has no room service info, and the list then comes out
                // empty.
                day = context.ServiceInfos.AsNoTracking().FirstOrDefault(i => i.SiteId == siteId && i.ServiceType == Data.Sql.ServiceType.Room)?.ToServiceInfoDay(now.DayOfWeek);
                // Rooms in this area sort first, then by area order, room order and name.
                var nearAreaId = context.Rooms.AsNoTracking().Where(r => r.Id == _nearToRoomId).Select(r => r.AreaId).FirstOrDefault();
                // A room is left out when an unavailability's date-only range covers today, with
                // both ends included.
                var unavailable = context.UnavailabilityItems.AsNoTracking()
                    .Where(u => u.SiteId == siteId && u.ServiceType == Data.Sql.ServiceType.Room && u.From_DateOnly <= now.Date && u.To_DateOnly >= now.Date)
                    .Select(u => u.EntityId)
                    .ToArray();
                // Each filter clause applies only when it is set: a null area or attendee count
                // and false flags pass every room. Attendees is a minimum capacity.
                rooms = context.Rooms
                    .Include(r => r.Area)
                    .Where(r => r.Area.SiteId == siteId && !r.RestrictedForUser && !unavailable.Contains(r.Id))
                    .Where(r => _filter.AreaId == null || r.AreaId == _filter.AreaId)
                    .Where(r => _filter.Attendees == null || r.Capacity >= _filter.Attendees)
                    .Where(r => !_filter.HasDisabledAccess || r.HasDisabledAccess)
                    .Where(r => !_filter.HasProjector || r.HasProjector)
                    .Where(r => !_filter.HasVideoConference || r.HasVideoConference)
                    .OrderBy(r => r.AreaId == nearAreaId ? 0 : 1).ThenBy(r => r.Area.DisplayOrder).ThenBy(r => r.DisplayOrder).ThenBy(r => r.Name)
                    .AsNoTracking()
                    .ToArray();
            });

            // startUtc is the site's midnight as UTC. Bookings are kept when they overlap the span
            // from it to one day later.
            var startUtc = _dateTimeConverter.ConvertSiteToUtc(siteId, now.Date);
            // When no source yields bookings, every room has an empty booking list.
            var bookings = _availabilityCache.GetCached(Data.Sql.ServiceType.Room, siteId, startUtc)
                ?? await _availabilityCache.GetRemote(Data.Sql.ServiceType.Room, siteId, startUtc)
                ?? Array.Empty<AvailabilityQuery.BookingModel>();

            // Outside the opening hours no room is free now.
            var time = now.TimeOfDay;
            // The end is exclusive: with hours 08:00 to 18:00, a check at 18:00 finds the site
            // closed and the list empty.
            var open = day != null && day.Enabled && time >= day.Start && time < day.End_MidnightSafe;
            // A single offset object is shared by every row.
            var offset = new SharedAvailabilityOffset();
            // A booking that began before midnight starts at 00:00, and one that runs past the
            // next midnight gets an EndTime of TimeSpan.Zero. For example, 22:00 yesterday to
            // 09:00 today gives 00:00 to 09:00. IsAvailable(time, time) drops rooms that are not
            // free at this minute.
            RoomsFiltered = !open ? Array.Empty<BookRoomSelectorItemViewModel>() : rooms
                .Select(r => new BookRoomSelectorItemViewModel
                {
                    Id = r.Id,
                    Name = r.Name,
                    Area = r.Area?.Name,
                    Capacity = r.Capacity.ToString("D"),
                    HasDisabledAccess = r.HasDisabledAccess,
                    HasProjector = r.HasProjector,
                    HasVideoConference = r.HasVideoConference,
                    AvailabilityStartTime = day.Start,
                    AvailabilityEndTime = day.End_MidnightSafe,
                    SharedAvailabilityOffset = offset,
                    TappedCommand = RoomTappedCommand,
                    AvailabilityItems = bookings
                        .Where(b => b.EntityId == r.Id && b.ToUtc > startUtc && b.FromUtc < startUtc.AddDays(1))
                        .Select(b => new AvailabilityBookingModel
                        {
                            StartTime = b.FromUtc <= startUtc ? TimeSpan.Zero : _dateTimeConverter.ConvertUtcToSite(siteId, b.FromUtc).TimeOfDay,
                            EndTime = b.ToUtc >= startUtc.AddDays(1) ? TimeSpan.Zero : _dateTimeConverter.ConvertUtcToSite(siteId, b.ToUtc).TimeOfDay
                        })
                        .OrderBy(b => b.StartTime)
                        .ToArray()
                })
                .Where(r => r.IsAvailable(time, time))
                .ToArray();
            FilterChips = _filter.AsChips().ToArray();
            // With no rooms, the message tells whether the active filter may be the cause.
            NoRoomsMessage = RoomsFiltered.Length > 0 ? null : HasFilter ? Strings.AlternativeRoomSelector_NoRooms_Filtered : Strings.AlternativeRoomSelector_NoRooms;
        }

        private Task OnFilter()
        {
            // The chosen filter only replaces _filter; the list follows at the next Refresh. Start
            // and end options are hidden.
            return Navigator.Show<BookRoomSelectorFilterViewModel>(new BookRoomSelectorFilterViewModel.InitObj
            {
                CurrentFilter = _filter,
                ShowStartAndEndOptions = false,
                OnFilterChanged = f => _filter = f
            });
        }

        private void OnPullToRefresh()
        {
            IsPullToRefreshActive = true;
            // Clearing the cache makes the next Refresh fetch its bookings remotely.
            _availabilityCache.ClearCache();
            _syncManager.Start();
        }

        private Task OnRoomTapped(BookRoomSelectorItemViewModel room)
        {
            if (room == null)
                return Task.CompletedTask;

            var siteId = _settingsService.GetInt("currentSiteId") ?? 0;
            // The new booking opens for today's date at the site, the same day the list was built
            // for.
            return Navigator.Show<BookRoomViewModel>(new BookRoomViewModel.NewBooking
            {
                EntityId = room.Id,
                Date = _dateTimeConverter.ConvertUtcToSite(siteId, DateTime.UtcNow).Date
            });
        }

        public class InitObj
        {
            public int NearToRoomId { get; set; }
        }

        private readonly ISettingsService _settingsService;
        private readonly IAvailabilityCache _availabilityCache;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly ISyncManager _syncManager;
        /// <summary>
        /// The filter starts at its default, so HasFilter is false until the filter page supplies
        /// another one.
        /// </summary>
        private BookRoomSelectorFilterState _filter = new BookRoomSelectorFilterState();
        private int _nearToRoomId;
    }
}
