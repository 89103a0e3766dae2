/*
 * Builds the list of bookable parking spaces for the current site and chosen day. Refresh reads
 * the site id from settings. On a background task it loads the site name, the parking service info
 * and the spaces from the local database. It then takes that day's bookings from the availability
 * cache, falling back to a remote fetch. BindSpaces filters the spaces and flattens them into area
 * headers, each followed by its spaces. The private fields _siteId, _spaces, _serviceInfo and
 * _filter are shared, so Refresh must set the first three before BindSpaces reads them.
 * Pull-to-refresh clears the cache and starts a sync, and the SyncComplete message then triggers
 * another Refresh.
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
    /// Parking spaces of the current site for the chosen day, grouped by area, each with its
    /// bookings of that day; the filter narrows them by area, time and features. Tapping a space
    /// opens a new booking for it.
    /// </summary>
    public class BookParkingSelectorViewModel : BaseViewModel
    {
        public BookParkingSelectorViewModel(ISettingsService settingsService, IAvailabilityCache availabilityCache, IDateTimeConverter dateTimeConverter, IDatePickerDialogService datePickerDialogService, ISyncManager syncManager)
        {
            _settingsService = settingsService;
            _availabilityCache = availabilityCache;
            _dateTimeConverter = dateTimeConverter;
            _datePickerDialogService = datePickerDialogService;
            _syncManager = syncManager;
            FilterCommand = new Command(() => OnFilter());
            // The site picker is opened for the parking service type only.
            SelectSiteCommand = new Command(() => Navigator.Show<SiteSelectorViewModel>(new SiteSelectorViewModel.NavObj { ServiceType = ServiceType.ParkingSpace }));
            DatePickerCommand = new Command(() => OnDatePicker());
            PullToRefreshCommand = new Command(() => OnPullToRefresh());
            // The `as` cast turns anything that is not a space row, such as an area header, into
            // null, which OnSpaceTapped ignores.
            SpaceTappedCommand = new Command<object>(item => OnSpaceTapped(item as ParkingSpaceItemViewModel));
        }

        #region [ props ]
        public string CurrentSiteDisplay { get; private set; }
        public DateTime MinimumDate { get; private set; } = DateTime.Today;
        /// <summary>
        /// This is only the default; BindServiceInfo replaces it with the service's notice limit
        /// when service info exists.
        /// </summary>
        public DateTime MaximumDate { get; private set; } = DateTime.Today.AddYears(1);
        /// <summary>
        /// Holds the weekdays the service info marks as not enabled, or null when the site has no
        /// parking service info.
        /// </summary>
        public DayOfWeek[] DisabledDays { get; private set; }
        public DateTime SelectedDate { get; set; } = DateTime.Today;
        public DateTime ScrollingDate { get; set; }
        public string MonthDisplay => ScrollingDate.ToString("MMMM yyyy");
        public bool HasFilter { get; private set; }
        public FilterChipModel[] FilterChips { get; private set; } = Array.Empty<FilterChipModel>();
        /// <summary>
        /// A mixed list: each area header is followed by that area's spaces.
        /// </summary>
        public ParkingItemViewModel[] SpacesFiltered { get; private set; } = Array.Empty<ParkingItemViewModel>();
        public string NoSpacesMessage { get; private set; }
        public bool ShowNoSpacesMessage => !string.IsNullOrEmpty(NoSpacesMessage);
        public bool IsPullToRefreshActive { get; set; }
        public ICommand FilterCommand { get; }
        public ICommand SelectSiteCommand { get; }
        public ICommand DatePickerCommand { get; }
        public ICommand PullToRefreshCommand { get; }
        public ICommand SpaceTappedCommand { get; }
        #endregion

        #region [ methods ]
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Both handlers live only while the view is shown; OnViewDisappearing removes the same
            // two subscriptions.
            MessageService.SubscribeOnSynchronizationContext(this, MessageTokens.SyncComplete, () => OnSyncComplete());
            MessageService.SubscribeOnSynchronizationContext(this, "CurrentSiteChanged", () =>
            {
                // Another site's area filter means nothing here.
                _filter = new BookParkingSelectorFilterState();
                Refresh();
            });

            Refresh();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            MessageService.Unsubscribe(this, MessageTokens.SyncComplete);
            MessageService.Unsubscribe(this, "CurrentSiteChanged");
            // Once SyncComplete is no longer heard, nothing else would clear a running refresh
            // spinner.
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
            _siteId = _settingsService.GetInt("currentSiteId");
            // Chips and HasFilter are set before the background load, so they update even while
            // the database is being read.
            HasFilter = !_filter.IsDefault;
            FilterChips = _filter.AsChips().ToArray();

            await Task.Run(() =>
            {
                // A fresh context is used on each refresh and disposed at the end of the lambda;
                // every query is read-only and untracked.
                using var context = new DaldeVik();
                var site = _siteId == null ? null : context.Sites.AsNoTracking().FirstOrDefault(s => s.Id == _siteId.Value);
                CurrentSiteDisplay = site?.Name;
                BindServiceInfo(context);
                // Spaces that are restricted, or that sit in a restricted area, are dropped.
                // ParkingArea is included because BindSpaces reads its id, name and display order.
                _spaces = context.ParkingSpaces
                    .Include(p => p.ParkingArea)
                    .Where(p => p.ParkingArea.SiteId == _siteId && !p.RestrictedForUser && !p.ParkingArea.RestrictedForUser)
                    .AsNoTracking()
                    .ToArray();
            });

            // Only the calendar day is kept, so the time of day in SelectedDate cannot shift the
            // availability window.
            var date = SelectedDate.Date;
            AvailabilityQuery.BookingModel[] bookings = null;
            if (_siteId != null)
            {
                // Availability is asked from the start of the site's day, in UTC.
                var startUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, date);
                // The remote fetch runs only when the cache returns null. A null remote result
                // becomes an empty array below.
                bookings = _availabilityCache.GetCached(ServiceType.ParkingSpace, _siteId.Value, startUtc)
                    ?? await _availabilityCache.GetRemote(ServiceType.ParkingSpace, _siteId.Value, startUtc);
            }

            // With no site, bookings stay null, so every space is laid out against an empty
            // booking list.
            BindSpaces(date, bookings ?? Array.Empty<AvailabilityQuery.BookingModel>());
        }

        private void BindServiceInfo(DaldeVik context)
        {
            // Without a site or parking service info, there are no disabled days and the picker
            // allows one year ahead.
            var serviceInfo = _siteId == null ? null : context.ServiceInfos.AsNoTracking().FirstOrDefault(i => i.SiteId == _siteId.Value && i.ServiceType == ServiceType.ParkingSpace);
            _serviceInfo = serviceInfo;
            DisabledDays = serviceInfo?.ToServiceInfoDays().Where(d => !d.Enabled).Select(d => d.DayOfWeek).ToArray();
            MaximumDate = serviceInfo?.GetMaxNoticePeriodFromDate(DateTime.Today) ?? DateTime.Today.AddYears(1);
        }

        private void BindSpaces(DateTime date, AvailabilityQuery.BookingModel[] bookings)
        {
            // The weekday's service hours bound each space's timeline; without service info, the
            // BookingAssistant work-day hours are used.
            var day = _serviceInfo?.ToServiceInfoDay(date.DayOfWeek);
            // Every item is given this one instance, so all rows hold the same offset object.
            var offset = new SharedAvailabilityOffset();
            // An area filter of null keeps all areas. Each feature flag narrows the list only when
            // it is set.
            var spaces = _spaces
                .Where(p => _filter.AreaId == null || p.ParkingAreaId == _filter.AreaId)
                .Where(p => !_filter.HasDisabledAccess || p.HasDisabledAccess)
                .Where(p => !_filter.HasElectricCharging || p.HasElectricCharging)
                .Select(p => new ParkingSpaceItemViewModel
                {
                    Id = p.Id,
                    Name = p.Name,
                    DisplayOrder = p.DisplayOrder,
                    IsDisabledParking = p.HasDisabledAccess,
                    IsElectricCharging = p.HasElectricCharging,
                    Area = new AreaKey(p.ParkingArea.Id, p.ParkingArea.DisplayOrder, p.ParkingArea.Name),
                    AvailabilityStartTime = day?.Start ?? BookingAssistant.WorkDayStart,
                    AvailabilityEndTime = day?.End_MidnightSafe ?? BookingAssistant.WorkDayEnd,
                    SharedAvailabilityOffset = offset,
                    TappedCommand = SpaceTappedCommand,
                    AvailabilityItems = BookingActions.DayAvailability(bookings, p.Id, null, _siteId ?? 0, date, _dateTimeConverter)
                })
                // A time filter keeps only the spaces free for the whole of it.
                .Where(s => _filter.StartTime == null || _filter.EndTime == null || s.IsAvailable(_filter.StartTime.Value, _filter.EndTime_MidnightSafe.Value))
                .ToArray();

            // Areas are sorted by display order, then name, and spaces within an area likewise.
            // For example, North (order 2) and East (order 1) give the East header and its spaces
            // first, then North. An area left with no spaces after filtering gets no header.
            var items = new List<ParkingItemViewModel>();
            foreach (var area in spaces.GroupBy(s => s.Area).OrderBy(g => g.Key.DisplayOrder).ThenBy(g => g.Key.Name))
            {
                items.Add(new ParkingAreaItemViewModel { Id = area.Key.Id, Name = area.Key.Name });
                items.AddRange(area.OrderBy(s => s.DisplayOrder).ThenBy(s => s.Name));
            }

            SpacesFiltered = items.ToArray();
            // Null hides the message. When a filter is active, the filtered text is shown so the
            // user knows the filter is the cause.
            NoSpacesMessage = items.Count > 0 ? null : _filter.IsDefault ? Strings.BookParkingSelector_NoSpaces : Strings.BookParkingSelector_NoSpaces_Filtered;
        }

        /// <summary>
        /// The filter page gets the current state and a callback that replaces _filter. The new
        /// filter takes effect at the next Refresh, such as when this view appears again.
        /// </summary>
        private Task OnFilter() => _busy.Run(() => Navigator.Show<BookParkingSelectorFilterViewModel>(new BookParkingSelectorFilterViewModel.InitObj
        {
            CurrentFilter = _filter,
            OnFilterChanged = f => _filter = f
        }));

        private Task OnDatePicker() => _busy.Run(async () =>
        {
            // Null means the picker was dismissed. Setting SelectedDate leads to
            // OnSelectedDateChanged and so to a Refresh.
            var date = await _datePickerDialogService.Show(MinimumDate, SelectedDate, MaximumDate, DisabledDays);
            if (date != null)
                SelectedDate = date.Value.Date;
        });

        private void OnPullToRefresh()
        {
            IsPullToRefreshActive = true;
            // Clearing the cache makes the Refresh after sync fetch bookings remotely instead of
            // reusing stale ones.
            _availabilityCache.ClearCache();
            _syncManager.Start();
        }

        private void OnSyncComplete()
        {
            IsPullToRefreshActive = false;
            Refresh();
        }

        private Task OnSpaceTapped(ParkingSpaceItemViewModel space)
        {
            if (space == null)
                return Task.CompletedTask;

            // The filter's times are carried into the new booking, so a time-filtered list opens
            // the booking with that window. Null times leave the booking page free to suggest its
            // own.
            return _busy.Run(() => Navigator.Show<BookParkingViewModel>(new BookParkingViewModel.NewBooking
            {
                ParkingSpaceId = space.Id,
                Date = SelectedDate.Date,
                StartTime = _filter.StartTime,
                EndTime = _filter.EndTime
            }));
        }
        #endregion

        private readonly ISettingsService _settingsService;
        private readonly IAvailabilityCache _availabilityCache;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly IDatePickerDialogService _datePickerDialogService;
        private readonly ISyncManager _syncManager;
        /// <summary>
        /// The filter is replaced as a whole, by the filter page callback or on a site change, and
        /// is never changed in place here.
        /// </summary>
        private BookParkingSelectorFilterState _filter = new BookParkingSelectorFilterState();
        private ServiceInfo _serviceInfo;
        private ParkingSpace[] _spaces = Array.Empty<ParkingSpace>();
        private int? _siteId;
        private readonly BusyGate _busy = new BusyGate();
    }
}
