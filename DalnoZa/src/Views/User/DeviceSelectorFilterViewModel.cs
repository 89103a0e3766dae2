/*
 * Edits a draft of a device-selector filter (portal, site, provision status) and hands a new
 * filter state back through a callback. Init copies the incoming DeviceSelectorFilterState into
 * bindable properties. The choose commands open a StringListSelectorViewModel through Navigator
 * and write the picked item back through the setters, which raise change notifications for the
 * derived flags IsApplyEnabled, IsResetEnabled and the IsDefault properties. Apply builds a fresh
 * state, invokes the callback and closes the page. IsBusy is shared by the four async handlers so
 * that only one runs at a time. Init has to run before any derived property is read, since they
 * all dereference _currentFilter.
 */
using DalnoZa.Resources;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared.Lists;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class DeviceSelectorFilterViewModel : BaseViewModel
    {
        #region Nested Types

        #region InitObj

        /// <summary>
        /// Carries the filter the screen starts from and the callback that receives the edited
        /// result.
        /// </summary>
        public class InitObj
        {
            /// <summary>
            /// Invoked once per apply with a newly built state; it may be left null, in which case
            /// apply only closes the page.
            /// </summary>
            public Action<DeviceSelectorFilterState> OnFilterChanged { get; set; }
            public DeviceSelectorFilterState CurrentFilter { get; set; }
        }

        #endregion InitObj

        #endregion

        #region Private Members

        private string _portalDisplay;
        /// <summary>
        /// Id of the portal chosen in the draft, compared against both CurrentPortal.Id and
        /// DefaultPortal.Id.
        /// </summary>
        private int _portal;
        private bool _canChoosePortal;
        private string _siteDisplay;
        /// <summary>
        /// Three-way value: null means all devices, true means provisioned, false means
        /// unprovisioned.
        /// </summary>
        private bool? _provisionStatus;
        private bool _isBusy;
        private ICommand _choosePortalCommand;
        private ICommand _chooseSiteCommand;
        private ICommand _chooseProvisionStatusCommand;
        private ICommand _applyFilterCommand;
        private ICommand _resetFilterCommand;
        /// <summary>
        /// Baseline passed to Init; nothing here modifies it. IsApplyEnabled measures changes
        /// against it, and reset takes its defaults from it.
        /// </summary>
        private DeviceSelectorFilterState _currentFilter;
        private Action<DeviceSelectorFilterState> _onFilterChanged;

        #endregion

        #region Public Properties

        #region Portal

        public string PortalDisplay
        {
            get => _portalDisplay;
            private set
            {
                if (string.Equals(_portalDisplay, value, StringComparison.Ordinal))
                    return;

                _portalDisplay = value;
                OnPropertyChanged(nameof(PortalDisplay));
            }
        }

        /// <summary>
        /// Besides Portal itself, the setter notifies every property that is computed from Portal.
        /// </summary>
        public int Portal
        {
            get => _portal;
            private set
            {
                if (_portal == value)
                    return;

                _portal = value;

                OnPropertyChanged(nameof(IsDefaultPortal));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(Portal));
            }
        }

        /// <summary>
        /// True only when the filter offers more than one portal; IsApplyEnabled depends on it, so
        /// that flag is notified too.
        /// </summary>
        public bool CanChoosePortal
        {
            get => _canChoosePortal;
            private set
            {
                if (_canChoosePortal == value)
                    return;

                _canChoosePortal = value;
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(CanChoosePortal));
            }
        }

        public bool IsDefaultPortal => Portal == _currentFilter.DefaultPortal.Id;

        #endregion Portal

        #region Site

        /// <summary>
        /// Holds either a real site name or the Strings.AllSites label. Site, IsDefaultSite and the
        /// enable flags are all derived from it, so each one is notified.
        /// </summary>
        public string SiteDisplay
        {
            get => _siteDisplay;
            private set
            {
                if (string.Equals(_siteDisplay, value, StringComparison.Ordinal))
                    return;

                _siteDisplay = value;
                OnPropertyChanged(nameof(Site));
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(IsDefaultSite));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(SiteDisplay));
            }
        }

        /// <summary>
        /// Maps the AllSites label back to null, the value DeviceSelectorFilterState uses for no
        /// site filter. For example, SiteDisplay "A" gives "A", and the AllSites label gives null.
        /// </summary>
        public string Site => SiteDisplay == Strings.AllSites ? null : SiteDisplay;

        public bool IsDefaultSite => SiteDisplay == Strings.AllSites;

        #endregion Site

        #region ProvisionStatus

        public bool? ProvisionStatus
        {
            get => _provisionStatus;
            set
            {
                // Nullable equality already treats two nulls as equal, so the setter returns early
                // whenever the value is unchanged, including null to null.
                if ((_provisionStatus == null) && (value == null) || (_provisionStatus == value))
                    return;

                _provisionStatus = value;
                OnPropertyChanged(nameof(ProvisionStatusDisplay));
                OnPropertyChanged(nameof(IsDefaultProvisionStatus));
                OnPropertyChanged(nameof(IsResetEnabled));
                OnPropertyChanged(nameof(IsApplyEnabled));
                OnPropertyChanged(nameof(ProvisionStatus));
            }
        }

        /// <summary>
        /// Turns the three-way status into display text, with null shown as the all-devices label.
        /// </summary>
        public string ProvisionStatusDisplay
        {
            get
            {
                if (!ProvisionStatus.HasValue)
                    return Strings.AllDevices;

                if (ProvisionStatus == false)
                    return Strings.DeviceSelectorFilter_StatusUnprovisioned;

                return Strings.DeviceSelectorFilter_StatusProvisioned;
            }
        }

        /// <summary>
        /// Derived from the display text rather than from the nullable value.
        /// </summary>
        public bool IsDefaultProvisionStatus
            => ProvisionStatusDisplay == Strings.AllDevices;

        #endregion ProvisionStatus

        public bool IsBusy
        {
            get => _isBusy;
            private set
            {
                if (_isBusy == value)
                    return;

                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// True when the draft differs from the filter the screen opened with. A portal difference
        /// counts only when CanChoosePortal is true. Example: opened with Site null and
        /// ProvisionStatus null; picking provisioned makes ProvisionStatus true, and true != null
        /// enables apply.
        /// </summary>
        public bool IsApplyEnabled
            => (CanChoosePortal && (Portal != _currentFilter.CurrentPortal.Id)) ||
               ((Site != _currentFilter.Site) || (ProvisionStatus != _currentFilter.ProvisionStatus));

        /// <summary>
        /// Compares against the defaults, not against the opening filter, so reset can be enabled
        /// while apply is not.
        /// </summary>
        public bool IsResetEnabled
            => !IsDefaultPortal || !IsDefaultSite || !IsDefaultProvisionStatus;

        #region ICommands

        /// <summary>
        /// The command setters are assigned once, in the constructor; the equality check only
        /// suppresses a redundant notification.
        /// </summary>
        public ICommand ChoosePortalCommand
        {
            get => _choosePortalCommand;

            private set
            {
                if (object.Equals(_choosePortalCommand, value))
                    return;

                _choosePortalCommand = value;
                OnPropertyChanged(nameof(ChoosePortalCommand));
            }
        }

        public ICommand ChooseSiteCommand
        {
            get => _chooseSiteCommand;

            private set
            {
                if (object.Equals(_chooseSiteCommand, value))
                    return;

                _chooseSiteCommand = value;
                OnPropertyChanged(nameof(ChooseSiteCommand));
            }
        }

        public ICommand ChooseProvisionStatusCommand
        {
            get => _chooseProvisionStatusCommand;

            private set
            {
                if (object.Equals(_chooseProvisionStatusCommand, value))
                    return;

                _chooseProvisionStatusCommand = value;
                OnPropertyChanged(nameof(ChooseProvisionStatusCommand));
            }
        }

        public ICommand ApplyFilterCommand
        {
            get => _applyFilterCommand;

            private set
            {
                if (object.Equals(_applyFilterCommand, value))
                    return;

                _applyFilterCommand = value;
                OnPropertyChanged(nameof(ApplyFilterCommand));
            }
        }

        public ICommand ResetFilterCommand
        {
            get => _resetFilterCommand;

            private set
            {
                if (object.Equals(_resetFilterCommand, value))
                    return;

                _resetFilterCommand = value;
                OnPropertyChanged(nameof(ResetFilterCommand));
            }
        }

        #endregion ICommands

        #endregion

        #region Ctor

        /// <summary>
        /// The lambdas discard the Task returned by the async handlers, so a command returns at the
        /// handler's first await. The IsBusy guard is what blocks a second tap while a picker is
        /// pending. Reset is synchronous, so it is passed as a method group.
        /// </summary>
        public DeviceSelectorFilterViewModel()
        {
            ChoosePortalCommand = new Command(() => OnChoosePortal());
            ChooseSiteCommand = new Command(() => OnChooseSite());
            ChooseProvisionStatusCommand = new Command(() => OnChooseProvisionStatus());
            ResetFilterCommand = new Command(OnResetFilter);
            ApplyFilterCommand = new Command(() => OnApplyFilter());
        }

        #endregion Ctor

        #region Methods

        /// <summary>
        /// _currentFilter is assigned first because the setters below notify properties that
        /// dereference it. No null check is made: initObj, CurrentFilter and CurrentPortal must all
        /// be non-null.
        /// </summary>
        public void Init(InitObj initObj)
        {
            _currentFilter = initObj.CurrentFilter;
            _onFilterChanged = initObj.OnFilterChanged;
            
            Portal = _currentFilter.CurrentPortal.Id;
            PortalDisplay = _currentFilter.CurrentPortal.Name;
            // A filter with zero or one portal disables portal choice.
            CanChoosePortal = _currentFilter.AllPortals.Length > 1;

            // A null site is shown as the AllSites label, and Site maps it back to null.
            SiteDisplay = _currentFilter.Site ?? Strings.AllSites;

            ProvisionStatus = _currentFilter.ProvisionStatus;
        }

        /// <summary>
        /// Restores the defaults (all sites, all devices, DefaultPortal) in the draft only; nothing
        /// is sent until apply runs.
        /// </summary>
        private void OnResetFilter()
        {
            SiteDisplay = Strings.AllSites;
            ProvisionStatus = null;
            Portal = _currentFilter.DefaultPortal.Id;
            PortalDisplay = _currentFilter.DefaultPortal.Name;
        }

        /// <summary>
        /// Lists every portal and marks the draft one as selected. Choosing a different portal also
        /// clears the site, because the known site list belongs to CurrentPortal.
        /// </summary>
        private async Task OnChoosePortal()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                var vm = new StringListSelectorViewModel.InitObj
                {
                    Title = Strings.DeviceSelectorFilter_PortalLabel,
                    Items = _currentFilter.AllPortals.Select(p => new ListItemViewModel {
                        Id = p.Id,
                        Name = p.Name,
                        IsSelected = p.Id == Portal
                    }).ToArray(),
                    OnItemSelectedAction = (i) =>
                    {
                        // The item is looked up by id, and an id that matches no portal is
                        // ignored.
                        var portal = _currentFilter.AllPortals.FirstOrDefault(p => p.Id == i.Id);

                        if (portal == null)
                            return;

                        // The site is cleared before Portal changes, and only when the portal
                        // actually differs.
                        if (Portal != portal.Id)
                            SiteDisplay = Strings.AllSites;

                        Portal = portal.Id;
                        PortalDisplay = portal.Name;
                    }
                };

                // IsBusy stays true until the Navigator.Show task completes.
                await Navigator.Show<StringListSelectorViewModel>(vm);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds a site list headed by an AllSites entry with id 0.
        /// </summary>
        private async Task OnChooseSite()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Select is lazy, so the site ids are drawn when ToArray runs, after the head item
                // has taken 0. For sites ["A","B"] the ids are 0 (AllSites), 1 (A) and 2 (B).
                var index = 0;
                var defaultSiteItem = new ListItemViewModel
                {
                    Id = index++,
                    Name = Strings.AllSites,
                    IsSelected = SiteDisplay == Strings.AllSites
                };

                // Once the draft portal differs from CurrentPortal, the stored sites belong to the
                // old portal, so only the AllSites entry is offered.
                var portalChanged = _currentFilter.CurrentPortal.Id != Portal;
                var siteItems = portalChanged
                    ? Enumerable.Empty<ListItemViewModel>()
                    : _currentFilter.AllSites.Select(s => new ListItemViewModel
                    {
                        Id = index++,
                        Name = s,
                        IsSelected = SiteDisplay == s
                    });

                var vm = new StringListSelectorViewModel.InitObj
                {
                    Title = Strings.DeviceSelectorFilter_SiteLabel,
                    Items = new[] { defaultSiteItem }.Concat(siteItems).ToArray(),
                    OnItemSelectedAction = (i) =>
                    {
                        // The name is stored as shown, so picking the head item stores the label,
                        // which Site turns into null.
                        SiteDisplay = i.Name;
                    }
                };

                await Navigator.Show<StringListSelectorViewModel>(vm);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnChooseProvisionStatus()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Item ids 0, 1 and 2 stand for all, provisioned and unprovisioned.
                var vm = new StringListSelectorViewModel.InitObj
                {
                    Title = Strings.DeviceSelectorFilter_ProvisionedLabel,
                    Items = new ListItemViewModel[]
                    {
                        new ListItemViewModel { Id = 0, Name = Strings.AllDevices, IsSelected = ProvisionStatus == null },
                        new ListItemViewModel { Id = 1, Name = Strings.DeviceSelectorFilter_StatusProvisioned, IsSelected = ProvisionStatus == true },
                        new ListItemViewModel { Id = 2, Name = Strings.DeviceSelectorFilter_StatusUnprovisioned, IsSelected = ProvisionStatus == false }
                    },
                    OnItemSelectedAction = (i) =>
                    {
                        // Id 0 gives null; any other id gives i.Id == 1, so id 1 gives true and id
                        // 2 gives false.
                        ProvisionStatus = (i.Id == 0)
                            ? (bool?)null
                            : (i.Id == 1);
                    }
                };

                await Navigator.Show<StringListSelectorViewModel>(vm);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnApplyFilter()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Falls back to DefaultPortal if the draft id matches none of AllPortals.
                var portal = _currentFilter.AllPortals.FirstOrDefault(p => p.Id == Portal) ?? _currentFilter.DefaultPortal;

                // AllSites is emptied when the portal changed, because the stored list belongs to
                // the previous portal.
                var filter = new DeviceSelectorFilterState
                {
                    Site = Site,
                    ProvisionStatus = ProvisionStatus,
                    AllSites = (_currentFilter.CurrentPortal.Id != Portal) ? Array.Empty<string>() : _currentFilter.AllSites,
                    DefaultPortal = _currentFilter.DefaultPortal,
                    CurrentPortal = portal,
                    AllPortals = _currentFilter.AllPortals
                };

                // The callback runs before the page closes, and the close happens even when no
                // callback was supplied.
                _onFilterChanged?.Invoke(filter);

                await Navigator.Close();
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion Methods
    }
}
