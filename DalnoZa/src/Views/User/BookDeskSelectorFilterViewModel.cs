/*
 * Backs a desk-booking filter screen where the user edits area, start and end time, facility flags
 * and resource types before applying them. Init copies a saved BookDeskSelectorFilterState into
 * the editable properties, then Bind reads site settings, slot length and resource types from a
 * DaldeVik context. The start and end time setters adjust each other, and the resource-type items
 * report selection changes back through a callback. Apply checks the times, builds a new state for
 * the OnFilterChanged callback and closes the page. Reset returns every field to its default, and
 * the area picker opens a list page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared;
using DalnoZa.Views.Shared.Lists;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class BookDeskSelectorFilterViewModel : BaseViewModel
    {
        /// <summary>
        /// Carries what the opener passes to Init: the saved filter, the callback for the applied
        /// result, visibility switches, and the floor-view area that Reset falls back to.
        /// </summary>
        public class InitObj
        {
            public Action<BookDeskSelectorFilterState> OnFilterChanged { get; set; }
            public bool ShowStartAndEndOptions { get; set; } = true;
            public bool ShowArea { get; set; } = true;
            public BookDeskSelectorFilterState CurrentFilter { get; set; }
            public bool IsFloorView { get; set; }
            public FloorplanAreaItemViewModel DefaultFloorplanArea { get; set; }
        }

        /// <summary>
        /// Used for comparing two ResourceTypeViewModel objects.
        /// </summary>
        public class FilterComparer : IEqualityComparer<ResourceTypeViewModel>
        {
            /// <summary>
            /// Two items match when both Id and ResourceType are equal. Two nulls match through the
            /// reference check, and a single null never matches.
            /// </summary>
            public bool Equals(ResourceTypeViewModel x, ResourceTypeViewModel y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null) || ReferenceEquals(y, null)) return false;
                return x.Id == y.Id && x.ResourceType == y.ResourceType;
            }

            /// <summary>
            /// Mixes the Id and ResourceType hashes with XOR, so items that Equals treats as equal
            /// get equal hashes. A null item hashes to 0.
            /// </summary>
            public int GetHashCode(ResourceTypeViewModel obj)
            {
                if (ReferenceEquals(obj, null)) return 0;
                var hashId = obj.Id.GetHashCode();
                var hashType = obj.ResourceType == null ? 0 : obj.ResourceType.GetHashCode();
                return hashId ^ hashType;
            }
        }
        
        private string _areaDisplay;

        /// <summary>
        /// Compared ordinally. A change also notifies IsDefaultArea and IsResetEnabled because both
        /// are derived from this text.
        /// </summary>
        public string AreaDisplay
        {
            get => _areaDisplay;
            private set
            {
                if (string.Equals(_areaDisplay, value, StringComparison.Ordinal))
                    return;

                _areaDisplay = value;
                this.RaisePropertyChanged(nameof(IsDefaultArea), nameof(IsResetEnabled), nameof(AreaDisplay));
            }
        }

        private int? _area;

        /// <summary>
        /// The selected area id, or null for all areas. The all-areas choice in the picker maps to
        /// null here, not to its list id of 0.
        /// </summary>
        public int? Area
        {
            get => _area;
            private set
            {
                if (_area == value)
                    return;

                _area = value;
                this.RaisePropertyChanged(nameof(IsApplyEnabled), nameof(Area));
            }
        }

        /// <summary>
        /// Decided by the display text rather than Area, so in floor view it is false even after
        /// Reset.
        /// </summary>
        public bool IsDefaultArea => AreaDisplay == Strings.AllAreas;

        private bool _showDisabledAccess;
        public bool ShowDisabledAccess
        {
            get => _showDisabledAccess;
            private set
            {
                if(_showDisabledAccess == value)
                    return;
                
                _showDisabledAccess = value;
                RaisePropertyChanged(nameof(ShowDisabledAccess));
            }
        }
        private bool _hasDisabledAccess;
        public bool HasDisabledAccess
        {
            get => _hasDisabledAccess;
            set
            {
                if(_hasDisabledAccess == value)
                    return;

                _hasDisabledAccess = value;
                RaisePropertyChanged(nameof(IsApplyEnabled), nameof(IsResetEnabled), nameof(HasDisabledAccess));
            }
        }
        
        /// <summary>
        /// Filled and emptied in place by OnIsSelectedChanged. Those changes do not pass through
        /// this setter, so they raise no notification.
        /// </summary>
        private List<ResourceTypeItemViewModel> _resourceTypesFilter;

        public List<ResourceTypeItemViewModel> ResourceTypesFilter
        {
            get => _resourceTypesFilter;
            private set
            {
                if(Equals(_resourceTypesFilter,value))
                    return;
                
                _resourceTypesFilter = value;
                RaisePropertyChanged(nameof(ResourceTypesFilter));            
            }
        }

        private ResourceTypeViewModel[] _resourceTypesToFilter;
        /// <summary>
        /// Arrays compare by reference, so each freshly built array from OnIsSelectedChanged raises
        /// these notifications even if its contents are unchanged.
        /// </summary>
        public ResourceTypeViewModel[] ResourceTypesToFilter
        {
            get => _resourceTypesToFilter;
            private set
            {
                if (Equals(_resourceTypesToFilter, value))
                    return;
               
                _resourceTypesToFilter = value;
                RaisePropertyChanged(nameof(FilterResources), nameof(IsApplyEnabled), nameof(IsResetEnabled), nameof(ResourceTypesToFilter));
            }
        }

        private bool _hasNetwork;

        public bool HasNetwork
        {
            get => _hasNetwork;
            set
            {
                if (_hasNetwork == value)
                    return;

                _hasNetwork = value;
                this.RaisePropertyChanged(nameof(IsApplyEnabled), nameof(IsResetEnabled), nameof(HasNetwork));
            }
        }

        private bool _showHasNetwork;

        public bool ShowHasNetwork
        {
            get => _showHasNetwork;
            set
            {
                if (_showHasNetwork == value)
                    return;

                _showHasNetwork = value;
                RaisePropertyChanged(nameof(ShowHasNetwork));
            }
        }

        private bool _hasPC;

        public bool HasPC
        {
            get => _hasPC;
            set
            {
                if (_hasPC == value)
                    return;

                _hasPC = value;
                this.RaisePropertyChanged(nameof(IsApplyEnabled), nameof(IsResetEnabled), nameof(HasPC));
            }
        }

        private bool _showHasPC;

        public bool ShowHasPC
        {
            get => _showHasPC;
            set
            {
                if (_showHasPC == value)
                    return;

                _showHasPC = value;
                RaisePropertyChanged(nameof(ShowHasPC));
            }
        }

        /// <summary>
        /// True only for a non-empty array. Null after Reset and an empty array after deselecting
        /// everything both give false.
        /// </summary>
        public bool FilterResources => ResourceTypesToFilter != null && ResourceTypesToFilter.Length > 0;

        private bool _hasResourceFilter;

        /// <summary>
        /// Set from the saved filter in Init and from the selection count in OnIsSelectedChanged.
        /// When true, OnApplyFilter falls back to the saved resource filters if
        /// ResourceTypesToFilter is empty.
        /// </summary>
        public bool HasResourceFilter
        {
            get => _hasResourceFilter;
            set
            {
                if (_hasResourceFilter == value)
                    return;

                _hasResourceFilter = value;
                RaisePropertyChanged(nameof(IsApplyEnabled), nameof(IsResetEnabled), nameof(HasResourceFilter));
            }
        }

        private bool _toReset;

        /// <summary>
        /// False until OnResetFilter sets it. While it is false, IsResetEnabled is true whatever
        /// the other fields hold.
        /// </summary>
        public bool ToReset
        {
            get => _toReset;
            set
            {
                if (_toReset == value)
                    return;

                _toReset = value;
                this.RaisePropertyChanged(nameof(IsApplyEnabled), nameof(IsResetEnabled), nameof(ToReset));
            }
        }

        private ResourceTypeItemViewModel[] _resourceTypes;

        public ResourceTypeItemViewModel[] ResourceTypes
        {
            get => _resourceTypes;
            private set
            {
                if (Equals(_resourceTypes, value))
                    return;

                _resourceTypes = value;
                this.RaisePropertyChanged(nameof(ResourceTypes));
            }
        }

        private FloorplanAreaItemViewModel _defaultFloorplanArea;

        public FloorplanAreaItemViewModel DefaultFloorplanArea
        {
            get => _defaultFloorplanArea;
            private set
            {
                if (Equals(_defaultFloorplanArea, value))
                    return;

                _defaultFloorplanArea = value;
                this.RaisePropertyChanged(nameof(DefaultFloorplanArea));
            }
        }

        private bool _isFloorView;

        public bool IsFloorView
        {
            get => _isFloorView;
            private set
            {
                if (_isFloorView == value)
                    return;

                _isFloorView = value;
                this.RaisePropertyChanged(nameof(IsFloorView));
            }
        }

        private bool _showArea;

        public bool ShowArea
        {
            get => _showArea;
            private set
            {
                if (_showArea == value)
                    return;

                _showArea = value;
                this.RaisePropertyChanged(nameof(ShowArea));
            }
        }

        private bool _showStartAndEndOptions;

        public bool ShowStartAndEndOptions
        {
            get => _showStartAndEndOptions;
            private set
            {
                if (_showStartAndEndOptions == value)
                    return;

                _showStartAndEndOptions = value;
                this.RaisePropertyChanged(nameof(ShowStartAndEndOptions));
            }
        }

        /// <summary>
        /// Changing the start keeps the booked length when possible. _startTime is stored before
        /// EndTime is assigned below, so the EndTime setter sees a start and does not shift it
        /// back.
        /// </summary>
        private TimeSpan? _startTime;

        public TimeSpan? StartTime
        {
            get => _startTime;
            set
            {
                if (_startTime == value)
                    return;

                var oldStartTime = _startTime;

                _startTime = value;
                this.RaisePropertyChanged(nameof(StartTimeDisplay), nameof(IsDefaultStartTime), nameof(IsResetEnabled), nameof(IsApplyEnabled), nameof(StartTime));

                if (value == null)
                    return; // Not logic to adjust end time if start time not set.

                // Shift end time to match; if we can!
                if (oldStartTime != null && EndTime != null)
                {
                    // Uses the midnight-safe end so that an end of 00:00 counts as the end of the
                    // day. A negative length is clamped to zero.
                    var delta = EndTime_MidnightSafe.Value.Subtract(oldStartTime.Value);
                    if (delta < TimeSpan.Zero)
                        delta = TimeSpan.Zero;

                    // For example, with an old start of 09:00 and an end of 10:30, the length is
                    // 1:30, so a new start of 11:00 gives an end of 12:30.
                    var newEndTime = value.Value.Add(delta);

                    // Any result at or beyond MidnightEnd is stored as 00:00, which
                    // EndTime_MidnightSafe reads back as the end of the day.
                    EndTime = newEndTime < Constants.MidnightEnd // Clamped at end of day
                        ? newEndTime
                        : TimeSpan.Zero;
                }

                // If we couldn't shift the end then just add an hour.
                if (EndTime == null)
                {
                    // Reached when there was no previous start or no end. For example, a start of
                    // 10:00 gives an end of 11:00.
                    var newEndTime = value.Value.Add(TimeSpan.FromHours(1));

                    EndTime = newEndTime < Constants.MidnightEnd // Clamped at end of day
                        ? newEndTime
                        : TimeSpan.Zero;
                }
            }
        }

        /// <summary>
        /// Adds the span to today's date so the standard "t" format prints it in the current
        /// culture's short time style.
        /// </summary>
        public string StartTimeDisplay =>
            StartTime == null
                ? Strings.BookRoomSelectorFilter_StartTimePlaceholder
                : (DateTime.Today.Add(StartTime.Value)).ToString("t");

        public bool IsDefaultStartTime => StartTime == null;

        private TimeSpan? _endTime;

        /// <summary>
        /// Setting an end with no start fills in a start one hour earlier. Init relies on this too:
        /// a saved filter with an end but no start gets a derived start.
        /// </summary>
        public TimeSpan? EndTime
        {
            get => _endTime;
            set
            {
                if (_endTime == value)
                    return;

                _endTime = value;
                this.RaisePropertyChanged(nameof(EndTime_MidnightSafe), nameof(EndTimeDisplay), nameof(IsDefaultEndTime), nameof(IsResetEnabled),
                    nameof(IsApplyEnabled), nameof(EndTime));

                if (value == null)
                    return; // Nothing to do - end time empty.

                // Shift start so end is the other side!
                if (StartTime == null)
                {
                    // An end of 00:00 is read as MidnightEnd before the hour is subtracted. For
                    // example, an end of 00:30 would give -0:30, which is clamped to 00:00.
                    var newStartTime = (value == TimeSpan.Zero ? Constants.MidnightEnd : value.Value)
                        .Subtract(TimeSpan.FromHours(1));
                    if(newStartTime < TimeSpan.Zero)
                        newStartTime = TimeSpan.Zero;

                    // Because EndTime is already stored, the StartTime setter finds no old start
                    // and an existing end, so it changes nothing and the two setters do not loop.
                    StartTime = newStartTime;
                }
            }
        }

        // If Midnight, return overflow midnight instead; otherwise the end time
        public TimeSpan? EndTime_MidnightSafe => EndTime == TimeSpan.Zero ? Constants.MidnightEnd : EndTime;

        public string EndTimeDisplay =>
            EndTime == null
                ? Strings.BookRoomSelectorFilter_StartTimePlaceholder
                : (DateTime.Today.Add(EndTime.Value)).ToString("t");

        public bool IsDefaultEndTime => EndTime == null;

        /// <summary>
        /// The default of 15 minutes stays when the site has no desk service row.
        /// </summary>
        private int _slotMins = 15;

        public int SlotMins
        {
            get => _slotMins;
            private set
            {
                if (_slotMins == value)
                    return;

                _slotMins = value;
                this.RaisePropertyChanged(nameof(SlotMins));
            }
        }

        private bool _isBusy;

        public bool IsBusy
        {
            get => _isBusy;
            private set
            {
                if (_isBusy == value)
                    return;

                _isBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Reads _currentFilter, so Init must run before anything reads this property.
        /// </summary>
        public bool IsApplyEnabled
        {
            get
            {
                if (Area == _currentFilter.AreaId 
                    && StartTime == _currentFilter.StartTime
                    && EndTime == _currentFilter.EndTime 
                    && HasDisabledAccess == _currentFilter.HasDisabledAccess
                    && HasPC == _currentFilter.HasPC
                    && HasNetwork == _currentFilter.HasNetwork
                    && !FilterResources
                    && HasResourceFilter
                    && HasResourceFilter == FilterResources)
                {
                    return ToReset;
                }
                return true;
            }
        }

        /// <summary>
        /// True when any field is away from its default, including a non-default area display, a
        /// set time, a flag, or a resource filter.
        /// </summary>
        public bool IsResetEnabled => !IsDefaultArea
                                      || !IsDefaultStartTime
                                      || !IsDefaultEndTime
                                      || HasDisabledAccess
                                      || HasPC
                                      || HasNetwork
                                      || FilterResources
                                      || HasResourceFilter
                                      || !ToReset;
        
        private ICommand _chooseAreaCommand;

        public ICommand ChooseAreaCommand
        {
            get => _chooseAreaCommand;
            private set
            {
                if (Equals(_chooseAreaCommand, value))
                    return;

                _chooseAreaCommand = value;
                this.RaisePropertyChanged(nameof(ChooseAreaCommand));
            }
        }

        private ICommand _applyFilterCommand;

        public ICommand ApplyFilterCommand
        {
            get => _applyFilterCommand;
            private set
            {
                if (Equals(_applyFilterCommand, value))
                    return;

                _applyFilterCommand = value;
                RaisePropertyChanged(nameof(ApplyFilterCommand));
            }
        }

        private ICommand _resetFilterCommand;

        public ICommand ResetFilterCommand
        {
            get => _resetFilterCommand;
            private set
            {
                if (Equals(_resetFilterCommand, value))
                    return;

                _resetFilterCommand = value;
                this.RaisePropertyChanged(nameof(ResetFilterCommand));
            }
        }

        private readonly ISettingsService _settingsService;
        private readonly IAlertService _alertService;

        private BookDeskSelectorFilterState _currentFilter;
        private Action<BookDeskSelectorFilterState> _onFilterChanged;
        private int _siteId;

        /// <summary>
        /// Each command wraps its async handler in a lambda that drops the returned Task.
        /// Overlapping runs are held off by the IsBusy check inside each handler, not by the
        /// command.
        /// </summary>
        public BookDeskSelectorFilterViewModel(ISettingsService settingsService, IAlertService alertService)
        {
            _settingsService = settingsService;
            _alertService = alertService;
            ChooseAreaCommand = new Command(() => OnChooseArea()); // Async command can't be awaited; (shows CW!)
            ResetFilterCommand = new Command(OnResetFilter);
            ApplyFilterCommand = new Command(() => OnApplyFilter()); // Async command can't be awaited; (shows CW!)
        }

        /// <summary>
        /// Must be called before the screen is used. The view model has no state to work with until
        /// it runs.
        /// </summary>
        public void Init(InitObj initObj)
        {
            // Stored first because the property setters below notify IsApplyEnabled, which reads
            // this field.
            _currentFilter = initObj.CurrentFilter;
            _onFilterChanged = initObj.OnFilterChanged;
            ShowArea = initObj.ShowArea;

            Area = _currentFilter.AreaId;
            AreaDisplay = _currentFilter.AreaId.HasValue ? _currentFilter.AreaDisplay : Strings.AllAreas;
            ShowStartAndEndOptions = initObj.ShowStartAndEndOptions;
            // If the saved filter has a start but no end, the StartTime setter adds a one-hour
            // end. The next line then sets the end back to the saved null.
            StartTime = _currentFilter.StartTime;
            EndTime = _currentFilter.EndTime;
            HasNetwork = _currentFilter.HasNetwork;
            HasPC = _currentFilter.HasPC;
            HasDisabledAccess = _currentFilter.HasDisabledAccess;
            HasResourceFilter = _currentFilter.ResourceTypeFilters != null && _currentFilter.ResourceTypeFilters.Length > 0;
            // If no site id is saved, int.MinValue is used, and the site-specific queries in Bind
            // compare against that value.
            _siteId = _settingsService.GetInt("currentSiteId") ?? int.MinValue;
            IsFloorView = initObj.IsFloorView;
            DefaultFloorplanArea = initObj.DefaultFloorplanArea;

            // Runs last because BindResourceTypes reads _currentFilter and the binders read
            // _siteId, both set above.
            Bind();
        }

        private void Bind()
        {
            // A single context is shared by the three lookups and disposed once they finish.
            using (var context = new DaldeVik())
            {
                BindSiteDetails(context);
                BindServiceInfo(context);
                BindResourceTypes(context);
            }
        }

        private void BindSiteDetails(DaldeVik context)
        {
            // The disabled-access option stays hidden when no SiteDetails row exists for the site.
            var siteDetail = context.SiteDetails.Where(d => d.Id == _siteId).AsNoTracking().FirstOrDefault();
            ShowDisabledAccess = siteDetail != null && siteDetail.SettingShowDisabledDesks;
        }

        private void BindServiceInfo(DaldeVik context)
        {
            // Get service info for site
            var serviceInfo = context.ServiceInfos.Where(si => si.SiteId == _siteId && si.ServiceType == ServiceType.Desk).AsNoTracking().FirstOrDefault();
            // Uses the first desk service row for the site. Without one, the slot length stays at
            // 15 minutes.
            SlotMins = serviceInfo?.SlotMins ?? 15;
        }
        private void BindResourceTypes(DaldeVik context)
        {
            // Collects the distinct resource type ids used by any desk resource in the table. It
            // then runs one ResourceTypes query per id to get its name.
            var resourceTypeIds = context.DeskResources.Select(a => a.ResourceTypeId).Distinct().ToArray();
            var resourceTypeList = new List<ResourceTypeViewModel>();
            foreach (var resourceType in resourceTypeIds)
            {
                resourceTypeList.Add(context.ResourceTypes.Select(a => new ResourceTypeViewModel
                {
                    Id = a.Id,
                    ResourceType = a.Name
                }).AsNoTracking().FirstOrDefault(a=> a.Id == resourceType));
            }

            var resourceTypeFilters = new List<ResourceTypeItemViewModel>();
            foreach (var resType in resourceTypeList)
            {
                if(resType.ResourceType.ToString().Contains("PC"))
                    ShowHasPC = false;
                if(resType.ResourceType.ToString().Contains("Network"))
                    ShowHasNetwork = false;

                // Marked selected when its Id appears in the saved filter, so earlier choices show
                // as ticked when the screen opens.
                var resourceType = false;

                if (_currentFilter.ResourceTypeFilters != null)
                {
                    for (int i = 0; i < _currentFilter.ResourceTypeFilters.Count(); i++)
                    {
                        if (_currentFilter.ResourceTypeFilters[i].Id == resType.Id)
                            resourceType = true;
                    }
                }

                resourceTypeFilters.Add(new ResourceTypeItemViewModel
                {
                    Id = resType.Id,
                    ResourceType = resType.ResourceType,
                    ResourceSelected = resourceType,
                    IsSelectedChanged = OnIsSelectedChanged
                });
            }
            ResourceTypes = resourceTypeFilters.ToArray();
            // Starts empty even when items are preselected. ResourceTypesToFilter therefore stays
            // unset until a selection changes, and OnApplyFilter covers that case with the saved
            // filters.
            ResourceTypesFilter = new List<ResourceTypeItemViewModel>();
        }

        /// <summary>
        /// Called by any item whose selection changes. It rescans every item rather than only the
        /// one that changed. For example, ticking A and B leaves the list as [A, B], and unticking
        /// both leaves an empty array with HasResourceFilter false.
        /// </summary>
        private void OnIsSelectedChanged()
        {
            foreach (var resourceType in ResourceTypes)
            {
                // Contains and Remove use the item type's default equality. The Contains check
                // keeps each item from being added twice.
                if (resourceType.ResourceSelected && !ResourceTypesFilter.Contains(resourceType))
                    ResourceTypesFilter.Add(resourceType);
                if (!resourceType.ResourceSelected && ResourceTypesFilter.Contains(resourceType))
                    ResourceTypesFilter.Remove(resourceType);
            }
            // Builds a fresh array of plain ResourceTypeViewModel values, and that is what
            // OnApplyFilter hands on.
            ResourceTypesToFilter = ResourceTypesFilter.Select(a => new ResourceTypeViewModel
            {
                Id = a.Id,
                ResourceType = a.ResourceType
            }).ToArray();

            HasResourceFilter = ResourceTypesToFilter.Length > 0;
        }
        
        /// <summary>
        /// In floor view the area resets to DefaultFloorplanArea, which therefore has to be set
        /// through Init. Otherwise it resets to all areas.
        /// </summary>
        private void OnResetFilter()
        {
            if (IsFloorView)
            {
                Area = DefaultFloorplanArea.Id;
                AreaDisplay = DefaultFloorplanArea.Name;
            }
            else
            {
                Area = null;
                AreaDisplay = Strings.AllAreas;
            }
            // Both time setters return at once on null, so clearing them triggers no automatic
            // shift.
            StartTime = null;
            EndTime = null;
            HasNetwork = false;
            HasPC = false;
            HasDisabledAccess = false;
            // Only ResourceTypesToFilter is cleared here. ResourceTypesFilter keeps its items
            // until the next OnIsSelectedChanged.
            ResourceTypesToFilter = null;
            foreach (var resourceType in ResourceTypes)
            {
                resourceType.ResourceSelected = false;
            }
            ToReset = true;

            HasResourceFilter = false;
        }

        /// <summary>
        /// The IsBusy check ignores repeated taps while the picker is being prepared or shown.
        /// </summary>
        private async Task OnChooseArea()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {

                ListItemViewModel[] areas;
                using (var context = new DaldeVik())
                {
                    // Create list from context
                    areas = context.Areas.Include(a => a.Desks).Where(a => a.SiteId == _siteId && a.RestrictedForUser == false && a.Desks.Any()).OrderBy(a => a.DisplayOrder).ThenBy(a => a.Name)
                        .AsNoTracking().ToArray()
                        .Select(a =>
                        {
                            var areaVm = new ListItemViewModel {Id = a.Id, Name = a.Name};
                            areaVm.IsSelected = Area == a.Id;
                            return areaVm;
                        }).ToArray();
                }

                // If they can see "All areas" add it as first item in list
                var allAreasVm = new ListItemViewModel {Id = 0, Name = Strings.AllAreas, IsSelected = AreaDisplay == Strings.AllAreas};
                // Floor view offers only real areas, so any pick there sets a concrete area id.
                var itemsToShow = IsFloorView ? areas : (new[] {allAreasVm}).Concat(areas).ToArray();

                // Navigate
                var initObj = new StringListSelectorViewModel.InitObj
                {
                    Title = Strings.BookRoomSelectorFilter_AreaLabel,
                    Items = itemsToShow,
                    OnItemSelectedAction = i =>
                    {
                        // Outside floor view, any item whose name equals Strings.AllAreas is
                        // treated as the all-areas entry.
                        if (i.Name == Strings.AllAreas && !IsFloorView)
                        {
                            Area = null;
                            AreaDisplay = Strings.AllAreas;
                        }
                        else
                        {
                            Area = i.Id;
                            AreaDisplay = i.Name;
                        }
                    }
                };

                // IsBusy stays set until Show's task completes. The finally block clears it even
                // if Show throws.
                await Navigator.Show<StringListSelectorViewModel>(initObj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Checks the times, tidies the resource filter, hands a new state to the callback, then
        /// closes the page.
        /// </summary>
        private async Task OnApplyFilter()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Uses the midnight-safe end so an end of 00:00 counts as later than any start.
                // For example, 22:00 to 00:00 passes.
                TimeSpan? end = EndTime_MidnightSafe;
                var start = StartTime;
                // A lifted comparison with either side null is false, so the alert shows only when
                // both times are set and the end is not after the start. For example, 10:00 to
                // 09:00 is rejected, and the finally block still clears IsBusy.
                if (end <= start)
                {
                    await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime, Strings.Dialog_OkButton);
                    return;
                }

                if (HasResourceFilter)
                {
                    if (ResourceTypesToFilter != null && ResourceTypesToFilter.Length > 0)
                    {
                        var comparer = new FilterComparer();
                        // Removes duplicates by Id and ResourceType using FilterComparer.
                        ResourceTypesToFilter = ResourceTypesToFilter.Distinct(comparer).ToArray();
                    }
                    else
                        ResourceTypesToFilter = _currentFilter.ResourceTypeFilters;
                }

                // Area text and site id are stored only when a specific area is chosen. EndTime is
                // stored as entered, so a midnight end stays 00:00. An empty resource list is
                // stored as null.
                var filter = new BookDeskSelectorFilterState
                {
                    AreaId = Area,
                    AreaDisplay = Area == null ? null : AreaDisplay,
                    SiteId = Area == null ? (int?) null : _siteId,
                    StartTime = StartTime,
                    EndTime = EndTime,
                    HasNetwork = HasNetwork,
                    HasPC = HasPC,
                    HasDisabledAccess = HasDisabledAccess,
                    ResourceTypeFilters = ResourceTypesToFilter != null && ResourceTypesToFilter.Length > 0 ? ResourceTypesToFilter : null
                };

                    _onFilterChanged?.Invoke(filter);
                    Navigator.Close();
            }
            catch (Exception)
            {
                // Any exception is swallowed. The callback and the page close are skipped, and the
                // finally block still clears IsBusy.
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
