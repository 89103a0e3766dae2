/*
 * Lists the desks a user can move to right now at the current site, with the near desk's area
 * listed first. Init stores the near desk id and runs InitialBind. InitialBind reads settings and
 * the saved filter, then fills site, unavailability, service hours and desks from one local
 * database context. Each appearance of the view runs Refresh, which gets bookings from the
 * availability cache or the remote service and then calls ApplyFilter to build DesksFiltered and
 * the empty-list message. The tap and filter commands share an IsBusy guard, and the filter is
 * kept as JSON in settings under a single key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using DalnoZa.Views.Shared;
using DalnoZa.Views.Shared.Chips;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Several methods read fields that InitialBind sets, so Init has to run before the view first
    /// appears.
    /// </summary>
    public class AlternativeDeskSelectorViewModel : BaseViewModel
    {
        private readonly ISettingsService _settingsService;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly IAvailabilityCache _availabilityCache;
        /// <summary>
        /// Created once in the constructor. Every desk item made by
        /// CreateBookDeskSelectorItemViewModel gets this same instance, so they all reference one
        /// offset object.
        /// </summary>
        private readonly SharedAvailabilityOffset _sharedOffset;
        private readonly IConfiguration _configuration;

        /// <summary>
        /// Stays false until the first OnViewAppearing finishes. Refresh uses it to skip a second
        /// InitialBind right after Init has already bound everything.
        /// </summary>
        private bool _hasAlreadyAppeared;

        /// <summary>
        /// Set by Init. BindDesks looks up this desk to find which area to list first.
        /// </summary>
        private int _nearToDeskId;

        /// <summary>
        /// Area of the near desk. It keeps its previous value (initially 0) when the near desk is
        /// not found, and then no desk gets the first-place ordering unless its AreaId matches that
        /// value.
        /// </summary>
        private int _areaId;
        private int _siteId;
        private int _portalId;
        /// <summary>
        /// Null until BindServiceInfo runs, and possibly empty after it. GetServiceInfoForDayOfWeek
        /// handles both cases.
        /// </summary>
        private ServiceInfoDay[] _serviceInfos;

        /// <summary>
        /// Read from settings by ReadFilter and replaced by the OnFilter callback. Its AreaId and
        /// the three feature flags restrict the BindDesks query.
        /// </summary>
        private BookDeskSelectorFilterState _filter;

        /// <summary>
        /// Maps desk id to inclusive date ranges. ApplyFilter reads Count without a null check, so
        /// BindUnavailabilityItems must have run before any availability bind.
        /// </summary>
        private Dictionary<int, Tuple<DateTime, DateTime>[]> _unavailabilityFilters;

        private BookDeskSelectorItemViewModel[] _Desks;

        /// <summary>
        /// The full desk list, in display order. BindAvailabilityBookings changes these items in
        /// place, and DesksFiltered holds the same instances.
        /// </summary>
        public BookDeskSelectorItemViewModel[] Desks
        {
            get => _Desks;
            private set
            {
                if (Equals(_Desks, value))
                {
                    return;
                }

                _Desks = value;
                RaisePropertyChanged(nameof(Desks));
            }
        }

        private BookDeskSelectorItemViewModel[] _DesksFiltered;

        /// <summary>
        /// The subset of Desks actually shown, rebuilt by each ApplyFilter call.
        /// </summary>
        public BookDeskSelectorItemViewModel[] DesksFiltered
        {
            get => _DesksFiltered;
            private set
            {
                if (Equals(_DesksFiltered, value))
                {
                    return;
                }

                _DesksFiltered = value;
                RaisePropertyChanged(nameof(DesksFiltered));
            }
        }

        private ICommand _DeskTappedCommand;

        public ICommand DeskTappedCommand
        {
            get => _DeskTappedCommand;
            private set
            {
                if (Equals(_DeskTappedCommand, value))
                {
                    return;
                }

                _DeskTappedCommand = value;
                RaisePropertyChanged(nameof(DeskTappedCommand));
            }
        }

        private ICommand _DeskInformationTappedCommand;

        public ICommand DeskInformationTappedCommand
        {
            get => _DeskInformationTappedCommand;
            private set
            {
                if (Equals(_DeskInformationTappedCommand, value))
                {
                    return;
                }

                _DeskInformationTappedCommand = value;
                RaisePropertyChanged(nameof(DeskInformationTappedCommand));
            }
        }

        private string _CurrentSiteDisplay;

        public string CurrentSiteDisplay
        {
            get => _CurrentSiteDisplay;
            private set
            {
                if (String.Equals(_CurrentSiteDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                _CurrentSiteDisplay = value;
                RaisePropertyChanged(nameof(CurrentSiteDisplay));
            }
        }

        private bool _IsPullToRefreshActive;

        public bool IsPullToRefreshActive
        {
            get => _IsPullToRefreshActive;
            set
            {
                if (_IsPullToRefreshActive == value)
                {
                    return;
                }

                _IsPullToRefreshActive = value;
                RaisePropertyChanged(nameof(IsPullToRefreshActive));
            }
        }

        private ICommand _PullToRefreshCommand;

        public ICommand PullToRefreshCommand
        {
            get => _PullToRefreshCommand;
            private set
            {
                if (Equals(_PullToRefreshCommand, value))
                {
                    return;
                }

                _PullToRefreshCommand = value;
                RaisePropertyChanged(nameof(PullToRefreshCommand));
            }
        }

        /// <summary>
        /// Follows Now, so it only moves when InitialBind sets Now. RefreshAvailability compares it
        /// before and after its awaits to notice a day change.
        /// </summary>
        public DateTime Today
        {
            get => Now.Date;
        }

        private DateTime _Now;

        /// <summary>
        /// Site-local time, not the device clock. The setter also raises a change for Today because
        /// Today is derived from this value.
        /// </summary>
        public DateTime Now
        {
            get => _Now;
            set
            {
                if (DateTime.Equals(_Now, value))
                {
                    return;
                }

                _Now = value;
                RaisePropertyChanged(nameof(Today));
                RaisePropertyChanged(nameof(Now));
            }
        }

        private ICommand _FilterCommand;

        public ICommand FilterCommand
        {
            get => _FilterCommand;
            private set
            {
                if (Equals(_FilterCommand, value))
                {
                    return;
                }

                _FilterCommand = value;
                RaisePropertyChanged(nameof(FilterCommand));
            }
        }

        /// <summary>
        /// Starts as an empty array so the chip view has something to bind before BindFilterState
        /// runs.
        /// </summary>
        private FilterChipModel[] _FilterChips = Array.Empty<FilterChipModel>();

        public FilterChipModel[] FilterChips
        {
            get => _FilterChips;
            private set
            {
                if (Equals(_FilterChips, value))
                {
                    return;
                }

                _FilterChips = value;
                RaisePropertyChanged(nameof(FilterChips));
            }
        }

        private bool _HasFilter;

        public bool HasFilter
        {
            get => _HasFilter;
            private set
            {
                if (_HasFilter == value)
                {
                    return;
                }

                _HasFilter = value;
                RaisePropertyChanged(nameof(HasFilter));
            }
        }

        private string _NoDesksMessage;

        public string NoDesksMessage
        {
            get => _NoDesksMessage;
            private set
            {
                // ShowNoDesksMessage is computed from this value, so its change notification is
                // raised here as well.
                if (String.Equals(_NoDesksMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _NoDesksMessage = value;
                RaisePropertyChanged(nameof(ShowNoDesksMessage));
                RaisePropertyChanged(nameof(NoDesksMessage));
            }
        }

        public bool ShowNoDesksMessage
        {
            get => !String.IsNullOrEmpty(NoDesksMessage);
        }

        private bool _ShowDisabledAccess;

        /// <summary>
        /// Set from the site's detail record by BindSite and copied into each desk item when it is
        /// created, so items pick up the value current at BindDesks time.
        /// </summary>
        public bool ShowDisabledAccess
        {
            get => _ShowDisabledAccess;
            set
            {
                if (_ShowDisabledAccess == value)
                {
                    return;
                }

                _ShowDisabledAccess = value;
                RaisePropertyChanged(nameof(ShowDisabledAccess));
            }
        }

        private bool _IsBusy;

        /// <summary>
        /// Shared guard for the three navigation handlers: while one is awaiting navigation, the
        /// others return at once.
        /// </summary>
        public bool IsBusy
        {
            get => _IsBusy;
            private set
            {
                if (_IsBusy == value)
                {
                    return;
                }

                _IsBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        private string _BookDeskSelector_ShowingAvailabilityAt;

        /// <summary>
        /// Translated once in the constructor using the current portal id, or 0 when the setting is
        /// missing.
        /// </summary>
        public string BookDeskSelector_ShowingAvailabilityAt
        {
            get => _BookDeskSelector_ShowingAvailabilityAt;
            set
            {
                if (String.Equals(_BookDeskSelector_ShowingAvailabilityAt, value, StringComparison.Ordinal))
                {
                    return;
                }

                _BookDeskSelector_ShowingAvailabilityAt = value;
                RaisePropertyChanged(nameof(BookDeskSelector_ShowingAvailabilityAt));
            }
        }

        /// <summary>
        /// The commands are created before any desk exists so CreateBookDeskSelectorItemViewModel
        /// can hand them to each item. Desks starts empty so the loops in BindAvailabilityBookings
        /// have something to run over before BindDesks.
        /// </summary>
        public AlternativeDeskSelectorViewModel(
            ISettingsService settingsService,
            IDateTimeConverter dateTimeConverter,
            IAvailabilityCache availabilityCache,
            IConfigurationProvider configurationProvider
        )
        {
            _settingsService = settingsService;
            _dateTimeConverter = dateTimeConverter;
            _availabilityCache = availabilityCache;
            // The configuration is fetched once here. Its DeskImageUriFormatString is used for
            // every desk image.
            _configuration = configurationProvider.Get();

            _sharedOffset = new SharedAvailabilityOffset();

            Desks = Array.Empty<BookDeskSelectorItemViewModel>();
            DeskTappedCommand = new Command<BookDeskSelectorItemViewModel>(args => { OnDeskTapped(args); });
            DeskInformationTappedCommand = new Command<BookDeskSelectorItemViewModel>(args => { OnDeskInformationTapped(args); });

            FilterCommand = new Command(() => { OnFilter(); });

            PullToRefreshCommand = new Command(() => { OnPullToRefresh(); });

            BookDeskSelector_ShowingAvailabilityAt = CustomTranslator.Desk(
                _settingsService.GetInt("currentPortalId") ?? 0, 
                Resources.Strings.BookDeskSelector_ShowingAvailabilityAt
            );
        }

        /// <summary>
        /// Only stores the near desk id and binds synchronously. It does not load availability;
        /// that happens in Refresh when the view appears.
        /// </summary>
        public void Init(InitObj initObj)
        {
            _nearToDeskId = initObj.NearToDeskId;

            InitialBind();
        }

        /// <summary>
        /// The order matters. ReadFilter must come before BindFilterState, which reads
        /// _filter.SiteId. BindSite must come before BindDesks because it may clear
        /// HasDisabledAccess in the filter and sets ShowDisabledAccess, both of which BindDesks
        /// uses. Every query uses AsNoTracking and is materialised before the context is disposed.
        /// On later appearances this runs on a worker thread through Task.Run.
        /// </summary>
        private void InitialBind()
        {
            _portalId = _settingsService.GetInt("currentPortalId") ?? 0;
            _siteId = _settingsService.GetInt("currentSiteId") ?? 0;

            // Converts the current UTC time to site time using the site id just read. Today, and
            // so every service-hour and unavailability check, depends on it.
            Now = _dateTimeConverter.ConvertUtcToSite(_siteId, DateTime.UtcNow);
            ReadFilter();
            BindFilterState();

            using (var context = new DaldeVik())
            {
                BindSite(context);
                BindUnavailabilityItems(context);
                BindServiceInfo(context);
                BindDesks(context);
            }
        }

        /// <summary>
        /// Refresh is started without being awaited. Its _hasAlreadyAppeared check runs before its
        /// first await, so on the first appearance it still sees false and skips the rebind that
        /// Init already did. The SyncComplete subscription makes a finished sync trigger the same
        /// refresh until the view disappears.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            Refresh();

            MessageService.SubscribeOnSynchronizationContext(this, "SyncComplete", () => { Refresh(); });

            _hasAlreadyAppeared = true;
        }

        /// <summary>
        /// Removes the subscription so a sync completing while the view is hidden does not refresh
        /// it.
        /// </summary>
        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            MessageService.Unsubscribe(this, "SyncComplete");
        }
        

        /// <summary>
        /// Skips the cache and always asks the remote service. The finally block clears the spinner
        /// even if the request throws.
        /// </summary>
        private async Task OnPullToRefresh()
        {
            this.IsPullToRefreshActive = true;
            try
            {
                await this.RefreshAvailability(preferCache: false);
            }
            finally
            {
                this.IsPullToRefreshActive = false;
            }
        }

        /// <summary>
        /// On later appearances it rebinds everything first, so settings changed elsewhere, such as
        /// site or filter, take effect. Availability is then reloaded, using the cache when
        /// possible.
        /// </summary>
        private async Task Refresh()
        {
            if (_hasAlreadyAppeared)
            {
                await Task.Run(() => { InitialBind(); });
            }

            await RefreshAvailability();
        }

        /// <summary>
        /// A saved filter pinned to another site loses its site, area and area label, and the
        /// cleared filter is saved back. This stops BindDesks from showing desks of an area outside
        /// the current site.
        /// </summary>
        private void BindFilterState()
        {
            if (_filter.SiteId != null && _filter.SiteId.Value != _siteId)
            {
                _filter.SiteId = null;
                _filter.AreaId = null;
                _filter.AreaDisplay = null;
                WriteFilter();
            }

            // Set to true here whatever the filter holds, so ApplyFilter uses the filtered variant
            // of the empty message.
            this.HasFilter = true;
            this.FilterChips = _filter.AsChipsAvailableNow().ToArray();
        }

        /// <summary>
        /// The cache key is the UTC instant of local midnight for the site. todayCopy records the
        /// day the request was made for, so results that arrive after InitialBind has moved Now to
        /// a later day are dropped.
        /// </summary>
        private async Task RefreshAvailability(bool preferCache = true)
        {
            var todayCopy = Today;
            var startDateUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId, todayCopy);

            // Get from cache if it exists
            AvailabilityQuery.BookingModel[] bookings = null;
            // On a cache hit the remote call is skipped entirely and the method returns after
            // binding.
            if (preferCache)
            {
                bookings = _availabilityCache.GetCached(DalnoZa.Data.Sql.ServiceType.Desk, _siteId, startDateUtc);
                if (bookings != null)
                {
                    BindAvailabilityBookings(bookings, startDateUtc);
                    ApplyFilter();
                    return;
                }
            }

            // Prepare progress action that will update cache on response
            var progress = new Progress<bool>(v =>
            {
                // Only a false report for the same day clears the desks back to plain service
                // hours with no booking items. A true report, or one for a different day, is
                // ignored.
                if (v || Today != todayCopy)
                {
                    return;
                }

                this.BindAvailabilityBookings(null, startDateUtc);
                ApplyFilter();
            });

            // Wait for response
            bookings = await _availabilityCache.GetRemote(DalnoZa.Data.Sql.ServiceType.Desk, _siteId, startDateUtc, progress);

            // Make sure the caller view model is still valid
            if (Today != todayCopy)
            {
                return;
            }

            // Runs on whatever the remote call returned. A null result takes the same reset path
            // as the false progress report.
            BindAvailabilityBookings(bookings, startDateUtc);
            ApplyFilter();
        }

        /// <summary>
        /// A null bookings array resets every desk to the day's service hours with
        /// AvailabilityItems null. Otherwise every desk gets an array, empty when it has no
        /// bookings. With no service info for the day, start and end both become TimeSpan.Zero.
        /// </summary>
        private void BindAvailabilityBookings(
            AvailabilityQuery.BookingModel[] bookings,
            DateTime startDateUtc
        )
        {
            var serviceInfo = GetServiceInfoForDayOfWeek(Today.DayOfWeek);

            if (bookings == null)
            {
                foreach (var desk in Desks)
                {
                    desk.AvailabilityStartTime = serviceInfo?.Start ?? TimeSpan.Zero;
                    desk.AvailabilityEndTime = serviceInfo?.End_MidnightSafe ?? TimeSpan.Zero;
                    desk.AvailabilityItems = null;
                }

                return;
            }

            // Note: End could run past the date, so need to check
            var endDateUtc = startDateUtc.AddDays(1);

            // Bind bookings to item
            var bookingLookup = bookings
                .GroupBy(b => b.EntityId)
                .ToDictionary(
                    g => g.Key,
                    g => g.ToArray()
                );
            // Lookup is by desk Id against the booking EntityId, built once so each desk costs a
            // single dictionary probe.
            foreach (var bookable in Desks)
            {
                bookingLookup.TryGetValue(bookable.Id, out var booksForBookable);
                booksForBookable = booksForBookable ?? Array.Empty<AvailabilityQuery.BookingModel>();

                bookable.AvailabilityStartTime = serviceInfo?.Start ?? TimeSpan.Zero;
                bookable.AvailabilityEndTime = serviceInfo?.End_MidnightSafe ?? TimeSpan.Zero;
                bookable.AvailabilityItems = booksForBookable
                    .Select(b => new AvailabilityBookingModel()
                    {
                        StartTime = _dateTimeConverter.ConvertUtcToSite(_siteId, b.FromUtc).TimeOfDay,
                        EndTime = _dateTimeConverter.ConvertUtcToSite(_siteId, b.ToUtc <= endDateUtc ? b.ToUtc : endDateUtc).TimeOfDay
                    })
                    .OrderBy(b => b.StartTime)
                    .ToArray();
            }
        }

        /// <summary>
        /// Service hours are checked inclusively. Example: with hours 08:00 to 18:00, at 18:30
        /// nothing is listed, while at 18:00 desks free at that instant are kept. A day with no
        /// service info always gives an empty list.
        /// </summary>
        private void ApplyFilter()
        {
            var filteredList = Desks;

            // Apply available now
            var nowTimeOfDay = Now.TimeOfDay;
            var serviceInfo = GetServiceInfoForDayOfWeek(Today.DayOfWeek);
            {
                if (serviceInfo != null && nowTimeOfDay >= serviceInfo.Start && nowTimeOfDay <= serviceInfo.End_MidnightSafe)
                {
                    // IsAvailable is asked about a zero-length window at the current time, so only
                    // desks free at this moment pass.
                    filteredList = Desks
                        .Where(r => r.IsAvailable(nowTimeOfDay, nowTimeOfDay))
                        .ToArray();
                }
                else
                {
                    filteredList = Array.Empty<BookDeskSelectorItemViewModel>();
                }
            }

            // Apply "NOT on unavailbility"
            if (_unavailabilityFilters.Count > 0)
            {
                // Removes desks with an unavailability range covering today. The Count check only
                // skips this pass when there are no items at all.
                filteredList = filteredList
                    .Where(i => !IsUnavailableForToday(i.Id))
                    .ToArray();
            }

            // Set
            this.DesksFiltered = filteredList;

            // No deks
            if (DesksFiltered.Length == 0)
            {
                // Because BindFilterState always sets HasFilter, an empty list shows the filtered
                // message.
                NoDesksMessage = HasFilter ? Resources.Strings.AlternativeDeskSelector_NoDesks_Filtered : Resources.Strings.AlternativeDeskSelector_NoDesks;
            }
            else
            {
                NoDesksMessage = null;
            }
        }

        /// <summary>
        /// Both ends of a range are inclusive and are compared with Today at midnight. A range
        /// whose From and To are both today's date matches. A desk with no entry is never excluded.
        /// </summary>
        private bool IsUnavailableForToday(int deskId)
        {
            if (!_unavailabilityFilters.TryGetValue(deskId, out var times))
            {
                return false;
            }

            var today = Today;
            return times.Any(u => u.Item1 <= today && u.Item2 >= today);
        }

        private ServiceInfoDay GetServiceInfoForDayOfWeek(DayOfWeek dayOfWeek)
        {
            // Returns null both before BindServiceInfo has run and when the day has no entry.
            // Callers treat a null result as a closed day.
            if (_serviceInfos == null)
            {
                return null;
            }

            return _serviceInfos.FirstOrDefault(i => i.DayOfWeek == dayOfWeek);
        }

        /// <summary>
        /// Materialised with ToArray before the Select, so the item view models are built in
        /// memory, not inside the query. Items are replaced wholesale, so any availability bound
        /// earlier must be bound again, which Refresh does after InitialBind.
        /// </summary>
        private void BindDesks(DaldeVik context)
        {
            // Note: We need to know the current area ID to list its desks first. 
            var deskNear = context.Desks.AsNoTracking().FirstOrDefault(d => d.Id == _nearToDeskId);
            if (deskNear != null)
            {
                _areaId = deskNear.AreaId ?? 0;
            }

            // Base query
            var query = context.Desks
                .Include(r => r.Area)
                .Where(d => d.RestrictedForUser == false);

            // Apply explicit area setting
            var areaId = _filter?.AreaId;
            // An explicit area replaces the site condition. BindFilterState clears the area when
            // the filter belongs to another site, which keeps this within the current site in that
            // case.
            if (areaId != null)
            {
                query = query.Where(d => d.AreaId == areaId.Value);
            }
            else
            {
                query = query.Where(d => d.Area.SiteId == _siteId);
            }

            // Apply simple filters
            if (this._filter.HasDisabledAccess)
            {
                query = query.Where(d => d.HasDisabledAccess == true);
            }

            if (this._filter.HasNetwork)
            {
                query = query.Where(d => d.HasNetwork == true);
            }

            if (this._filter.HasPC)
            {
                query = query.Where(d => d.HasPC == true);
            }

            // Finalize the query
            var result = query
                .OrderBy(d => d.AreaId == _areaId ? 0 : 1)
                .ThenBy(d => d.Area.DisplayOrder)
                .ThenBy(d => d.Area.Name)
                .ThenBy(d => d.DisplayOrder)
                .ThenBy(d => d.Name)
                .AsNoTracking()
                .ToArray()
                .Select(CreateBookDeskSelectorItemViewModel)
                .ToArray();

            this.Desks = result;
        }

        /// <summary>
        /// The image URI is built from the configured format with the portal id and the stored
        /// image path, and is null when the desk has no image. Both selection flags start false on
        /// every new item.
        /// </summary>
        private BookDeskSelectorItemViewModel CreateBookDeskSelectorItemViewModel(Desk model)
        {
            return new BookDeskSelectorItemViewModel()
            {
                InformationTappedCommand = this.DeskInformationTappedCommand,
                TappedCommand = this.DeskTappedCommand,
                Id = model.Id,
                Name = model.Name,
                Area = model.Area?.Name,
                ImageUri = String.IsNullOrEmpty(model.ImageUrl)
                    ? null
                    : String.Format(_configuration.DeskImageUriFormatString, _portalId, model.ImageUrl),
                ShowDisabledAccess = this.ShowDisabledAccess,
                HasDisabledAccess = model.HasDisabledAccess,
                HasNetwork = model.HasNetwork,
                HasPC = model.HasPC,
                SharedAvailabilityOffset = _sharedOffset,
                
                IsAllDaySelected = false,
                IsHalfDaySelected = false
            };
        }

        /// <summary>
        /// A missing site gives a null site name and hides disabled-access options.
        /// </summary>
        private void BindSite(DaldeVik context)
        {
            // Note: We need full site to confirm "isDisabledAccessAvailable"
            var site = context.Sites
                .Where(s => s.Id == _siteId)
                .Include(s => s.SiteDetail)
                .AsNoTracking()
                .FirstOrDefault();

            CurrentSiteDisplay = site?.Name;
            ShowDisabledAccess = site?.SiteDetail?.SettingShowDisabledDesks ?? false;

            // Reset filter state
            if (this._filter.HasDisabledAccess
                && !this.ShowDisabledAccess)
            {
                this._filter.HasDisabledAccess = false;
                this.WriteFilter();
                this.BindFilterState();
            }
        }

        /// <summary>
        /// AsEnumerable moves the grouping into memory. Several items for one desk become several
        /// ranges under one key. With no items the dictionary is empty, not null, so ApplyFilter's
        /// Count check works.
        /// </summary>
        private void BindUnavailabilityItems(DaldeVik context)
        {
            _unavailabilityFilters = context.UnavailabilityItems
                .Where(u => u.SiteId == _siteId && u.ServiceType == DalnoZa.Data.Sql.ServiceType.Desk)
                .AsNoTracking()
                .AsEnumerable()
                .GroupBy(u => u.EntityId, u => new Tuple<DateTime, DateTime>(u.From_DateOnly, u.To_DateOnly))
                .ToDictionary(g => g.Key, g => g.ToArray());
        }

        /// <summary>
        /// Uses the first matching service record for the site. With none, the result is an empty
        /// array, so every day looks closed and ApplyFilter lists nothing.
        /// </summary>
        private void BindServiceInfo(DaldeVik context)
        {
            var serviceInfo = context.ServiceInfos
                .Where(si => si.SiteId == _siteId && si.ServiceType == DalnoZa.Data.Sql.ServiceType.Desk)
                .AsNoTracking()
                .FirstOrDefault();

            _serviceInfos = serviceInfo?.ToServiceInfoDays() ?? Array.Empty<ServiceInfoDay>();
        }

        /// <summary>
        /// Opens a new booking for the tapped desk on the site-local Today. The finally block
        /// releases IsBusy even if navigation throws.
        /// </summary>
        private async Task OnDeskTapped(BookDeskSelectorItemViewModel viewModel)
        {
            // Butt guard
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                
                var navObj = new BookDeskViewModel.NewBooking()
                {
                    EntityId = viewModel.Id,
                    Date = this.Today
                };
                await Navigator.Show<BookDeskViewModel>(navObj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the information page for the tapped desk under the same IsBusy guard as the other
        /// handlers.
        /// </summary>
        private async Task OnDeskInformationTapped(BookDeskSelectorItemViewModel viewModel)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                await Navigator.Show<DeskInformationViewModel>(new DeskInformationViewModel.NavObject()
                {
                    DeskId = viewModel.Id
                });
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The callback only replaces and saves the filter. The list changes when the view
        /// reappears, because Refresh then runs InitialBind again and ReadFilter loads the saved
        /// value.
        /// </summary>
        private async Task OnFilter()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                var initObj = new BookDeskSelectorFilterViewModel.InitObj()
                {
                    ShowStartAndEndOptions = false,
                    CurrentFilter = _filter,
                    OnFilterChanged = f =>
                    {
                        _filter = f;
                        WriteFilter();
                    }
                };

                await Navigator.Show<BookDeskSelectorFilterViewModel>(initObj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// An empty or missing setting gives a default filter, and any parse failure falls back to
        /// a default as well, so a bad saved value does not block the page.
        /// </summary>
        private void ReadFilter()
        {
            try
            {
                var savedValue = _settingsService.Get("UserBookDeskFilter");

                this._filter = string.IsNullOrEmpty(savedValue)
                    ? new BookDeskSelectorFilterState()
                    : JsonConvert.DeserializeObject<BookDeskSelectorFilterState>(savedValue);
            }
            catch
            {
                this._filter = new BookDeskSelectorFilterState();
            }
        }

        /// <summary>
        /// A default or null filter is stored as null, which clears the setting. If serialisation
        /// throws, the setting is also cleared, so the next ReadFilter starts from defaults.
        /// </summary>
        private void WriteFilter()
        {
            try
            {
                var writeValue = _filter == null || _filter.IsDefault
                    ? null
                    : JsonConvert.SerializeObject(_filter);
                _settingsService.Set("UserBookDeskFilter", writeValue);
            }
            catch
            {
                _settingsService.Set("UserBookDeskFilter", null);
            }
        }

        /// <summary>
        /// Navigation argument for Init, carrying only the id of the desk whose area is listed
        /// first.
        /// </summary>
        public class InitObj
        {
            public int NearToDeskId { get; set; }
        }
    }
}
