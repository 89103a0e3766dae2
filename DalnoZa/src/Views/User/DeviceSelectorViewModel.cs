/*
 * Drives a device picker screen. When the view appears, it builds a filter state on a background
 * thread, covering the selectable portals, a site and a provisioning status. It then loads the
 * devices for the current portal and entity type and flattens them into group headers and device
 * rows for binding. The device list is cached in _devices and is cleared when the view disappears
 * or on pull-to-refresh, so a refresh with the cache intact only re-applies the filter. Init must
 * run before the view appears, because it sets the entity type the query uses. Tapping a device or
 * the filter button opens another screen; both are guarded by IsBusy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared.Chips;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
	public class DeviceSelectorViewModel : BaseViewModel
	{
		private readonly ISettingsService _settingsService;

		private DeviceEntityType _entityType;

		/// <summary>
		/// Cached result of the last successful device query; null makes the next BindDevices fetch
		/// again, and OnItemTapped looks tapped rows up here.
		/// </summary>
		private DevicesQuery.DeviceModel[] _devices;

		/// <summary>
		/// Built once on the first refresh and later replaced by the filter screen; it survives
		/// OnViewDisappearing, so filter choices persist across visits.
		/// </summary>
		private DeviceSelectorFilterState _filter;

		// The extra empty array initializations is necessary because the property is accessed before the value is set.

		private object[] _Items = Array.Empty<object>();

		/// <summary>
		/// Mixes DeviceGroupViewModel headers and DeviceItemViewModel rows in display order.
		/// </summary>
		public object[] Items
		{
			get => _Items;
			protected set
			{
				// Equals on arrays compares references, so each freshly built array raises
				// PropertyChanged even with identical contents.
				if (Equals(_Items, value)) return;
				_Items = value;
				OnPropertyChanged();
			}
		}

		private bool _ShowNoDevicesMessage;

		public bool ShowNoDevicesMessage
		{
			get => _ShowNoDevicesMessage;
			private set
			{
				if (_ShowNoDevicesMessage == value) return;
				_ShowNoDevicesMessage = value;
				OnPropertyChanged();
			}
		}

		private bool _ShowErrorMessage;

		public bool ShowErrorMessage
		{
			get => _ShowErrorMessage;
			private set
			{
				if (_ShowErrorMessage == value) return;
				_ShowErrorMessage = value;
				OnPropertyChanged();
			}
		}

		private ICommand _ItemTappedCommand;

		public ICommand ItemTappedCommand
		{
			get => _ItemTappedCommand;
			private set
			{
				if (Equals(_ItemTappedCommand, value)) return;
				_ItemTappedCommand = value;
				OnPropertyChanged();
			}
		}

		private ICommand _FilterCommand;

		public ICommand FilterCommand
		{
			get => _FilterCommand;
			private set
			{
				if (Equals(_FilterCommand, value)) return;
				_FilterCommand = value;
				OnPropertyChanged();
			}
		}

		private FilterChipModel[] _FilterChips = Array.Empty<FilterChipModel>();

		public FilterChipModel[] FilterChips
		{
			get => _FilterChips;
			private set
			{
				if (Equals(_FilterChips, value)) return;
				_FilterChips = value;
				OnPropertyChanged();
			}
		}

		private bool _HasFilter;

		public bool HasFilter
		{
			get => _HasFilter;
			private set
			{
				if (_HasFilter == value) return;
				_HasFilter = value;
				OnPropertyChanged();
			}
		}

		private bool _IsPullToRefreshActive;

		public bool IsPullToRefreshActive
		{
			get => _IsPullToRefreshActive;
			set
			{
				if (_IsPullToRefreshActive == value) return;
				_IsPullToRefreshActive = value;
				OnPropertyChanged();
			}
		}

		private ICommand _PullToRefreshCommand;

		public ICommand PullToRefreshCommand
		{
			get => _PullToRefreshCommand;
			private set
			{
				if (Equals(_PullToRefreshCommand, value)) return;
				_PullToRefreshCommand = value;
				OnPropertyChanged();
			}
		}

		private bool _IsBusy;

		public bool IsBusy
		{
			get => _IsBusy;
			private set
			{
				if (_IsBusy == value) return;
				_IsBusy = value;
				OnPropertyChanged();
			}
		}

		private string _Title;

		public string Title
		{
			get => _Title;
			private set
			{
				if (string.Equals(_Title, value, StringComparison.Ordinal)) return;
				_Title = value;
				OnPropertyChanged();
			}
		}

		public DeviceSelectorViewModel(ISettingsService settingsService)
		{
			_settingsService = settingsService;

			// The handlers are async; each command starts one and does not await its Task.
			FilterCommand = new Command(() => OnFilter());
			ItemTappedCommand = new Command<ItemTappedEventArgs>(vm => OnItemTapped(vm));
			PullToRefreshCommand = new Command(() => OnPullToRefresh());
		}

		public void Init(InitObj initObj)
		{
			if (initObj == null) throw new ArgumentNullException();

			// Entity types other than these three leave Title unchanged.
			if (initObj.EntityType == DeviceEntityType.Floor) Title = Strings.EntityType_CbFloor;
			else if (initObj.EntityType == DeviceEntityType.CheckIn) Title = Strings.EntityType_SyvaVel;
			else if (initObj.EntityType == DeviceEntityType.Screen) Title = Strings.EntityType_CbScreen;

			_entityType = initObj.EntityType;
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

			Refresh();
		}

		public override void OnViewDisappearing()
		{
			base.OnViewDisappearing();

			_devices = null;
		}

		/// <summary>
		/// BindFilterState must run before BindDevices, which reads _filter.CurrentPortal; both run
		/// on a thread pool thread, so their property changes are raised off the UI thread.
		/// </summary>
		private async Task Refresh()
		{
			await Task.Run(() =>
			{
				BindFilterState();
				BindDevices();
			});
		}

		private void BindFilterState()
		{
			if (_filter == null)
			{
				var isGlobalDeviceAdmin = IsGlobalDeviceAdmin();
				// A missing setting falls back to portal id 0.
				var currentPortalId = _settingsService.GetInt("currentPortalId") ?? 0;

				DeviceSelectorFilterState.Portal[] allPortals = null;
				if (isGlobalDeviceAdmin)
				{
					allPortals = GetAllPortals();
				}

				// Non-admins, and admins whose portal query returns nothing, get a one-entry list
				// holding only the current portal id, with no name.
				if (allPortals == null || allPortals.Length == 0)
				{
					allPortals = new[] { new DeviceSelectorFilterState.Portal { Id = currentPortalId } };
				}

				var currentPortal = allPortals.FirstOrDefault(p => p.Id == currentPortalId);
				// If the current portal id is not among the fetched portals, the first fetched
				// portal is used so that BindDevices, which runs next, has a portal to read.
				if (currentPortal == null) currentPortal = allPortals[0];

				_filter = new DeviceSelectorFilterState { AllPortals = allPortals, DefaultPortal = currentPortal, CurrentPortal = currentPortal };
			}

			HasFilter = !_filter.IsDefault;

			// Back at the default filter the chips are emptied; while a filter is active they are
			// rebuilt on every refresh.
			if (_filter.IsDefault && FilterChips.Length > 0)
			{
				FilterChips = Array.Empty<FilterChipModel>();
			}
			else if (!_filter.IsDefault)
			{
				FilterChips = _filter.AsChips().ToArray();
			}
		}

		private static bool IsGlobalDeviceAdmin()
		{
			using (var dbContext = new DaldeVik())
			{
				// Reads only the flag column of the first Myself row; no row, or a null flag,
				// yields false.
				bool? isGlobalDeviceAdmin = dbContext.Myself.AsNoTracking().Select(m => new { m.IsGlobalDeviceAdmin }).FirstOrDefault()?.IsGlobalDeviceAdmin;
				return isGlobalDeviceAdmin.GetValueOrDefault();
			}
		}

		private void BindDevices()
		{
			if (_devices == null)
			{
				var request = ServiceLocator.Current.Resolve<DevicesQuery>();
				request.PortalId = _filter.CurrentPortal.Id;
				request.EntityType = _entityType;
				// Blocks the background thread until the query finishes.
				request.Execute().GetAwaiter().GetResult();
				// On a missing response _devices stays null, so the next refresh queries again.
				if (request?.Response == null)
				{
					ShowNoDevicesMessage = false;
					ShowErrorMessage = true;
					Items = Array.Empty<object>();
					return;
				}

				ShowErrorMessage = false;
				_devices = request.Response?.Devices ?? Array.Empty<DevicesQuery.DeviceModel>();

				// Site choices come from the unfiltered list and are recomputed only when devices
				// are fetched.
				_filter.AllSites = _devices.Select(d => d.Site).Distinct().OrderBy(s => s).ToArray();
			}

			// Example: ProvisionStatus true keeps only provisioned devices, and null keeps all.
			// Devices with a null Site are grouped under the empty string, which sorts first.
			var itemsBySite = _devices.Where(m =>
					!_filter.ProvisionStatus.HasValue
					|| _filter.ProvisionStatus.Value == m.IsProvisioned
				)
				.GroupBy(d => d.Site ?? string.Empty)
				.ToDictionary(kvp => kvp.Key, kvp => kvp.ToArray());

			// Capacity allows one row per device plus one header per site.
			var itemsToBind = new List<object>(_devices.Length + itemsBySite.Keys.Count);
			foreach (var key in itemsBySite.Keys.OrderBy(key => key))
			{
				// Example: with sites "A" and "B" and Site set to "B", only the "B" header and its
				// devices are bound.
				if (_filter.Site != null && key != _filter.Site) continue;

				var items = itemsBySite[key];
				itemsToBind.Add(new DeviceGroupViewModel { Name = key });
				var models = items
					.Select(d => new DeviceItemViewModel { Id = d.EntityId, Name = d.Name, IsProvisioned = d.IsProvisioned })
					.OrderBy(m => m.Name);
				itemsToBind.AddRange(models);
			}

			// A site left with no devices after the status filter forms no group, so the message
			// also shows when devices exist but none pass the filters.
			ShowNoDevicesMessage = itemsToBind.Count == 0;
			Items = itemsToBind.ToArray();
		}

		private DeviceSelectorFilterState.Portal[] GetAllPortals()
		{
			var request = ServiceLocator.Current.Resolve<PortalsQuery>();
			request.Execute().GetAwaiter().GetResult();

			var portals = request.Response?.Portals;
			// Returning null makes BindFilterState fall back to the current portal alone.
			if (portals == null || portals.Length == 0) return null;

			return portals.Select(p => new DeviceSelectorFilterState.Portal { Id = p.Id, Name = p.Name }).OrderBy(p => p.Name).ToArray();
		}

		private async Task OnFilter()
		{
			if (IsBusy) return;
			IsBusy = true;

			try
			{
				// The filter screen reports its result through OnFilterChanged, which only
				// replaces _filter; the list is rebuilt by the next Refresh, such as when this
				// view appears again.
				var initObj = new DeviceSelectorFilterViewModel.InitObj
				{
					CurrentFilter = _filter,
					OnFilterChanged = f => _filter = f
				};
				await Navigator.Show<DeviceSelectorFilterViewModel>(initObj);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private async Task OnItemTapped(ItemTappedEventArgs e)
		{
			if (!(e.Item is DeviceItemViewModel itemViewModel)) return;
			if (IsBusy) return;
			IsBusy = true;

			try
			{
				// Rows carry only id, name and status, so the full model needed by the
				// provisioning screen is found in the cache by id.
				var device = _devices.FirstOrDefault(d => d.EntityId == itemViewModel.Id);
				if (device == null) return;

				var initObj = new DeviceProvisioningViewModel.InitObj { PortalId = _filter.CurrentPortal.Id, Device = device };
				await Navigator.Show<DeviceProvisioningViewModel>(initObj);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private async Task OnPullToRefresh()
		{
			IsPullToRefreshActive = true;
			try
			{
				// Only the device cache is cleared; the filter and its portal list are kept, so
				// portals are not fetched again.
				_devices = null;
				await Refresh();
			}
			finally
			{
				IsPullToRefreshActive = false;
			}
		}

		/// <summary>
		/// Parameters for Init; EntityType selects the title and the device query's entity type.
		/// </summary>
		public class InitObj
		{
			public DeviceEntityType EntityType { get; set; }
		}
	}
}
