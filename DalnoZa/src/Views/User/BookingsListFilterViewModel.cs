/*
 * View model for a screen that filters a bookings list by service type. Init receives the active
 * filter and a callback, and the screen starts on that filter's service. Choosing opens a list
 * selector page that writes the pick back into Service. Apply sends a new filter state through the
 * callback and closes the page. Reset clears the selection back to all services.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using DalnoZa.Services.Navigation;
using System.Threading.Tasks;
using System.Linq;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Views.Shared.Lists;

namespace DalnoZa.Views.User
{
    public class BookingsListFilterViewModel : BaseViewModel
    {
        /// <summary>
        /// Option table pairing each selectable service with its label; an entry's array position
        /// doubles as the selector item Id, and the null entry stands for all services.
        /// </summary>
        private readonly Tuple<ServiceType?, string>[] _services;

        private ServiceType? service;
        private bool isBusy;
        private ICommand chooseServiceCommand;
        private ICommand applyFilterCommand;
        private ICommand resetFilterCommand;

        private BookingsListFilterState _currentFilter;
        private Action<BookingsListFilterState> _onFilterChanged;

        /// <summary>
        /// A null Service matches the first entry, so both that match and the fallback yield the
        /// all-services label.
        /// </summary>
        public string ServiceDisplay => _services.FirstOrDefault(s => s.Item1 == Service)?.Item2 ?? Strings.AllServices;
        public ServiceType? Service
        {
            get => service;
            private set
            {
                // Skipping equal values avoids redundant notifications; the computed properties
                // raised below all derive from this field, so bindings only refresh them here.
                if (Equals(service, value)) return;

                service = value;

                RaisePropertyChanged(nameof(ServiceDisplay));
                RaisePropertyChanged(nameof(IsDefaultService));
                RaisePropertyChanged(nameof(IsResetEnabled));
                RaisePropertyChanged(nameof(IsApplyEnabled));
                RaisePropertyChanged(nameof(Service));
            }
        }

        public bool IsDefaultService => !Service.HasValue;

        public bool IsBusy
        {
            get => isBusy;
            private set
            {
                if (isBusy == value) return;

                isBusy = value;

                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Compares against the filter given to Init, so Apply is disabled until the selection
        /// differs; for example, with Desk active, picking Desk again leaves Apply off.
        /// </summary>
        public bool IsApplyEnabled => Service != _currentFilter.ServiceType;
        public bool IsResetEnabled => !IsDefaultService;

        public ICommand ChooseServiceCommand
        {
            get => chooseServiceCommand;
            private set
            {
                if (Equals(chooseServiceCommand, value)) return;

                chooseServiceCommand = value;

                RaisePropertyChanged(nameof(ChooseServiceCommand));
            }
        }

        public ICommand ApplyFilterCommand
        {
            get => applyFilterCommand;
            private set
            {
                if (Equals(applyFilterCommand, value)) return;

                applyFilterCommand = value;

                RaisePropertyChanged(nameof(ApplyFilterCommand));
            }
        }

        public ICommand ResetFilterCommand
        {
            get => resetFilterCommand;
            private set
            {
                if (Equals(resetFilterCommand, value)) return;

                resetFilterCommand = value;

                RaisePropertyChanged(nameof(ResetFilterCommand));
            }
        }

        public BookingsListFilterViewModel()
        {
            // The lambda wraps the async chooser so it fits the parameterless Command action.
            ChooseServiceCommand = new Command(() => OnChooseService());
            ResetFilterCommand = new Command(OnResetFilter);
            ApplyFilterCommand = new Command(OnApplyFilter);

            // Entry order fixes the Ids the selector uses, so reordering changes which service an
            // Id maps back to.
            _services = new[]
            {
                Tuple.Create((ServiceType?) null, Strings.AllServices),
                Tuple.Create((ServiceType?) ServiceType.Desk, Strings.ServiceType_Desk_Capitalized),
                Tuple.Create((ServiceType?) ServiceType.ParkingSpace, Strings.ServiceType_ParkingSpace_Capitalized),
                Tuple.Create((ServiceType?) ServiceType.Room, Strings.ServiceType_Room_Capitalized),
            };
        }

        public void Init(InitObj initObj)
        {
            _currentFilter = initObj.CurrentFilter;
            _onFilterChanged = initObj.OnFilterChanged;
            // Starts the screen on the active selection, which also makes IsApplyEnabled false
            // initially.
            Service = _currentFilter.ServiceType;
        }

        private void OnResetFilter()
        {
            Service = null;
        }

        private async Task OnChooseService()
        {
            // IsBusy blocks a second selector from opening on repeated taps while the first is
            // still awaited.
            if (IsBusy) return;

            IsBusy = true;

            try
            {
                // The counter increments once per projected item, so each Id equals its array
                // position; Room gets Id 3 and maps back through _services[3].
                var index = 0;
                var initObj = new StringListSelectorViewModel.InitObj
                {
                    Title = Strings.BookingsListFilter_ServiceLabel,
                    Items = _services.Select(s => new ListItemViewModel
                    {
                        Id = index++,
                        Name = s.Item2,
                        IsSelected = Service == s.Item1,
                    }).ToArray(),
                    OnItemSelectedAction = i =>
                    {
                        // Writing Service here runs the setter, refreshing the display label and
                        // button states.
                        Service = _services[i.Id]?.Item1;
                    },
                };

                // IsBusy stays true until the task returned by Show completes.
                await Navigator.Show<StringListSelectorViewModel>(initObj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void OnApplyFilter()
        {
            if (IsBusy) return;

            IsBusy = true;

            try
            {
                // The label is carried only for a specific service; all services yields a null
                // display.
                var filterState = new BookingsListFilterState()
                {
                    ServiceType = Service,
                    ServiceTypeDisplay = Service.HasValue ? ServiceDisplay : null,
                };

                // Null-conditional, so Apply still closes the page when no callback was supplied.
                _onFilterChanged?.Invoke(filterState);

                Navigator.Close();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Parameters consumed by Init: the active filter and the receiver of the applied one.
        /// </summary>
        public class InitObj
        {
            public Action<BookingsListFilterState> OnFilterChanged { get; set; }
            public BookingsListFilterState CurrentFilter { get; set; }
        }
    }
}
