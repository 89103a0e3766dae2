/*
 * View model for a parking-booking filter screen that edits a copy of an existing filter and hands
 * a new one back. Init must run first: it stores the current filter and callback, copies the
 * filter's values into the editable properties, then reads the site's display flags and slot
 * length from the local database. The StartTime and EndTime setters adjust each other so a range
 * stays filled in. The commands let the user pick an area from a list screen, clear all choices,
 * or validate the range and pass a new BookParkingSelectorFilterState to the callback before
 * closing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared.Lists;

namespace DalnoZa.Views.User
{
    public class BookParkingSelectorFilterViewModel : BaseViewModel
    {
        private string areaDisplay;
        /// <summary>
        /// The setter also notifies IsDefaultArea and IsResetEnabled, because both are computed
        /// from this display text rather than from Area.
        /// </summary>
        public string AreaDisplay { get => areaDisplay; private set { if (string.Equals(areaDisplay, value, StringComparison.Ordinal)) return; areaDisplay = value; RaisePropertyChanged(nameof(IsDefaultArea), nameof(IsResetEnabled), nameof(AreaDisplay)); } }
        private int? area;
        /// <summary>
        /// Null means no area restriction; the setter notifies IsApplyEnabled because that compares
        /// Area against the filter given to Init.
        /// </summary>
        public int? Area { get => area; private set { if (Nullable.Equals(area, value)) return; area = value; RaisePropertyChanged(nameof(IsApplyEnabled), nameof(Area)); } }
        /// <summary>
        /// "All areas" is recognised only by the text matching the Strings.AllAreas resource, not
        /// by Area being null.
        /// </summary>
        public bool IsDefaultArea => AreaDisplay == DalnoZa.Resources.Strings.AllAreas;

        private bool showDisabledAccess;
        /// <summary>
        /// The Show flags come from site settings in BindSiteDetails; the Has flags are the user's
        /// choices and feed IsApplyEnabled and IsResetEnabled.
        /// </summary>
        public bool ShowDisabledAccess { get => showDisabledAccess; private set { if (showDisabledAccess == value) return; showDisabledAccess = value; RaisePropertyChanged(nameof(ShowDisabledAccess)); } }
        private bool hasDisabledAccess;
        public bool HasDisabledAccess { get => hasDisabledAccess; set { if (hasDisabledAccess == value) return; hasDisabledAccess = value; RaisePropertyChanged(nameof(IsApplyEnabled), nameof(IsResetEnabled), nameof(HasDisabledAccess)); } }
        private bool showElectricCharging;
        public bool ShowElectricCharging { get => showElectricCharging; private set { if (showElectricCharging == value) return; showElectricCharging = value; RaisePropertyChanged(nameof(ShowElectricCharging)); } }
        private bool hasElectricCharging;
        public bool HasElectricCharging { get => hasElectricCharging; set { if (hasElectricCharging == value) return; hasElectricCharging = value; RaisePropertyChanged(nameof(IsApplyEnabled), nameof(IsResetEnabled), nameof(HasElectricCharging)); } }
        private bool showStartAndEndOptions;
        public bool ShowStartAndEndOptions { get => showStartAndEndOptions; private set { if (showStartAndEndOptions == value) return; showStartAndEndOptions = value; RaisePropertyChanged(nameof(ShowStartAndEndOptions)); } }

        private TimeSpan? _startTime;
        public TimeSpan? StartTime
        {
            get => _startTime;
            set
            {
                if (Nullable.Equals(_startTime, value)) return;
                // The previous start is needed below to keep the existing duration when the start
                // moves.
                TimeSpan? oldStartTime = _startTime;
                // The field is assigned before EndTime is touched, so the EndTime setter sees a
                // non-null StartTime and does not compute a start of its own.
                _startTime = value;
                RaisePropertyChanged(
                    nameof(StartTimeDisplay),
                    nameof(IsDefaultStartTime),
                    nameof(IsResetEnabled),
                    nameof(IsApplyEnabled),
                    nameof(StartTime));

                if (value != null)
                {
                    // Example: start 9:00 and end 10:00, start changed to 10:30, gives a duration
                    // of 1:00 and a new end of 11:30.
                    if (oldStartTime != null && EndTime != null)
                    {
                        // Update the end time so the duration stays the same.

                        TimeSpan duration = EndTime_MidnightSafe.Value.Subtract(oldStartTime.Value);

                        // A negative duration is clamped so the end is never moved before the new
                        // start.
                        if (duration < TimeSpan.Zero)
                            duration = TimeSpan.Zero;

                        TimeSpan newEndTime = value.Value.Add(duration);
                        // An end that reaches or passes Constants.MidnightEnd is stored as
                        // TimeSpan.Zero, which EndTime_MidnightSafe reads back as MidnightEnd.
                        EndTime = newEndTime < Constants.MidnightEnd ? newEndTime : TimeSpan.Zero;
                    }
                    else if (EndTime == null)
                    {
                        // Default end time to 1 hour later.

                        TimeSpan newEndTime = value.Value.Add(TimeSpan.FromHours(1));
                        // Example: start set to 14:00 with no end gives an end of 15:00.
                        EndTime = newEndTime < Constants.MidnightEnd ? newEndTime : TimeSpan.Zero;
                    }
                }
            }
        }

        public string StartTimeDisplay => StartTime != null ? (DateTime.Today.Add(StartTime.Value).ToString("t")) : DalnoZa.Resources.Strings.BookRoomSelectorFilter_StartTimePlaceholder;
        public bool IsDefaultStartTime => StartTime == null;

        private TimeSpan? _endTime;
        public TimeSpan? EndTime
        {
            get => _endTime;
            set
            {
                if (Nullable.Equals(_endTime, value)) return;
                _endTime = value;
                RaisePropertyChanged(
                    nameof(EndTime_MidnightSafe),
                    nameof(EndTimeDisplay),
                    nameof(IsDefaultEndTime),
                    nameof(IsResetEnabled),
                    nameof(IsApplyEnabled),
                    nameof(EndTime));

                if (value != null)
                {
                    // Only fills in a start when none exists; the StartTime assignment below then
                    // sees an old start of null and a non-null end, so it changes nothing further.
                    if (StartTime == null)
                    {
                        // Example: an end of 00:30 gives -00:30, clamped to a start of 0:00; an
                        // end of 0:00 is treated as MidnightEnd.
                        TimeSpan endTime = value.Value == TimeSpan.Zero ? Constants.MidnightEnd : value.Value;
                        TimeSpan newStartTime = endTime.Subtract(TimeSpan.FromHours(1));
                        StartTime = newStartTime < TimeSpan.Zero ? TimeSpan.Zero : newStartTime;
                    }
                }
            }
        }
        /// <summary>
        /// Maps a stored end of zero to Constants.MidnightEnd so comparisons treat it as the end of
        /// the day; a null EndTime stays null.
        /// </summary>
        public TimeSpan? EndTime_MidnightSafe => EndTime != TimeSpan.Zero ? EndTime : Constants.MidnightEnd;
        /// <summary>
        /// When no end is set this shows the same placeholder resource used for the start time.
        /// </summary>
        public string EndTimeDisplay => EndTime != null ? (DateTime.Today.Add(EndTime.Value).ToString("t")) : DalnoZa.Resources.Strings.BookRoomSelectorFilter_StartTimePlaceholder;
        public bool IsDefaultEndTime => EndTime == null;

        /// <summary>
        /// Defaults to 15 and is replaced from the site's parking service info in BindServiceInfo.
        /// </summary>
        private int slotMins = 15;
        public int SlotMins { get => slotMins; private set { if (slotMins == value) return; slotMins = value; RaisePropertyChanged(nameof(SlotMins)); } }
        private bool isBusy;
        /// <summary>
        /// Set while OnChooseArea or OnApplyFilter runs so a second tap returns at once.
        /// </summary>
        public bool IsBusy { get => isBusy; private set { if (isBusy == value) return; isBusy = value; RaisePropertyChanged(nameof(IsBusy)); } }

        /// <summary>
        /// True only when at least one edited value differs from the filter passed to Init;
        /// AreaDisplay is not compared.
        /// </summary>
        public bool IsApplyEnabled =>
            !(
                Area == _currentFilter.AreaId &&
                StartTime == _currentFilter.StartTime &&
                EndTime == _currentFilter.EndTime &&
                HasDisabledAccess == _currentFilter.HasDisabledAccess &&
                HasElectricCharging == _currentFilter.HasElectricCharging
            );
        /// <summary>
        /// True when any value differs from the cleared state that OnResetFilter produces.
        /// </summary>
        public bool IsResetEnabled => !IsDefaultArea || !IsDefaultStartTime || !IsDefaultEndTime || HasDisabledAccess || HasElectricCharging;

        private ICommand chooseAreaCommand;
        public ICommand ChooseAreaCommand { get => chooseAreaCommand; private set { if (Equals(chooseAreaCommand, value)) return; chooseAreaCommand = value; RaisePropertyChanged(nameof(ChooseAreaCommand)); } }
        private ICommand applyFilterCommand;
        public ICommand ApplyFilterCommand { get => applyFilterCommand; private set { if (Equals(applyFilterCommand, value)) return; applyFilterCommand = value; RaisePropertyChanged(nameof(ApplyFilterCommand)); } }
        private ICommand resetFilterCommand;
        public ICommand ResetFilterCommand { get => resetFilterCommand; private set { if (Equals(resetFilterCommand, value)) return; resetFilterCommand = value; RaisePropertyChanged(nameof(ResetFilterCommand)); } }

        private readonly ISettingsService _settingsService;
        private readonly IAlertService _alertService;

        private BookParkingSelectorFilterState _currentFilter;
        private Action<BookParkingSelectorFilterState> _onFilterChanged;
        private int _siteId;


        public BookParkingSelectorFilterViewModel(
            ISettingsService settingsService,
            IAlertService alertService)
        {
            _settingsService = settingsService;
            _alertService = alertService;

            // The lambdas start the async handlers without awaiting them; overlap is prevented by
            // the IsBusy check inside each handler.
            ChooseAreaCommand = new Command(() => { OnChooseArea(); });
            ResetFilterCommand = new Command(() => OnResetFilter());
            ApplyFilterCommand = new Command(() => { OnApplyFilter(); });
        }

        public void Init(InitObj initObj)
        {
            // These must be stored before the setters below run, because each setter raises
            // IsApplyEnabled, which reads _currentFilter.
            _currentFilter = initObj.CurrentFilter;
            _onFilterChanged = initObj.OnFilterChanged;

            Area = _currentFilter.AreaId;
            AreaDisplay = _currentFilter.AreaId != null ? _currentFilter.AreaDisplay : DalnoZa.Resources.Strings.AllAreas;

            ShowStartAndEndOptions = initObj.ShowStartAndEndOptions;
            // StartTime is set before EndTime; with a stored start but no stored end the StartTime
            // setter fills the end one hour later, so Apply becomes enabled at once. Example:
            // start 9:00, end null gives end 10:00.
            StartTime = _currentFilter.StartTime;
            EndTime = _currentFilter.EndTime;
            HasElectricCharging = _currentFilter.HasElectricCharging;
            HasDisabledAccess = _currentFilter.HasDisabledAccess;

            // A missing setting yields int.MinValue, which matches no rows, so the site flags
            // become false and SlotMins stays 15.
            _siteId = _settingsService.GetInt("currentSiteId") ?? int.MinValue;

            Bind();
        }

        private void Bind()
        {
            // One context serves both lookups and is disposed when they finish.
            using (DaldeVik context = new DaldeVik())
            {
                BindSiteDetails(context);
                BindServiceInfo(context);
            }
        }

        private void BindSiteDetails(DaldeVik context)
        {
            // Read-only lookup of the current site's settings; a missing row turns both options
            // off.
            SiteDetail sitedetail = context.SiteDetails.Where(d => d.Id == _siteId).AsNoTracking().FirstOrDefault();

            ShowDisabledAccess = sitedetail != null && sitedetail.SettingShowDisabledParkingSpaces;
            ShowElectricCharging = sitedetail != null && sitedetail.SettingShowElectricCharging;
        }

        private void BindServiceInfo(DaldeVik context)
        {
            ServiceInfo serviceInfo = context.ServiceInfos.Where(si => si.SiteId == _siteId && si.ServiceType == ServiceType.ParkingSpace).AsNoTracking().FirstOrDefault();
            // Falls back to 15 when the site has no parking service row.
            SlotMins = serviceInfo?.SlotMins ?? 15;
        }

        /// <summary>
        /// Only clears the editable values; nothing is sent to the callback until Apply is used.
        /// </summary>
        private void OnResetFilter()
        {
            Area = null;
            AreaDisplay = DalnoZa.Resources.Strings.AllAreas;
            StartTime = null;
            EndTime = null;
            HasElectricCharging = false;
            HasDisabledAccess = false;
        }

        private async Task OnChooseArea()
        {
            if (IsBusy) return;

            IsBusy = true;

            try
            {
                ListItemViewModel[] areas;

                using (DaldeVik db = new DaldeVik())
                {
                    // The query is materialised with ToArray before the Select, so the projection
                    // and its comparison with Area run in memory.
                    areas = db.ParkingAreas
                        .Where(a => a.SiteId == _siteId && a.RestrictedForUser == false)
                        .OrderBy(a => a.DisplayOrder)
                        .ThenBy(a => a.Name)
                        .AsNoTracking()
                        .ToArray()
                        .Select(a => new ListItemViewModel { Id = a.Id, Name = a.Name, IsSelected = Area == a.Id }).ToArray();
                }

                // The synthetic entry has Id 0 and is marked selected by the display text,
                // matching how IsDefaultArea works.
                ListItemViewModel allItem = new ListItemViewModel { Id = 0, Name = DalnoZa.Resources.Strings.AllAreas, IsSelected = AreaDisplay == DalnoZa.Resources.Strings.AllAreas };

                StringListSelectorViewModel.InitObj initObj = new StringListSelectorViewModel.InitObj
                {
                    Title = DalnoZa.Resources.Strings.BookRoomSelectorFilter_AreaLabel,
                    Items = new[] { allItem }.Concat(areas).ToArray(),
                    OnItemSelectedAction = (i) =>
                    {
                        // The selection is recognised by name, so the synthetic entry's Id 0 is
                        // never stored in Area.
                        if (i.Name == DalnoZa.Resources.Strings.AllAreas)
                        {
                            Area = null;
                            AreaDisplay = DalnoZa.Resources.Strings.AllAreas;
                        }
                        else
                        {
                            Area = i.Id;
                            AreaDisplay = i.Name;
                        }
                    }
                };

                // IsBusy stays set until Show completes, blocking further area or apply taps.
                await Navigator.Show<StringListSelectorViewModel>(initObj);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private async Task OnApplyFilter()
        {
            if (IsBusy) return;

            IsBusy = true;

            try
            {
                // Lifted comparison: if either time is null the result is false and no alert
                // appears. Example: start 22:00 with end 0:00 passes because the end reads as
                // MidnightEnd; start 10:00 with end 9:00 fails.
                if (EndTime_MidnightSafe <= StartTime)
                {
                    await _alertService.DisplayAlert(DalnoZa.Resources.Strings.Dialog_ErrorTitle, DalnoZa.Resources.Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime, DalnoZa.Resources.Strings.Dialog_OkButton);
                    return;
                }

                // AreaDisplay and SiteId are only kept when a specific area is chosen; otherwise
                // both are null.
                BookParkingSelectorFilterState newFilter = new BookParkingSelectorFilterState
                {
                    AreaId = Area,
                    AreaDisplay = Area != null ? AreaDisplay : null,
                    SiteId = Area != null ? _siteId : (int?)null,
                    StartTime = StartTime,
                    EndTime = EndTime,
                    HasElectricCharging = HasElectricCharging,
                    HasDisabledAccess = HasDisabledAccess,
                };

                // The callback runs before the screen closes, so the caller gets the new filter
                // first.
                _onFilterChanged?.Invoke(newFilter);
                Navigator.Close();
            }
            finally
            {
                IsBusy = false;
            }
        }

        public class InitObj
        {
            public Action<BookParkingSelectorFilterState> OnFilterChanged { get; set; }
            public BookParkingSelectorFilterState CurrentFilter { get; set; }
            /// <summary>
            /// Defaults to true when the caller does not set it.
            /// </summary>
            public bool ShowStartAndEndOptions { get; set; } = true;
        }
    }
}
