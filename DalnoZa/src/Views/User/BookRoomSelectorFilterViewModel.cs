/*
 * Backs a booking filter screen that narrows rooms by area, start and end time, attendee count and
 * resource types such as projector or video conference. Init copies a BookRoomSelectorFilterState
 * into bindable properties, then Bind reads site settings, slot length and the resource types in
 * use from a DaldeVik context. The area and attendee commands open a StringListSelectorViewModel
 * whose callback writes back into Area or Attendees, while the resource item callbacks keep
 * ResourceTypesFilter and ResourceTypesToFilter in step with the ticked items. Applying checks
 * that the end comes after the start, builds a new state, passes it to the callback given to Init
 * and closes the screen. Init must run before bindings read IsApplyEnabled, which dereferences the
 * stored filter.
 */
using System;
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
    public class BookRoomSelectorFilterViewModel : BaseViewModel
    {
        private string _areaDisplay;

        public string AreaDisplay
        {
            get => _areaDisplay;
            private set
            {
                // Each setter here returns early on an unchanged value, so no change notifications
                // fire and derived properties such as IsResetEnabled are recomputed only on real
                // changes.
                if (string.Equals(_areaDisplay, value, StringComparison.Ordinal)) return;

                _areaDisplay = value;
                // IsDefaultArea has no setter of its own and is derived from this value, so it is
                // notified here along with the Reset state.
                OnPropertyChanged(nameof(IsDefaultArea));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(AreaDisplay));
            }
        }

        private int? _area;

        public int? Area
        {
            get => _area;
            private set
            {
                if (Equals(_area, value)) return;

                _area = value;
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(Area));
            }
        }

        /// <summary>
        /// Compares the shown text, not Area; Init, reset and the area picker set it to
        /// Strings.AllAreas whenever they leave Area null.
        /// </summary>
        public bool IsDefaultArea => AreaDisplay == Strings.AllAreas;

        private int? _attendees;

        public int? Attendees
        {
            get => _attendees;
            private set
            {
                if (Equals(_attendees, value)) return;

                _attendees = value;
                OnPropertyChanged(nameof(AttendeesDisplay));
                OnPropertyChanged(nameof(IsDefaultAttendees));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(Attendees));
            }
        }

        /// <summary>
        /// Null shows the placeholder text; otherwise the count is formatted with "D", so 12 shows
        /// as "12".
        /// </summary>
        public string AttendeesDisplay => Attendees == null 
            ? Strings.BookRoomSelectorFilter_AttendeesPlaceholder
            : ((int) Attendees).ToString("D");

        public bool IsDefaultAttendees => !Attendees.HasValue;

        private bool _showDisabledAccess;

        /// <summary>
        /// ShowDisabledAccess, ShowVideoConference and ShowProjector only control whether an option
        /// is offered; they are set during Bind and, unlike the Has flags, are not read by
        /// IsApplyEnabled or IsResetEnabled.
        /// </summary>
        public bool ShowDisabledAccess
        {
            get => _showDisabledAccess;
            set
            {
                if (_showDisabledAccess == value) return;

                _showDisabledAccess = value;
                OnPropertyChanged(nameof(ShowDisabledAccess));
            }
        }

        private bool _hasDisabledAccess;

        public bool HasDisabledAccess
        {
            get => _hasDisabledAccess;
            set
            {
                if (_hasDisabledAccess == value) return;

                _hasDisabledAccess = value;
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(HasDisabledAccess));
            }
        }

        private bool _hasVideoConference;

        public bool HasVideoConference
        {
            get => _hasVideoConference;
            set
            {
                if (_hasVideoConference == value) return;

                _hasVideoConference = value;
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(HasVideoConference));
            }
        }

        private bool _showVideoConference;

        public bool ShowVideoConference
        {
            get => _showVideoConference;
            set
            {
                if (_showVideoConference == value) return;

                _showVideoConference = value;
                OnPropertyChanged(nameof(ShowVideoConference));
            }
        }

        private bool _hasProjector;

        public bool HasProjector
        {
            get => _hasProjector;
            set
            {
                if (_hasProjector == value) return;

                _hasProjector = value;
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(HasProjector));
            }
        }

        private bool _showProjector;

        public bool ShowProjector
        {
            get => _showProjector;
            set
            {
                if (_showProjector == value) return;

                _showProjector = value;
                OnPropertyChanged(nameof(ShowProjector));
            }
        }

        /// <summary>
        /// Working list of the ticked resource items, kept in step with each item's
        /// ResourceSelected by OnIsSelectedChanged; items are added and removed in place, so this
        /// setter fires only when a new list is assigned.
        /// </summary>
        private System.Collections.Generic.List<ResourceTypeItemViewModel> _resourceTypesFilter;
        public System.Collections.Generic.List<ResourceTypeItemViewModel> ResourceTypesFilter
        {
            get => _resourceTypesFilter;
            private set
            {
                if (Equals(_resourceTypesFilter, value)) return;

                _resourceTypesFilter = value;
                OnPropertyChanged(nameof(ResourceTypesFilter));
            }
        }

        /// <summary>
        /// Plain copies of the ticked items; OnIsSelectedChanged replaces the whole array, which is
        /// what renotifies FilterResources, Apply and Reset.
        /// </summary>
        private ResourceTypeViewModel[] _resourceTypesToFilter;
        public ResourceTypeViewModel[] ResourceTypesToFilter
        {
            get => _resourceTypesToFilter;
            private set
            {
                if (Equals(_resourceTypesToFilter, value)) return;

                _resourceTypesToFilter = value;
                OnPropertyChanged(nameof(FilterResources));
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(ResourceTypesToFilter));
            }
        }

        /// <summary>
        /// True only for a non-null, non-empty array, so both the null set by reset and an empty
        /// array from unticking everything count as no resource filter.
        /// </summary>
        public bool FilterResources => ResourceTypesToFilter != null && ResourceTypesToFilter.Any();

        private bool _hasResourceFilter;
        /// <summary>
        /// Set in Init from whether the incoming filter had any resource types and cleared by
        /// reset, so it tracks the starting state while FilterResources tracks the current ticks.
        /// </summary>
        public bool HasResourceFilter
        {
            get => _hasResourceFilter;
            set
            {
                if (_hasResourceFilter == value) return;

                _hasResourceFilter = value;
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(HasResourceFilter));
            }
        }

        /// <summary>
        /// Set by reset and never set back to false anywhere in this class, so after a reset it
        /// keeps feeding IsApplyEnabled and IsResetEnabled.
        /// </summary>
        private bool _toReset;
        public bool ToReset
        {
            get => _toReset;
            set
            {
                if (_toReset == value) return;

                _toReset = value;
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(ToReset));
            }
        }

        /// <summary>
        /// Every resource type found on room resources, each carrying OnIsSelectedChanged as its
        /// callback; ResourceTypesFilter holds the ticked subset of these same instances.
        /// </summary>
        private ResourceTypeItemViewModel[] _resourceTypes;

        public ResourceTypeItemViewModel[] ResourceTypes
        {
            get => _resourceTypes;
            private set
            {
                if (Equals(_resourceTypes, value)) return;

                _resourceTypes = value;
                OnPropertyChanged(nameof(ResourceTypes));
            }
        }

        private FloorplanAreaItemViewModel _defaultFloorplanArea;

        public FloorplanAreaItemViewModel DefaultFloorplanArea
        {
            get => _defaultFloorplanArea;
            private set
            {
                if (Equals(_defaultFloorplanArea, value)) return;

                _defaultFloorplanArea = value;
                OnPropertyChanged(nameof(DefaultFloorplanArea));
            }
        }

        private bool _isFloorView;

        public bool IsFloorView
        {
            get => _isFloorView;
            private set
            {
                if (_isFloorView == value) return;

                _isFloorView = value;
                OnPropertyChanged(nameof(IsFloorView));
            }
        }

        private bool _showArea;

        public bool ShowArea
        {
            get => _showArea;
            private set
            {
                if (_showArea == value) return;

                _showArea = value;
                OnPropertyChanged(nameof(ShowArea));
            }
        }

        private bool _showStartAndEndOptions;

        public bool ShowStartAndEndOptions
        {
            get => _showStartAndEndOptions;
            private set
            {
                if (_showStartAndEndOptions == value) return;

                _showStartAndEndOptions = value;
                OnPropertyChanged(nameof(ShowStartAndEndOptions));
            }
        }

        /// <summary>
        /// Changing the start also moves or fills in the end so the two stay a sensible range; the
        /// EndTime setter in turn fills in a missing start.
        /// </summary>
        private TimeSpan? _startTime;

        public TimeSpan? StartTime
        {
            get => _startTime;
            set
            {
                // Stops work when the same value is bound back, and keeps the two setters from
                // re-running each other when EndTime assigns a start.
                if (_startTime == value) return;

                // Captured before overwriting so the existing duration can be measured from the
                // old start.
                var previousStartTime = _startTime;

                _startTime = value;
                OnPropertyChanged(nameof(StartTimeDisplay));
                OnPropertyChanged(nameof(IsDefaultStartTime));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(StartTime));

                // Clearing the start leaves the end time as it is.
                if (value != null)
                {
                    if (previousStartTime != null && EndTime != null)
                    {
                        // Adjust the end time by the difference between the new start time and the current start time.
                        // This is to shift the end time along to keep it a sensible time after the time filter was changed.
                        var timeToAdd = EndTime_MidnightSafe.Value.Subtract(previousStartTime.Value);
                        // An end earlier than the old start would give a negative gap, which is
                        // clamped so the new end equals the new start.
                        if (timeToAdd < TimeSpan.Zero) timeToAdd = TimeSpan.Zero;
                        // Example: start 09:00 and end 10:30, with the start moved to 11:00, adds
                        // 1:30 and gives an end of 12:30.
                        var newValue = value.Value.Add(timeToAdd);
                        // _startTime is already assigned, so the EndTime setter sees a non-null
                        // start and does not set the start back; a result at or past
                        // Constants.MidnightEnd is stored as TimeSpan.Zero.
                        EndTime = newValue < Constants.MidnightEnd ? newValue : TimeSpan.Zero;
                    }
                    else if (EndTime == null)
                    {
                        // No end time set, so start with a 1 hour difference between start and end units.
                        var newValue = value.Value.Add(TimeSpan.FromHours(1));
                        // With no end yet, a start of 14:00 gives an end of 15:00; a start within
                        // the last hour wraps to zero, which EndTime_MidnightSafe reads as the end
                        // of the day.
                        EndTime = newValue < Constants.MidnightEnd ? newValue : TimeSpan.Zero;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the time of day to today's date so the current culture's short time pattern "t" can
        /// format it.
        /// </summary>
        public string StartTimeDisplay => StartTime.HasValue
            ? (DateTime.Today + StartTime.Value).ToString("t")
            : Strings.BookRoomSelectorFilter_StartTimePlaceholder;

        public bool IsDefaultStartTime => StartTime == null;

        private TimeSpan? _endTime;

        /// <summary>
        /// Setting an end with no start fills the start one hour earlier; the StartTime setter it
        /// calls sees a null previous start and a non-null end, so neither of its branches runs and
        /// the two setters do not loop.
        /// </summary>
        public TimeSpan? EndTime
        {
            get => _endTime;
            set
            {
                if (_endTime == value) return;

                _endTime = value;
                // EndTime_MidnightSafe is derived from the raw value, so it is renotified with the
                // display and flag properties.
                OnPropertyChanged(nameof(EndTime_MidnightSafe));
                OnPropertyChanged(nameof(EndTimeDisplay));
                OnPropertyChanged(nameof(IsDefaultEndTime));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(EndTime));

                if (value != null && StartTime == null)
                {
                    // Start with a 1 hour difference between start and end units.
                    var endTimeHandlingMidnight = value.Value == TimeSpan.Zero ? Constants.MidnightEnd : value.Value;
                    // An end of 00:00 was swapped for Constants.MidnightEnd, so the start lands
                    // one hour before the end of the day instead of going negative.
                    var newValue = endTimeHandlingMidnight.Subtract(TimeSpan.FromHours(1));
                    // A negative result clamps to zero: an end of 00:30 gives minus 30 minutes, so
                    // the start becomes 00:00.
                    StartTime = newValue < TimeSpan.Zero ? TimeSpan.Zero : newValue;
                }
            }
        }

        /// <summary>
        /// Midnight is stored as TimeSpan.Zero, which would compare before any start; this view
        /// swaps it for Constants.MidnightEnd so comparisons and duration maths treat it as the end
        /// of the day, and null stays null.
        /// </summary>
        public TimeSpan? EndTime_MidnightSafe => EndTime == TimeSpan.Zero
            ? Constants.MidnightEnd
            : EndTime;

        public string EndTimeDisplay => EndTime.HasValue
            ? (DateTime.Today + EndTime.Value).ToString("t")
            : Strings.BookRoomSelectorFilter_StartTimePlaceholder;

        public bool IsDefaultEndTime => EndTime == null;

        /// <summary>
        /// Booking slot length in minutes, 15 until BindServiceInfo reads the site's room service.
        /// </summary>
        private int _slotMins = 15;

        public int SlotMins
        {
            get => _slotMins;
            private set
            {
                if (_slotMins == value) return;

                _slotMins = value;
                OnPropertyChanged(nameof(SlotMins));
            }
        }

        /// <summary>
        /// While true, the area, attendee and apply handlers return at once, so repeated taps do
        /// not open a second selector or apply twice.
        /// </summary>
        private bool _isBusy;

        public bool IsBusy
        {
            get => _isBusy;
            private set
            {
                if (_isBusy == value) return;

                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Compares each editable value with the filter passed to Init, so it needs _currentFilter
        /// set; the resource terms combine HasResourceFilter with FilterResources, and a pending
        /// reset also enables it.
        /// </summary>
        public bool IsApplyEnabled =>
            Area                   != _currentFilter.AreaId           ||
            StartTime              != _currentFilter.StartTime        ||
            EndTime                != _currentFilter.EndTime          ||
            Attendees              != _currentFilter.Attendees        ||
            HasDisabledAccess      != _currentFilter.HasDisabledAccess||
            HasProjector           != _currentFilter.HasProjector     ||
            HasVideoConference     != _currentFilter.HasVideoConference ||
            FilterResources||
            !HasResourceFilter ||
            HasResourceFilter      != FilterResources                 ||
            ToReset;

        /// <summary>
        /// Compares with defaults rather than the applied filter: any non-default area, time or
        /// attendee value, any Has flag, any ticked or incoming resource filter, or ToReset being
        /// false enables it.
        /// </summary>
        public bool IsResetEnabled =>
            !IsDefaultArea ||
            !IsDefaultStartTime ||
            !IsDefaultEndTime ||
            !IsDefaultAttendees ||
            HasDisabledAccess ||
            HasProjector ||
            HasVideoConference ||
            FilterResources||
            HasResourceFilter ||
            !ToReset;

        private ICommand _chooseAreaCommand;

        public ICommand ChooseAreaCommand
        {
            get => _chooseAreaCommand;
            private set
            {
                if (Equals(_chooseAreaCommand, value)) return;

                _chooseAreaCommand = value;
                OnPropertyChanged(nameof(ChooseAreaCommand));
            }
        }

        private ICommand _chooseAttendeesCommand;

        public ICommand ChooseAttendeesCommand
        {
            get => _chooseAttendeesCommand;
            private set
            {
                if (Equals(_chooseAttendeesCommand, value)) return;

                _chooseAttendeesCommand = value;
                OnPropertyChanged(nameof(ChooseAttendeesCommand));
            }
        }

        private ICommand _applyFilterCommand;

        public ICommand ApplyFilterCommand
        {
            get => _applyFilterCommand;
            private set
            {
                if (Equals(_applyFilterCommand, value)) return;

                _applyFilterCommand = value;
                OnPropertyChanged(nameof(ApplyFilterCommand));
            }
        }

        private ICommand _resetFilterCommand;

        public ICommand ResetFilterCommand
        {
            get => _resetFilterCommand;
            private set
            {
                if (Equals(_resetFilterCommand, value)) return;

                _resetFilterCommand = value;
                OnPropertyChanged(nameof(ResetFilterCommand));
            }
        }

        /// <summary>
        /// The attendee picker offers 1 up to this number, after a placeholder entry that clears
        /// the value.
        /// </summary>
        private const int MaxAttendees = 20;

        private readonly ISettingsService _settingsService;
        private readonly IAlertService _alertService;

        /// <summary>
        /// The filter as it was when the screen opened; IsApplyEnabled compares against it and
        /// BindResourceTypes uses it to pre-tick items.
        /// </summary>
        private BookRoomSelectorFilterState _currentFilter;
        /// <summary>
        /// Receives the state built by OnApplyFilter; it is invoked with ?. so a null callback is
        /// skipped.
        /// </summary>
        private Action<BookRoomSelectorFilterState> _onFilterChanged;

        /// <summary>
        /// Site id from settings, used to scope site details, service info and the area list.
        /// </summary>
        private int _siteId;

        public BookRoomSelectorFilterViewModel(ISettingsService settingsService, IAlertService alertService)
        {
            _settingsService = settingsService;
            _alertService = alertService;

            // The async handlers are wrapped in lambdas that discard the returned Task; the
            // synchronous reset handler is passed directly.
            ChooseAreaCommand = new Command(() => OnChooseArea());
            ChooseAttendeesCommand = new Command(() => OnChooseAttendees());
            ResetFilterCommand = new Command(OnResetFilter);
            ApplyFilterCommand = new Command(() => OnApplyFilter());
        }

        /// <summary>
        /// Arguments for Init; of these, Init reads CurrentFilter, OnFilterChanged and
        /// ShowStartAndEndOptions, and the two Show flags default to true.
        /// </summary>
        public class InitObj
        {
            public Action<BookRoomSelectorFilterState> OnFilterChanged { get; set; }
            public BookRoomSelectorFilterState CurrentFilter { get; set; }
            public bool IsFloorView { get; set; }
            public FloorplanAreaItemViewModel DefaultFloorplanArea { get; set; }
            public bool ShowStartAndEndOptions { get; set; } = true;
            public bool ShowArea { get; set; } = true;
        }

        public void Init(InitObj initObj)
        {
            // Stored first because the Area and AreaDisplay setters below raise IsApplyEnabled and
            // IsResetEnabled, which read _currentFilter.
            _currentFilter = initObj.CurrentFilter;
            _onFilterChanged = initObj.OnFilterChanged;

            Area = _currentFilter.AreaId;
            AreaDisplay = _currentFilter.AreaId.HasValue
                ? _currentFilter.AreaDisplay
                : Strings.AllAreas;
            ShowStartAndEndOptions = initObj.ShowStartAndEndOptions;

            // Start is set before end: the StartTime setter may add an end one hour later, which
            // the next assignment replaces with the stored end; if the stored filter has an end
            // but no start, the EndTime setter fills the start one hour earlier.
            StartTime = _currentFilter.StartTime;
            EndTime = _currentFilter.EndTime;
            Attendees = _currentFilter.Attendees;
            HasVideoConference = _currentFilter.HasVideoConference;
            HasProjector = _currentFilter.HasProjector;
            HasDisabledAccess = _currentFilter.HasDisabledAccess;
            // True only when the incoming filter has a non-null, non-empty list of resource types.
            HasResourceFilter = _currentFilter.ResourceTypeFilters != null ? _currentFilter.ResourceTypeFilters.Any() : false;
            // GetInt returning null makes int.MinValue the site id used by every query here.
            _siteId = _settingsService.GetInt("currentSiteId") ?? int.MinValue;

            // Runs after _currentFilter is stored because BindResourceTypes reads its resource
            // filters to pre-tick items.
            Bind();
        }

        private void Bind()
        {
            // One context serves all three reads and is disposed when Bind returns.
            using var context = new DaldeVik();

            BindSiteDetails(context);
            BindServiceInfo(context);
            BindResourceTypes(context);
        }

        private void BindSiteDetails(DaldeVik context)
        {
            var siteDetailResult = context.SiteDetails
                .Where(d => d.Id == _siteId)
                .AsNoTracking()
                .FirstOrDefault();

            // Without a matching site row, the disabled access option stays hidden.
            ShowDisabledAccess = siteDetailResult != null && siteDetailResult.SettingShowDisabledRooms;
        }

        private void BindServiceInfo(DaldeVik context)
        {
            var serviceResult = context.ServiceInfos
                .Where(si => si.SiteId == _siteId && si.ServiceType == ServiceType.Room)
                .AsNoTracking()
                .FirstOrDefault();

            // Takes the first room service for the site; no match keeps 15 minutes.
            SlotMins = serviceResult?.SlotMins ?? 15;
        }

        private void BindResourceTypes(DaldeVik context)
        {
            // Distinct resource type ids used by room resources; each is then looked up by id in
            // ResourceTypes with its own query.
            var roomResource = context.RoomResources
                .Select(a => a.ResourceTypeId)
                .Distinct()
                .ToArray();

            var resourceData = new System.Collections.Generic.List<ResourceTypeViewModel>();

            foreach (var item in roomResource)
            {
                resourceData.Add(context.ResourceTypes.Select(a => new ResourceTypeViewModel
                {
                    Id = a.Id,
                    ResourceType = a.Name,
                }).AsNoTracking().FirstOrDefault(a => a.Id == item));
            }

            var data = new System.Collections.Generic.List<ResourceTypeItemViewModel>();

            foreach (var item in resourceData)
            {
                // A case-sensitive substring test on the name; a match only turns the option on,
                // so once any type contains "Projector" or "Video Con" the flag stays set.
                if (item.ResourceType.ToString().Contains("Projector"))
                {
                    ShowProjector = true;
                }

                if (item.ResourceType.ToString().Contains("Video Con"))
                {
                    ShowVideoConference = true;
                }

                // Pre-ticks the item when its id appears in the incoming filter's resource types;
                // a null list leaves every item unticked.
                var itemSelected = false;

                if (_currentFilter.ResourceTypeFilters !=null)
                { 
                for (var p = 0; p < _currentFilter.ResourceTypeFilters.Count(); p++)
                {
                    if (_currentFilter.ResourceTypeFilters[p].Id == item.Id)                    
                    {
                        itemSelected = true;
                    }
                }
               }

                // Each item gets OnIsSelectedChanged as its callback, so ticking it in the UI
                // resyncs the filter lists.
                data.Add(new ResourceTypeItemViewModel
                {
                    Id = item.Id,
                    ResourceType = item.ResourceType,
                    ResourceSelected = itemSelected,
                    IsSelectedChanged = OnIsSelectedChanged,
                });
            }

            ResourceTypes = data.ToArray();
            // Filled from the ticked items by OnIsSelectedChanged.
            ResourceTypesFilter = new System.Collections.Generic.List<ResourceTypeItemViewModel>();
            // Called once by hand so items pre-ticked from the incoming filter are copied into
            // ResourceTypesFilter and ResourceTypesToFilter.
            OnIsSelectedChanged();
        }

        /// <summary>
        /// Walks every resource item, adding ticked ones that are not yet in ResourceTypesFilter
        /// and removing unticked ones still in it, then projects the list into fresh
        /// ResourceTypeViewModel copies.
        /// </summary>
        private void OnIsSelectedChanged()
        {
            foreach (var item in ResourceTypes)
            {
                if (item.ResourceSelected && !ResourceTypesFilter.Contains(item))
                {
                    ResourceTypesFilter.Add(item);
                }

                if (!item.ResourceSelected && ResourceTypesFilter.Contains(item))
                {
                    ResourceTypesFilter.Remove(item);
                }
            }

            // A new array on every call, so the setter's reference comparison sees a change each
            // time and renotifies FilterResources, Apply and Reset.
            ResourceTypesToFilter = ResourceTypesFilter.Select(a => 
            new ResourceTypeViewModel
            {
                Id = a.Id,
                ResourceType = a.ResourceType
            })?.ToArray();
        }

        /// <summary>
        /// Returns the controls to their defaults without applying; the stored filter and the
        /// callback are untouched until Apply.
        /// </summary>
        private void OnResetFilter()
        {
            // In floor view the area falls back to DefaultFloorplanArea instead of all areas.
            if(IsFloorView)
            {
                Area = DefaultFloorplanArea.Id;
                AreaDisplay = DefaultFloorplanArea.Name;
            }
            else
            {
                Area = null;
                AreaDisplay = Strings.AllAreas;
            }

            StartTime = null;
            EndTime = null;
            Attendees = null;
            HasVideoConference = false;
            HasProjector = false;
            HasDisabledAccess = false;
            // Cleared directly so FilterResources turns false straight away.
            ResourceTypesToFilter = null;

            foreach(var item in ResourceTypes)
            {
                item.ResourceSelected = false;
            }

            // Records that a reset happened, which keeps Apply enabled so the cleared filter can
            // be applied.
            ToReset = true;

            HasResourceFilter = false;
        }

        /// <summary>
        /// Loads the site's areas not restricted for the user, ordered by display order then name,
        /// and shows them after an all-areas entry in a list selector.
        /// </summary>
        private async Task OnChooseArea()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                using var context = new DaldeVik();

                // ToArray runs the query before Select, so building the list items and comparing
                // with Area happen in memory.
                var items = context.Areas
                    .Where(a => a.SiteId == _siteId && a.RestrictedForUser == false)
                    .OrderBy(a => a.DisplayOrder).ThenBy(a => a.Name)
                    .AsNoTracking()
                    .ToArray()
                    .Select(a => new ListItemViewModel
                    {
                        Id = a.Id,
                        Name = a.Name,
                        IsSelected = Area == a.Id
                    }).ToArray();

                // Id 0 marks the all-areas entry, ticked when the current label is the all-areas
                // text.
                var allAreasItem = new ListItemViewModel()
                {
                    Id = 0,
                    Name = Strings.AllAreas,
                    IsSelected = AreaDisplay == Strings.AllAreas
                };

                var initObj = new StringListSelectorViewModel.InitObj
                {
                    Title = Strings.BookRoomSelectorFilter_AreaLabel,
                    Items = new[] { allAreasItem }.Concat(items).ToArray(),
                    OnItemSelectedAction = i =>
                    {
                        // The all-areas entry is recognised by name, not Id, so picking it clears
                        // Area instead of storing 0.
                        if(i.Name == Strings.AllAreas)
                        {
                            Area = null;
                            AreaDisplay = Strings.AllAreas;

                            return;
                        }

                        Area = i.Id;
                        AreaDisplay = i.Name;
                    }
                };

                await Navigator.Show<StringListSelectorViewModel>(initObj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Offers a placeholder entry with Id 0 and the numbers 1 to MaxAttendees; picking the
        /// placeholder sets Attendees back to null.
        /// </summary>
        private async Task OnChooseAttendees()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                var allItem = new ListItemViewModel
                {
                    Id = 0,
                    Name = Strings.BookRoomSelectorFilter_AttendeesPlaceholder,
                    IsSelected = Attendees == null
                };

                var initObj = new StringListSelectorViewModel.InitObj
                {
                    Title = Strings.BookRoom_AttendeesLabel,
                    Items = new[] { allItem }.Concat(Enumerable.Range(1, MaxAttendees).Select(a =>
                    {
                        return new ListItemViewModel
                        {
                            Id = a,
                            Name = a.ToString("D"),
                            IsSelected = a == Attendees
                        };
                    })).ToArray(),
                    OnItemSelectedAction = i => Attendees = i.Id != 0 ? i.Id : (int?) null
                };

                await Navigator.Show<StringListSelectorViewModel>(initObj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Validates the times, builds a new filter state, passes it to the callback given to Init
        /// and closes the screen.
        /// </summary>
        private async Task OnApplyFilter()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                // If either time is null, the nullable comparison below is false and no alert is
                // shown.
                var startTime = StartTime;
                // The midnight-safe end makes 00:00 count as end of day, so a start of 23:00 with
                // an end of 00:00 passes the check.
                var adjustedEndTime = EndTime_MidnightSafe;

                // It's not valid to have the end time before the start time, so tell the user they have made a mistake, and can correct it.
                if (adjustedEndTime <= startTime)
                {
                    await _alertService.DisplayAlert(
                        Strings.Dialog_ErrorTitle,
                        Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime,
                        Strings.Dialog_OkButton
                    );

                    // Returns without closing so the user stays on the screen; finally still
                    // clears IsBusy.
                    return;
                }

                // The area label and site id are kept only when an area is chosen, and resource
                // types are passed only when at least one is ticked, otherwise null.
                var newFilterState = new BookRoomSelectorFilterState
                {
                    AreaId = Area,
                    AreaDisplay = Area != null
                        ? AreaDisplay
                        : null,
                    SiteId = Area != null
                        ? _siteId
                        : (int?)null,
                    StartTime = StartTime,
                    EndTime = EndTime,
                    Attendees = Attendees,
                    HasVideoConference = HasVideoConference,
                    HasProjector = HasProjector,
                    HasDisabledAccess = HasDisabledAccess,
                    ResourceTypeFilters = FilterResources ? ResourceTypesToFilter : null,
                };

                // The callback receives the new state before the screen closes.
                _onFilterChanged?.Invoke(newFilterState);
                Navigator.Close();
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
