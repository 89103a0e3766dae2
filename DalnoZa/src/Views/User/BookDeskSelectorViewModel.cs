/*
 * Lets the user pick a desk at the current site for one day, either from a list or from pins on
 * one area's floor plan. Refresh reads the site, its desk service settings, its areas, its desks
 * (narrowed by the saved filter) and its unavailability periods from the local database on a
 * background thread. It then takes that day's bookings from the availability cache, or remotely
 * when nothing is cached. BindDesks builds the list items, applies the time filter and sets the
 * chips and the empty message, then BindFloorplan builds the pins before AvailabilityChanged is
 * raised. The filter lives in _filter: ReadFilter loads it from settings at construction, and
 * WriteFilter stores it after the filter screen changes it or a site change resets it.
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
using Newtonsoft.Json;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Desks of the current site for the chosen day, as a list or as pins on the floor plan of one
    /// area, each with its bookings of that day; the saved filter narrows them by area, time and
    /// features. Tapping a desk opens a new booking for it.
    /// </summary>
    public class BookDeskSelectorViewModel : BaseViewModel
    {
        /// <summary>
        /// _portalId falls back to 0 when no portal is stored, and it goes into the translated
        /// title and every image URI format.
        /// </summary>
        public BookDeskSelectorViewModel(ISettingsService settingsService, IAvailabilityCache availabilityCache, IDateTimeConverter dateTimeConverter, IDatePickerDialogService datePickerDialogService, ISyncManager syncManager, IConfigurationProvider configurationProvider)
        {
            _settingsService = settingsService;
            _availabilityCache = availabilityCache;
            _dateTimeConverter = dateTimeConverter;
            _datePickerDialogService = datePickerDialogService;
            _syncManager = syncManager;
            _configuration = configurationProvider.Get();
            _portalId = settingsService.GetInt("currentPortalId") ?? 0;
            BookDeskSelector_Title = CustomTranslator.Desk(_portalId, Strings.BookDeskSelector_Title);
            FilterCommand = new Command(() => OnFilter());
            // The area chip and the filter button share one command, so both open the same filter
            // screen.
            AreaFilterCommand = FilterCommand;
            SelectSiteCommand = new Command(() => Navigator.Show<SiteSelectorViewModel>(new SiteSelectorViewModel.NavObj { ServiceType = Data.Sql.ServiceType.Desk }));
            DatePickerCommand = new Command(() => OnDatePicker());
            PullToRefreshCommand = new Command(() => OnPullToRefresh());
            // A parameter that is not a BookDeskSelectorItemViewModel yields a null id, and
            // OnDeskTapped ignores a null id.
            DeskTappedCommand = new Command<object>(item => OnDeskTapped((item as BookDeskSelectorItemViewModel)?.Id));
            PinTappedCommand = new Command<object>(item => OnPinTapped(item as FloorplanItem));
            DeskInformationTappedCommand = new Command<BookDeskSelectorItemViewModel>(item => OnDeskInformation(item.Id));
            FloorplanSearchCommand = new Command(() => OnFloorplanSearch());
            // This runs last so that _filter is set before the first Refresh reads it.
            ReadFilter();
        }

        #region [ props ]
        public string BookDeskSelector_Title { get; }
        public string CurrentSiteDisplay { get; private set; }
        public bool IsDeskView { get; set; } = true;
        public bool IsFloorView => !IsDeskView;
        public bool ShowFloorplanSwitch { get; private set; }
        public DateTime MinimumDate { get; private set; } = DateTime.Today;
        /// <summary>
        /// This is a placeholder bound until Refresh replaces it with the desk service's
        /// notice-period limit.
        /// </summary>
        public DateTime MaximumDate { get; private set; } = DateTime.Today.AddYears(1);
        public DayOfWeek[] DisabledDays { get; private set; }
        public DateTime SelectedDate { get; set; } = DateTime.Today;
        /// <summary>
        /// The month header follows ScrollingDate rather than SelectedDate. It is formatted as the
        /// full month name and four-digit year in the current culture.
        /// </summary>
        public DateTime ScrollingDate { get; set; } = DateTime.Today;
        public string MonthDisplay => ScrollingDate.ToString("MMMM yyyy");
        public bool HasAreaFilter => AreaFilterChip.Length > 0;
        public FilterChipModel[] AreaFilterChip { get; private set; } = Array.Empty<FilterChipModel>();
        public bool HasOtherFilter => FilterChips.Length > 0;
        public FilterChipModel[] FilterChips { get; private set; } = Array.Empty<FilterChipModel>();
        public BookDeskSelectorItemViewModel[] DesksFiltered { get; private set; } = Array.Empty<BookDeskSelectorItemViewModel>();
        public string NoDesksMessage { get; private set; }
        /// <summary>
        /// This is true exactly when BindDesks found no desk left after filtering, because that is
        /// the only time it sets a non-empty message.
        /// </summary>
        public bool ShowNoDesksMessageFloorPlan => !string.IsNullOrEmpty(NoDesksMessage);
        public bool IsPullToRefreshActive { get; set; }
        public bool HasFloorplanFilter => FloorplanFilterChips.Length > 0;
        public FilterChipModel[] FloorplanFilterChips { get; private set; } = Array.Empty<FilterChipModel>();
        public string FloorplanUri { get; private set; }
        public bool FloorplanImageLoaded { get; set; }
        /// <summary>
        /// The floor plan shows only when BindFloorplan found an area with a desk plan; otherwise
        /// FloorplanUri stays null.
        /// </summary>
        public bool ShowFloorplanNotAvailable => string.IsNullOrEmpty(FloorplanUri);
        public bool ShowFloorplan => !ShowFloorplanNotAvailable;
        public FloorplanItem[] FloorplanPins { get; private set; } = Array.Empty<FloorplanItem>();
        /// <summary>
        /// These are constants: the floor plan control here is given desks and never rooms.
        /// </summary>
        public bool ShowDesks => true;
        public bool ShowRooms => false;
        public bool UseAssignedPinColourScheme { get; private set; }
        public ICommand FilterCommand { get; }
        public ICommand AreaFilterCommand { get; }
        public ICommand SelectSiteCommand { get; }
        public ICommand DatePickerCommand { get; }
        public ICommand PullToRefreshCommand { get; }
        public ICommand DeskTappedCommand { get; }
        public ICommand PinTappedCommand { get; }
        public ICommand DeskInformationTappedCommand { get; }
        public ICommand FloorplanSearchCommand { get; }

        /// <summary>
        /// Raised when the desks' bookings have been bound, so the floor plan repaints its pins.
        /// </summary>
        public event EventHandler AvailabilityChanged;
        #endregion

        #region [ methods ]
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The subscriptions last only while the page is visible and are removed in
            // OnViewDisappearing, so a hidden page does not reload on every sync.
            MessageService.SubscribeOnSynchronizationContext(this, MessageTokens.SyncComplete, () => OnSyncComplete());
            MessageService.SubscribeOnSynchronizationContext(this, "CurrentSiteChanged", () => Refresh());

            // Reloading on each appearance picks up a filter saved by the filter screen and any
            // booking made from here, since neither path calls Refresh itself.
            Refresh();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            MessageService.Unsubscribe(this, MessageTokens.SyncComplete);
            MessageService.Unsubscribe(this, "CurrentSiteChanged");
            // This clears the spinner so that a pull-to-refresh interrupted by leaving the page is
            // not still spinning on return.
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
            // The site id is read again on every Refresh, so a site chosen through the site
            // selector takes effect here.
            _siteId = _settingsService.GetInt("currentSiteId");

            await Task.Run(() =>
            {
                using var context = new DaldeVik();
                // Without a current site, the site name stays null and disabled-access markers are
                // hidden.
                var site = _siteId == null ? null : context.Sites.Include(s => s.SiteDetail).AsNoTracking().FirstOrDefault(s => s.Id == _siteId.Value);
                CurrentSiteDisplay = site?.Name;
                _showDisabledAccess = site?.SiteDetail?.SettingShowDisabledDesks ?? false;
                // This is null when there is no Myself row; GetStatus compares it with each
                // booking's creator.
                _myUserId = context.Myself.AsNoTracking().Select(m => (int?)m.Id).FirstOrDefault();

                // A filter saved at another site keeps an area that matches no desk here.
                if (_filter.SiteId != null && _filter.SiteId != _siteId)
                {
                    _filter = new BookDeskSelectorFilterState();
                    WriteFilter();
                }

                var serviceInfo = _siteId == null ? null : context.ServiceInfos.AsNoTracking().FirstOrDefault(i => i.SiteId == _siteId.Value && i.ServiceType == Data.Sql.ServiceType.Desk);
                _serviceInfo = serviceInfo;
                // This stays null when the site has no desk service info.
                DisabledDays = serviceInfo?.ToServiceInfoDays().Where(d => !d.Enabled).Select(d => d.DayOfWeek).ToArray();
                // The picker's last date comes from the service's notice period; without service
                // info it is one year ahead.
                MaximumDate = serviceInfo?.GetMaxNoticePeriodFromDate(DateTime.Today) ?? DateTime.Today.AddYears(1);

                _areas = context.Areas.AsNoTracking().Where(a => a.SiteId == _siteId && !a.RestrictedForUser).OrderBy(a => a.DisplayOrder).ThenBy(a => a.Name).ToArray();
                // A false feature flag does not exclude desks that have the feature; only a true
                // flag narrows the result. The ordering puts area order first, so the list groups
                // desks by area in the same order as _areas.
                _desks = context.Desks
                    .Include(d => d.Area)
                    .Where(d => d.Area.SiteId == _siteId && !d.RestrictedForUser)
                    .Where(d => _filter.AreaId == null || d.AreaId == _filter.AreaId)
                    .Where(d => !_filter.HasDisabledAccess || d.HasDisabledAccess)
                    .Where(d => !_filter.HasNetwork || d.HasNetwork)
                    .Where(d => !_filter.HasPC || d.HasPC)
                    .OrderBy(d => d.Area.DisplayOrder).ThenBy(d => d.Area.Name).ThenBy(d => d.DisplayOrder).ThenBy(d => d.Name)
                    .AsNoTracking()
                    .ToArray();
                // Only this site's desk unavailability is loaded; IsUnavailable checks it per desk
                // and day.
                _unavailabilities = context.UnavailabilityItems
                    .Where(u => u.SiteId == _siteId && u.ServiceType == Data.Sql.ServiceType.Desk)
                    .AsNoTracking()
                    .ToArray();
            });

            // The date is captured before the await so the stale-result check below compares
            // against the day that was actually requested.
            var date = SelectedDate.Date;
            AvailabilityQuery.BookingModel[] bookings = null;
            if (_siteId != null)
            {
                // Availability is asked from the start of the site's day, in UTC.
                var startUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, date);
                // The availability query is keyed on the UTC instant at which the site's day
                // begins.
                bookings = _availabilityCache.GetCached(Data.Sql.ServiceType.Desk, _siteId.Value, startUtc)
                    ?? await _availabilityCache.GetRemote(Data.Sql.ServiceType.Desk, _siteId.Value, startUtc);
            }

            // The user may have picked another day while this one loaded.
            if (date != SelectedDate.Date)
                return;

            // A missing result is treated as a day with no bookings, so every desk shows as free.
            BindDesks(date, bookings ?? Array.Empty<AvailabilityQuery.BookingModel>());
        }

        private void BindDesks(DateTime date, AvailabilityQuery.BookingModel[] bookings)
        {
            // These are the opening hours of that weekday from the service info, or the app's
            // work-day defaults when there is none.
            var day = _serviceInfo?.ToServiceInfoDay(date.DayOfWeek);
            // Every item built in this pass gets the same SharedAvailabilityOffset instance.
            var offset = new SharedAvailabilityOffset();
            var desks = _desks
                .Where(d => !IsUnavailable(d.Id, date))
                .Select(d => new BookDeskSelectorItemViewModel
                {
                    Id = d.Id,
                    Name = d.Name,
                    Area = d.Area?.Name,
                    ImageUri = string.IsNullOrEmpty(d.ImageUrl) ? null : string.Format(_configuration.DeskImageUriFormatString, _portalId, d.ImageUrl),
                    ShowDisabledAccess = _showDisabledAccess,
                    HasDisabledAccess = d.HasDisabledAccess,
                    HasNetwork = d.HasNetwork,
                    HasPC = d.HasPC,
                    AvailabilityStartTime = day?.Start ?? BookingAssistant.WorkDayStart,
                    AvailabilityEndTime = day?.End_MidnightSafe ?? BookingAssistant.WorkDayEnd,
                    SharedAvailabilityOffset = offset,
                    TappedCommand = DeskTappedCommand,
                    InformationTappedCommand = DeskInformationTappedCommand,
                    AvailabilityItems = BookingActions.DayAvailability(bookings, d.Id, null, _siteId ?? 0, date, _dateTimeConverter)
                })
                // A time filter keeps only the desks free for the whole of it.
                .Where(d => _filter.StartTime == null || _filter.EndTime == null || d.IsAvailable(_filter.StartTime.Value, MidnightSafe(_filter.EndTime.Value)))
                .ToArray();

            AreaFilterChip = string.IsNullOrEmpty(_filter.AreaDisplay) ? Array.Empty<FilterChipModel>() : new FilterChipModel[] { new FilterChipStringModel { Text = _filter.AreaDisplay } };
            // A default filter shows no chips; otherwise AsChips supplies one chip per setting.
            FilterChips = _filter.IsDefault ? Array.Empty<FilterChipModel>() : _filter.AsChips().ToArray();
            DesksFiltered = desks;
            // A non-default filter gets the "filtered" wording, which tells the user that the
            // filter is what emptied the list.
            NoDesksMessage = desks.Length > 0 ? null : CustomTranslator.Desk(_portalId, _filter.IsDefault ? Strings.BookDeskSelector_NoDesks : Strings.BookDeskSelector_NoDesks_Filtered);

            BindFloorplan(desks, bookings);
            // The event is raised after the pins are set, so a repaint sees this day's statuses.
            AvailabilityChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The plan is the one of the filtered area, else of the first area that has a desk plan;
        /// its pins are the desks of that area that passed the filter.
        /// </summary>
        private void BindFloorplan(BookDeskSelectorItemViewModel[] desks, AvailabilityQuery.BookingModel[] bookings)
        {
            // The filtered area's plan is preferred. For example, with no area filter, or a
            // filtered area that has no plan, the plan is that of the first area in display order
            // that has one.
            var area = _areas.FirstOrDefault(a => a.Id == _filter.AreaId && !string.IsNullOrEmpty(a.DeskFloorPlanUrl))
                ?? _areas.FirstOrDefault(a => !string.IsNullOrEmpty(a.DeskFloorPlanUrl));
            ShowFloorplanSwitch = area != null;
            FloorplanFilterChips = area == null ? Array.Empty<FilterChipModel>() : new FilterChipModel[] { new FilterChipStringModel { Text = area.Name } };
            FloorplanUri = area == null ? null : string.Format(_configuration.FloorplanImageUriFormatString, _portalId, area.DeskFloorPlanUrl);

            // Pins come from _desks because they carry the plan positions, but only desks that
            // survived unavailability and the time filter are kept. Because of this set, the First
            // call below finds a match for every pin.
            var shown = desks.Select(d => d.Id).ToHashSet();
            FloorplanPins = _desks
                .Where(d => area != null && d.AreaId == area.Id && shown.Contains(d.Id))
                .Select(d => new FloorplanItem
                {
                    Id = d.Id,
                    Name = d.Name,
                    PosX = d.FloorplanPosX,
                    PosY = d.FloorplanPosY,
                    Size = d.FloorplanPosSize,
                    Status = GetStatus(desks.First(i => i.Id == d.Id), bookings)
                })
                .ToArray();
        }

        /// <summary>
        /// A desk with no booking in the filter's time (or in the whole opening day without one) is
        /// free; one booked by the user shows as theirs.
        /// </summary>
        private ItemStatus GetStatus(BookDeskSelectorItemViewModel desk, AvailabilityQuery.BookingModel[] bookings)
        {
            // Any booking of this desk on the day made by the user wins, even outside the filter's
            // hours. For example, the user's 08:00 to 09:00 booking still shows as theirs under a
            // 13:00 to 17:00 filter.
            if (bookings.Any(b => b.EntityId == desk.Id && b.CreatedByUserId == _myUserId))
                return ItemStatus.BookedForMe;

            // The window checked is the filter's start and end when given, otherwise the desk's
            // opening hours for the day.
            var start = _filter.StartTime ?? desk.AvailabilityStartTime;
            var end = _filter.EndTime != null ? MidnightSafe(_filter.EndTime.Value) : desk.AvailabilityEndTime;
            return desk.IsAvailable(start, end) ? ItemStatus.Unbooked : ItemStatus.Booked;
        }

        /// <summary>
        /// An end time of 00:00 means the end of the day, so it is replaced by
        /// Constants.MidnightEnd to keep it after any start time.
        /// </summary>
        private static TimeSpan MidnightSafe(TimeSpan time) => time == TimeSpan.Zero ? Constants.MidnightEnd : time;

        private bool IsUnavailable(int deskId, DateTime date)
        {
            // Both ends are inclusive: a desk out of use from one day to another is hidden on the
            // first and the last day as well.
            return _unavailabilities.Any(u => u.EntityId == deskId && u.From_DateOnly <= date && u.To_DateOnly >= date);
        }

        /// <summary>
        /// _busy keeps a second tap from opening the filter screen twice.
        /// </summary>
        private Task OnFilter() => _busy.Run(() => Navigator.Show<BookDeskSelectorFilterViewModel>(new BookDeskSelectorFilterViewModel.InitObj
        {
            CurrentFilter = _filter,
            IsFloorView = IsFloorView,
            OnFilterChanged = f =>
            {
                _filter = f;
                // Stamping the site lets Refresh discard this filter if the user later switches
                // site, since its area would match no desk there.
                _filter.SiteId = _siteId;
                WriteFilter();
            }
        }));

        private Task OnDatePicker() => _busy.Run(async () =>
        {
            // The dialog uses the same bounds and disabled weekdays as Refresh computed. Setting
            // SelectedDate leads to a Refresh through OnSelectedDateChanged.
            var date = await _datePickerDialogService.Show(MinimumDate, SelectedDate, MaximumDate, DisabledDays);
            if (date != null)
                SelectedDate = date.Value.Date;
        });

        private void OnPullToRefresh()
        {
            IsPullToRefreshActive = true;
            // Clearing the cache makes the Refresh that follows the sync fetch bookings remotely
            // instead of reusing stale ones.
            _availabilityCache.ClearCache();
            _syncManager.Start();
        }

        private void OnSyncComplete()
        {
            IsPullToRefreshActive = false;
            Refresh();
        }

        private Task OnDeskTapped(int? deskId)
        {
            if (deskId == null)
                return Task.CompletedTask;

            // The new booking inherits the filter's times, so a desk found under a time filter
            // opens already set to that time.
            return _busy.Run(() => Navigator.Show<BookDeskViewModel>(new BookDeskViewModel.NewBooking
            {
                EntityId = deskId.Value,
                Date = SelectedDate.Date,
                StartTime = _filter.StartTime,
                EndTime = _filter.EndTime
            }));
        }

        private Task OnPinTapped(FloorplanItem pin)
        {
            // A null pin, or a pin whose desk is no longer in the filtered list, finds nothing and
            // the tap is ignored, as it is while another navigation is in progress.
            var desk = DesksFiltered.FirstOrDefault(d => d.Id == pin?.Id);
            if (desk == null || _busy.IsBusy)
                return Task.CompletedTask;

            return Navigator.Show<FloorplanDeskBasicInformationViewModel>(new FloorplanDeskBasicInformationViewModel.InitObj
            {
                DeskInfo = desk,
                ItemStatus = pin.Status,
                selectedDate = SelectedDate.Date,
                OnBookDeskCommand = id => OnDeskTapped(id),
                OnMoreInfoCommand = OnDeskInformation
            });
        }

        private Task OnDeskInformation(int deskId)
        {
            return Navigator.Show<DeskInformationViewModel>(new DeskInformationViewModel.NavObject { DeskId = deskId });
        }

        private Task OnFloorplanSearch()
        {
            if (_siteId == null)
                return Task.CompletedTask;

            return Navigator.Show<FloorplanSearchViewModel>(new FloorplanSearchViewModel.InitObj
            {
                SiteId = _siteId.Value,
                ExcludeRooms = true,
                SearchDate = SelectedDate.Date,
                OnDeskSelectedAsync = id => OnPinTapped(FloorplanPins.FirstOrDefault(p => p.Id == id))
            });
        }

        /// <summary>
        /// A missing setting, or one that fails to parse, leaves the default filter.
        /// </summary>
        private void ReadFilter()
        {
            try
            {
                var savedValue = _settingsService.Get("UserBookDeskFilter");
                _filter = string.IsNullOrEmpty(savedValue) ? new BookDeskSelectorFilterState() : JsonConvert.DeserializeObject<BookDeskSelectorFilterState>(savedValue);
            }
            catch
            {
                _filter = new BookDeskSelectorFilterState();
            }
        }

        private void WriteFilter()
        {
            // The default filter is stored as no value, as the alternative desk list does.
            _settingsService.Set("UserBookDeskFilter", _filter.IsDefault ? null : JsonConvert.SerializeObject(_filter));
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
        /// Refresh, BindDesks, GetStatus, OnDeskTapped and the filter screen all read or replace
        /// this state.
        /// </summary>
        private BookDeskSelectorFilterState _filter;
        private ServiceInfo _serviceInfo;
        private Area[] _areas = Array.Empty<Area>();
        private Desk[] _desks = Array.Empty<Desk>();
        private Unavailability[] _unavailabilities = Array.Empty<Unavailability>();
        private int? _siteId;
        private int? _myUserId;
        private bool _showDisabledAccess;
        /// <summary>
        /// This gate serialises the filter, date-picker and desk-booking navigations, and
        /// OnPinTapped consults it.
        /// </summary>
        private readonly BusyGate _busy = new BusyGate();
    }
}
