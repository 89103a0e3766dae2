/*
 * Shows the details of one meeting room. Init stores the room id and back callback, and each
 * appearance of the view calls Refresh. On the first load, Refresh opens a DaldeVik context on a
 * background task, reads the room with its area, site, site detail and resources, then the site's
 * room service hours, and copies them into bindable properties. Each setter also raises change
 * notifications for the matching Show flags, so the view can hide empty sections. The two commands
 * navigate to the image zoom or ServiceNow page and share IsBusy, so only one navigation runs at a
 * time.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using DalnoZa.Views.Shared;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class RoomInformationViewModel : BaseViewModel
    {
        private string _imageUri;
        private string _name;
        private string _area;
        private string _site;
        private string _capacity;
        private bool _hasDisabledAccess;
        private bool _showDisabledAccess;
        private bool _hasVideoConference;
        private bool _hasProjector;
        private ResourceItemViewModel[] _resources;
        private string _siteTimezoneOffset;
        private string _description;
        private ServiceItemViewModel _serviceItemMonday;
        private ServiceItemViewModel _serviceItemTuesday;
        private ServiceItemViewModel _serviceItemWednesday;
        private ServiceItemViewModel _serviceItemThursday;
        private ServiceItemViewModel _serviceItemFriday;
        private ServiceItemViewModel _serviceItemSaturday;
        private ServiceItemViewModel _serviceItemSunday;
        private string _minimumNoticeMessage;
        private string _maximumNoticeMessage;
        private string _customMaximumNoticeMessage;
        private ICommand _imageZoomCommand;
        private ICommand _reportIssueCommand;
        private bool _isReady;
        private bool _isBusy;
        private bool _serviceNowEnabled;
        private readonly ISettingsService _settingsService;
        private readonly IConfiguration _configuration;
        private readonly IDateTimeConverter _dateTimeConverter;
        /// <summary>
        /// Set by Init, read by every room query and passed back to the back callback.
        /// </summary>
        private int _roomId;
        /// <summary>
        /// Stays null when the room has no area or site; then the timezone offset, service hours
        /// and notice messages are never set.
        /// </summary>
        private int? _siteId;
        private int? _portalId;
        private Func<int, Task> _onBackPressedAsync;

        public string ImageUri
        {
            get => _imageUri;
            // Also notifies ShowImage, because that flag is computed from this value.
            private set => SetProperty(ref _imageUri, value, () => ShowImage, () => ImageUri);
        }

        public bool ShowImage => !string.IsNullOrEmpty(ImageUri);

        public string Name
        {
            get => _name;
            private set => SetProperty(ref _name, value, () => Name);
        }

        public string Area
        {
            get => _area;
            private set => SetProperty(ref _area, value, () => Area);
        }

        public string Site
        {
            get => _site;
            private set => SetProperty(ref _site, value, () => Site);
        }

        public string Capacity
        {
            get => _capacity;
            private set => SetProperty(ref _capacity, value, () => Capacity);
        }

        public bool HasDisabledAccess
        {
            get => _hasDisabledAccess;
            private set => SetProperty(ref _hasDisabledAccess, value, () => HasDisabledAccess);
        }

        public bool ShowDisabledAccess
        {
            get => _showDisabledAccess;
            private set => SetProperty(ref _showDisabledAccess, value, () => ShowDisabledAccess);
        }

        public bool HasVideoConference
        {
            get => _hasVideoConference;
            private set => SetProperty(ref _hasVideoConference, value, () => HasVideoConference);
        }

        public bool HasProjector
        {
            get => _hasProjector;
            private set => SetProperty(ref _hasProjector, value, () => HasProjector);
        }

        public ResourceItemViewModel[] Resources
        {
            get => _resources;
            private set => SetProperty(ref _resources, value, () => ShowResources, () => Resources);
        }
        
        public bool ShowResources => Resources != null && Resources.Length > 0;

        public string SiteTimezoneOffset
        {
            get => _siteTimezoneOffset;
            private set => SetProperty(ref _siteTimezoneOffset, value, () => ShowSiteTimezoneOffset, () => SiteTimezoneOffset);
        }
        
        public bool ShowSiteTimezoneOffset => !string.IsNullOrEmpty(SiteTimezoneOffset);

        public string Description
        {
            get => _description;
            private set => SetProperty(ref _description, value, () => ShowDescription, () => Description);
        }

        public bool ShowDescription => !string.IsNullOrEmpty(Description);

        public ServiceItemViewModel ServiceItemMonday
        {
            get => _serviceItemMonday;
            private set => SetProperty(ref _serviceItemMonday, value, () => ServiceItemMonday);
        }

        public ServiceItemViewModel ServiceItemTuesday
        {
            get => _serviceItemTuesday;
            private set => SetProperty(ref _serviceItemTuesday, value, () => ServiceItemTuesday);
        }

        public ServiceItemViewModel ServiceItemWednesday
        {
            get => _serviceItemWednesday;
            private set => SetProperty(ref _serviceItemWednesday, value, () => ServiceItemWednesday);
        }

        public ServiceItemViewModel ServiceItemThursday
        {
            get => _serviceItemThursday;
            private set => SetProperty(ref _serviceItemThursday, value, () => ServiceItemThursday);
        }

        public ServiceItemViewModel ServiceItemFriday
        {
            get => _serviceItemFriday;
            private set => SetProperty(ref _serviceItemFriday, value, () => ServiceItemFriday);
        }

        public ServiceItemViewModel ServiceItemSaturday
        {
            get => _serviceItemSaturday;
            private set => SetProperty(ref _serviceItemSaturday, value, () => ServiceItemSaturday);
        }

        public ServiceItemViewModel ServiceItemSunday
        {
            get => _serviceItemSunday;
            private set => SetProperty(ref _serviceItemSunday, value, () => ServiceItemSunday);
        }

        public string MinimumNoticeMessage
        {
            get => _minimumNoticeMessage;
            private set => SetProperty(ref _minimumNoticeMessage, value, () => ShowMinimumNoticeMessage, () => ShowNoticeSection, () => MinimumNoticeMessage);
        }

        public bool ShowMinimumNoticeMessage => !string.IsNullOrEmpty(MinimumNoticeMessage);

        public string MaximumNoticeMessage
        {
            get => _maximumNoticeMessage;
            // Also notifies ShowCustomMaximumNoticeMessage, because the custom message is shown
            // only alongside a non-empty maximum message.
            private set => SetProperty(ref _maximumNoticeMessage, value, () => ShowMaximumNoticeMessage, () => ShowCustomMaximumNoticeMessage, () => ShowNoticeSection, () => MaximumNoticeMessage);
        }

        public bool ShowMaximumNoticeMessage => !string.IsNullOrEmpty(MaximumNoticeMessage);

        public string CustomMaximumNoticeMessage
        {
            get => _customMaximumNoticeMessage;
            private set => SetProperty(ref _customMaximumNoticeMessage, value, () => ShowCustomMaximumNoticeMessage, () => CustomMaximumNoticeMessage);
        }

        public bool ShowCustomMaximumNoticeMessage => ShowMaximumNoticeMessage && !string.IsNullOrEmpty(CustomMaximumNoticeMessage);

        /// <summary>
        /// The notice section shows when either message is non-empty; a custom message on its own
        /// does not open it.
        /// </summary>
        public bool ShowNoticeSection => ShowMinimumNoticeMessage || ShowMaximumNoticeMessage;

        public ICommand ImageZoomCommand
        {
            get => _imageZoomCommand;
            private set => SetProperty(ref _imageZoomCommand, value, () => ImageZoomCommand);
        }

        public ICommand ReportIssueCommand
        {
            get => _reportIssueCommand;
            set => SetProperty(ref _reportIssueCommand, value, () => ReportIssueCommand);
        }

        public bool IsReady
        {
            get => _isReady;
            private set => SetProperty(ref _isReady, value, () => IsReady);
        }

        public bool IsBusy
        {
            get => _isBusy;
            private set => SetProperty(ref _isBusy, value, () => IsBusy);
        }

        public bool ServiceNowEnabled
        {
            get => _serviceNowEnabled;
            private set => SetProperty(ref _serviceNowEnabled, value, () => ServiceNowEnabled);
        }

        public RoomInformationViewModel(ISettingsService settingsService, IConfigurationProvider configurationProvider, IDateTimeConverter dateTimeConverter)
        {
            _settingsService = settingsService;
            // Configuration is read once here; its RoomImageUriFormatString is used later when
            // building ImageUri.
            _configuration = configurationProvider.Get();
            _dateTimeConverter = dateTimeConverter;
            ImageZoomCommand = new Command(() => OnImageZoom());
            ReportIssueCommand = new Command(() => OnReportIssue());
        }

        /// <summary>
        /// Must run before the view appears, because Refresh loads whichever room id is stored
        /// here; without this call the id stays 0.
        /// </summary>
        public void Init(NavObject navObject)
        {
            _roomId = navObject.RoomId;
            _onBackPressedAsync = navObject.OnBackPressedAsync;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Refresh is started without being awaited, so OnViewAppearing returns before the data
            // has loaded; IsReady marks completion.
            Refresh();
        }

        private async Task Refresh()
        {
            // Loading happens only until the first completion; once IsReady is true, later
            // appearances skip the database, so changes made elsewhere are not reloaded.
            if (!IsReady)
                await Task.Run(() => {
                    // Both reads share one context, which is disposed when the block ends;
                    // RefreshRoom must run first because RefreshServiceInfo depends on the _siteId
                    // it sets.
                    using(var context = new DaldeVik()) {
                        RefreshRoom(context);
                        RefreshServiceInfo(context);
                    };
                });
            // Set even when no room was found, so a missing room is not queried again on the next
            // appearance.
            IsReady = true;
        }

        private void RefreshRoom(DaldeVik context)
        {
            // Eager-loads the area, site and site detail chain plus each resource's type in one
            // query; AsNoTracking suits data that is only read for display.
            var room = context.Rooms
                .Include(r => r.Area)
                    .ThenInclude(a => a.Site)
                        .ThenInclude(s => s.SiteDetail)
                .Include(r => r.RoomResources)
                    .ThenInclude(r => r.ResourceType)
                .AsNoTracking()
                .Where(r => r.Id == _roomId)
                .FirstOrDefault();
            
            // With no matching room, every property keeps its previous value and _siteId stays
            // null, so RefreshServiceInfo also returns early.
            if (room is null)
                return;

            _siteId = room.Area?.Site?.Id;
            _portalId = _settingsService.GetInt("currentPortalId") ?? default;

            Name = room.Name;
            Area = room.Area?.Name;
            Site = room.Area?.Site?.Name;
            Description = room.Description;
            // The address is built only when the room has an image path and a portal id is stored;
            // the format receives the portal id as argument 0 and the image path as argument 1.
            ImageUri = string.IsNullOrEmpty(room.ImageUrl) || !_portalId.HasValue ? null : string.Format(_configuration.RoomImageUriFormatString, _portalId.Value, room.ImageUrl);
            // Format D writes the integer as plain digits, for example 12 becomes "12".
            Capacity = room.Capacity.ToString("D");
            HasDisabledAccess = room.HasDisabledAccess;
            // Disabled-access display is a per-site setting; any missing link in the area, site
            // and detail chain hides it.
            ShowDisabledAccess = room.Area?.Site?.SiteDetail?.SettingShowDisabledRooms ?? false;
            HasVideoConference = room.HasVideoConference;
            HasProjector = room.HasProjector;

            // A fixed reference time of 9:00 today is passed to the converter, and the formatter
            // builds the offset text from the original and the returned time; without a site, no
            // offset is set and its section stays hidden.
            var now = System.DateTime.Today.AddHours(9);
            if (_siteId.HasValue)
            {
                var converted = _dateTimeConverter.ConvertSiteToLocal(_siteId.Value, now);
                SiteTimezoneOffset = StringFormatter.GetLongSiteTimeZoneOffset(now, converted);
            }

            // Resources sort by their type's DisplayOrder and then by Display; a resource with no
            // type gets order 0, so it sorts ahead of positive orders.
            Resources = room.RoomResources
                .Select(GetResourceItemViewModel)
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Display)
                .ToArray();

            // A second query reads the site's detail row only for the ServiceNow flag; when no row
            // is found, the flag is false.
            var siteDetail = context.SiteDetails
                .Where(d => d.Id == _siteId)
                .AsNoTracking()
                .FirstOrDefault();

            ServiceNowEnabled = siteDetail?.Setting_ServiceNowEnabled ?? false;
        }

        /// <summary>
        /// The mapping tolerates nulls: a missing resource or type yields order 0 and null text
        /// rather than an exception.
        /// </summary>
        private ResourceItemViewModel GetResourceItemViewModel(RoomResource resource)
        {
            return new ResourceItemViewModel()
            {
                DisplayOrder = resource?.ResourceType?.DisplayOrder ?? default,
                ResourceType = resource?.ResourceType?.Name,
                ResourceDetail = resource?.Detail
            };
        }

        private void RefreshServiceInfo(DaldeVik context)
        {
            // Without a site, the seven day items stay null and no notice messages are set.
            if (!_siteId.HasValue)
                return;

            // Only the first room-type service row for the site is used; any further rows are
            // ignored.
            var serviceInfo = context.ServiceInfos
                .Where(si => si.SiteId == _siteId.Value && si.ServiceType == ServiceType.Room)
                .AsNoTracking()
                .FirstOrDefault();

            // When no row exists, seven null days map to seven empty items. The assignments below
            // treat positions 0 to 6 as Monday to Sunday, so ToServiceInfoDays must return at
            // least seven days in that order.
            var viewModels = (serviceInfo?.ToServiceInfoDays() ?? new ServiceInfoDay[7])
                .Select(ServiceInfoToServiceItem)
                .ToArray();

            ServiceItemMonday       = viewModels[0];
            ServiceItemTuesday      = viewModels[1];
            ServiceItemWednesday    = viewModels[2];
            ServiceItemThursday     = viewModels[3];
            ServiceItemFriday       = viewModels[4];
            ServiceItemSaturday     = viewModels[5];
            ServiceItemSunday       = viewModels[6];

            // With no service info row there are no notice messages.
            if (serviceInfo == null) return;

            MinimumNoticeMessage = StringFormatter.GetMinimumNoticeMessage(serviceInfo);
            MaximumNoticeMessage = StringFormatter.GetMaximumNoticeMessage(serviceInfo);
            CustomMaximumNoticeMessage = StringFormatter.GetCustomMaximumNoticeMessage(serviceInfo);
        }

        private async Task OnReportIssue()
        {
            // IsBusy stops a second tap from starting another navigation until this one finishes;
            // the finally block clears it even when navigation throws.
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Reading _siteId.Value throws InvalidOperationException when the room had no
                // site; IsBusy is still cleared by the finally block.
                var navObj = new ServiceNowViewModel.InitObj()
                {
                    SiteId = _siteId.Value,
                    SiteName = this.Site,
                    RoomId = _roomId,
                    DeskId = 0,
                    Location = Name
                };
                // Sent once per report attempt, before the ServiceNow page is shown.
                MessageService.Send("AutoResetPulse");

                await Navigator.Show(typeof(ServiceNowViewModel), navObj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private ServiceItemViewModel ServiceInfoToServiceItem(ServiceInfoDay info)
        {
            // Null days come from the case with no service row and produce an empty item, so the
            // view still binds seven objects.
            if (info == null)
                return new ServiceItemViewModel();

            // The day name comes from the current culture's DateTimeFormatInfo, so it follows the
            // device language; the available-time text comes from the formatter.
            return new ServiceItemViewModel()
            {
                Day = DateTimeFormatInfo.CurrentInfo.GetDayName(info.DayOfWeek),
                Description = StringFormatter.GetServiceInfoAvailableTime(info)
            };
        }

        /// <summary>
        /// Passes the current Name and ImageUri; this shares the IsBusy guard with the report
        /// command, so only one of them navigates at a time.
        /// </summary>
        private async Task OnImageZoom()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                var navObj = new ImageZoomViewModel.NavObj()
                {
                    Title = Name,
                    Uri = ImageUri
                };
                await Navigator.Show<ImageZoomViewModel>(navObj);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Hands the room id to the callback supplied through NavObject; nothing happens when Init
        /// received no callback.
        /// </summary>
        private async Task OnBackButtonPressedAsync()
        {
            if (_onBackPressedAsync != null)
                await _onBackPressedAsync(_roomId);
        }

        /// <summary>
        /// Navigation payload read by Init; RoomId selects the room that Refresh loads.
        /// </summary>
        public class NavObject
        {
            public int RoomId { get; set; }

            public Func<int, Task> OnBackPressedAsync { get; set; }
        }
    }
}
