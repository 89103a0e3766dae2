/*
 * Backs a desk detail panel for one desk on one day. Init sets the desk and date, and
 * OnViewAppearing subscribes to app messages and starts Refresh on a background task. Refresh
 * reads the local database through one DaldeVik context in a fixed order: the NFC user, then the
 * floor config, then the desk, then the site's service hours. It then takes bookings from the
 * polling service. Each setter raises change notices only when the value really changes, and it
 * also notifies the computed properties that read it. Those computed flags pick at most one
 * warning message and decide whether booking is allowed.
 */
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using static DalnoZa.Data.Http.AvailabilityQuery;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.Floor
{
    /// <summary>
    /// Every public property has a private setter, except the two message strings, so only the
    /// refresh methods below change what the view shows.
    /// </summary>
    public class DeskInformationViewModel : BaseViewModel
{
        private string _imageUri;
        private string _name;
        private string _area;
        private bool _hasDisabledAccess;

        /// <summary>
        /// This flag is separate from HasDisabledAccess: the desk has the feature, but the site's
        /// setting decides whether the indicator is shown at all.
        /// </summary>
        private bool _showDisabledAccess;

        private bool _hasPC;
        private bool _hasNetwork;
        private ResourceItemViewModel[] _resources;

        private string _description;

        /// <summary>
        /// Stays null until the first RefreshBookings, and BookingsTitle relies on that to drop the
        /// count.
        /// </summary>
        private DalnoZa.Controls.AgendaBookingModel[] _bookings;
        /// <summary>
        /// Null whenever _date is not the current day, so no current-time marker is placed on
        /// another day's agenda.
        /// </summary>
        private System.Nullable<System.TimeSpan> _nowTime;

        private bool _hasNfcUser;

        private bool _isNfcEnabled;
        private bool _isNfcOnly;
        private bool _isRestricted;

        private bool _isUnavailable;
        private bool _isFullDayRestricted;

        private System.Windows.Input.ICommand _bookCommand;
        private System.Windows.Input.ICommand _closeCommand;

        private bool _isBusy;

        /// <summary>
        /// These defaults of 09:00 to 18:00 stay in effect until RefreshServiceInfo finds a service
        /// row for the desk's site.
        /// </summary>
        private System.TimeSpan _serviceStartTime = System.TimeSpan.FromHours(9);
        private System.TimeSpan _serviceEndTime = System.TimeSpan.FromHours(18);

        /// <summary>
        /// ShowImage is computed from this value, so the setter raises a notice for both
        /// properties.
        /// </summary>
        public string ImageUri {
            get {
                return _imageUri;
            }
            private set {
                System.String oldValue = _imageUri;
                // Ordinal comparison means a value equal to the current one raises no notice at
                // all, which keeps repeated refreshes from redrawing the view.
                if (System.String.Equals(oldValue,value,System.StringComparison.Ordinal)){
                    return;
                }
                
                this._imageUri = value;
                OnPropertyChanged(nameof(ShowImage));
                OnPropertyChanged(nameof(ImageUri));
            }
        }
        
        public bool ShowImage {
            get {
                return (System.String.IsNullOrEmpty(ImageUri)) == false;
            }
        }
        
        public string Name {
            get {
                return _name;
            }
            private set {
                System.String oldValue = _name;
                if (System.String.Equals(oldValue,value,System.StringComparison.Ordinal)){
                    return;
                }
                
                this._name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string Area {
            get {
                return _area;
            }
            private set {
                System.String oldValue = _area;
                if (System.String.Equals(oldValue,value,System.StringComparison.Ordinal)){
                    return;
                }
                
                this._area = value;
                OnPropertyChanged(nameof(Area));
            }
        }
        
        public bool HasDisabledAccess {
            get {
                return _hasDisabledAccess;
            }
            private set {
                System.Boolean oldValue = _hasDisabledAccess;
                if (oldValue == value){
                    return;
                }
                
                this._hasDisabledAccess = value;
                OnPropertyChanged(nameof(HasDisabledAccess));
            }
        }
        
        public bool ShowDisabledAccess {
            get {
                return _showDisabledAccess;
            }
            private set {
                System.Boolean oldValue = _showDisabledAccess;
                if (oldValue == value){
                    return;
                }
                
                this._showDisabledAccess = value;
                OnPropertyChanged(nameof(ShowDisabledAccess));
            }
        }
        
        public bool HasPC {
            get {
                return _hasPC;
            }
            private set {
                System.Boolean oldValue = _hasPC;
                if (oldValue == value){
                    return;
                }
                
                this._hasPC = value;
                OnPropertyChanged(nameof(HasPC));
            }
        }
        
        public bool HasNetwork {
            get {
                return _hasNetwork;
            }
            private set {
                System.Boolean oldValue = _hasNetwork;
                if (oldValue == value){
                    return;
                }
                
                this._hasNetwork = value;
                OnPropertyChanged(nameof(HasNetwork));
            }
        }
        
        public ResourceItemViewModel[] Resources {
            get {
                return _resources;
            }
            private set {
                System.Object oldValue = _resources;
                // object.Equals on arrays compares references, so each refresh that assigns a new
                // array raises a notice even when the contents are the same.
                if (object.Equals(oldValue,value)){
                    return;
                }
                
                this._resources = value;
                OnPropertyChanged(nameof(Resources));
            }
        }

        public string Description {
            get {
                return _description;
            }
            private set {
                System.String oldValue = _description;
                if (System.String.Equals(oldValue,value,System.StringComparison.Ordinal)){
                    return;
                }
                
                this._description = value;
                OnPropertyChanged(nameof(Description));
            }
        }
        
        /// <summary>
        /// With three bookings this passes Date_Today and 3 to the resource format string. Before
        /// any bookings have loaded, only the plain Date_Today text is returned.
        /// </summary>
        public string BookingsTitle {
            get {
                if(Bookings != null)
				{
                    return string.Format(Strings.RoomInformation_AgendaTitle_FormatString, Strings.Date_Today, Bookings.Length);
                }
                else
				{
                    return Strings.Date_Today;
                }
            }
        }
        
        public DalnoZa.Controls.AgendaBookingModel[] Bookings {
            get {
                return _bookings;
            }
            private set {
                System.Object oldValue = _bookings;
                if (object.Equals(oldValue,value)){
                    return;
                }
                
                this._bookings = value;
                // BookingsTitle reads Bookings.Length, so it has to be re-announced whenever the
                // array is replaced.
                OnPropertyChanged(nameof(BookingsTitle));
OnPropertyChanged(nameof(Bookings));
            }
        }
        
        public System.TimeSpan ServiceStartTime {
            get {
                return _serviceStartTime;
            }
            private set {
                System.TimeSpan oldValue = _serviceStartTime;
                if (System.TimeSpan.Equals(oldValue,value)){
                    return;
                }
                
                this._serviceStartTime = value;
                OnPropertyChanged(nameof(ServiceStartTime));
            }
        }
        
        public System.TimeSpan ServiceEndTime {
            get {
                return _serviceEndTime;
            }
            private set {
                System.TimeSpan oldValue = _serviceEndTime;
                if (System.TimeSpan.Equals(oldValue,value)){
                    return;
                }
                
                this._serviceEndTime = value;
                OnPropertyChanged(nameof(ServiceEndTime));
            }
        }
        
        public System.Nullable<System.TimeSpan> NowTime {
            get {
                return _nowTime;
            }
            private set {
                System.Nullable<System.TimeSpan> oldValue = _nowTime;
                // Nullable.Equals treats two nulls as equal and a null as unequal to any value, so
                // moving into or out of "today" always raises a notice.
                if (System.Nullable.Equals(oldValue,value)){
                    return;
                }
                
                this._nowTime = value;
                OnPropertyChanged(nameof(NowTime));
            }
        }

        public bool HasNfcUser {
            get {
                return _hasNfcUser;
            }
            private set {
                System.Boolean oldValue = _hasNfcUser;
                if (oldValue == value){
                    return;
                }
                
                this._hasNfcUser = value;
                // Each of the four flag setters (HasNfcUser, IsNfcEnabled, IsNfcOnly,
                // IsRestricted) raises all four computed properties, because ShowNfcMessage feeds
                // into ShowUnavailableMessage, which feeds into ShowRestrictionsMessage, which
                // feeds into EnableBookButton.
                OnPropertyChanged(nameof(ShowNfcMessage));
OnPropertyChanged(nameof(ShowUnavailableMessage));
OnPropertyChanged(nameof(ShowRestrictionsMessage));
OnPropertyChanged(nameof(EnableBookButton));
OnPropertyChanged(nameof(HasNfcUser));
            }
        }
        
        public bool IsNfcEnabled {
            get {
                return _isNfcEnabled;
            }
            private set {
                System.Boolean oldValue = _isNfcEnabled;
                if (oldValue == value){
                    return;
                }
                
                this._isNfcEnabled = value;
                OnPropertyChanged(nameof(ShowNfcMessage));
OnPropertyChanged(nameof(ShowUnavailableMessage));
OnPropertyChanged(nameof(ShowRestrictionsMessage));
OnPropertyChanged(nameof(EnableBookButton));
OnPropertyChanged(nameof(IsNfcEnabled));
            }
        }
        
        public bool IsNfcOnly {
            get {
                return _isNfcOnly;
            }
            private set {
                System.Boolean oldValue = _isNfcOnly;
                if (oldValue == value){
                    return;
                }
                
                this._isNfcOnly = value;
                OnPropertyChanged(nameof(ShowNfcMessage));
OnPropertyChanged(nameof(ShowUnavailableMessage));
OnPropertyChanged(nameof(ShowRestrictionsMessage));
OnPropertyChanged(nameof(EnableBookButton));
OnPropertyChanged(nameof(IsNfcOnly));
            }
        }
        
        public bool IsRestricted {
            get {
                return _isRestricted;
            }
            private set {
                System.Boolean oldValue = _isRestricted;
                if (oldValue == value){
                    return;
                }
                
                this._isRestricted = value;
                OnPropertyChanged(nameof(ShowNfcMessage));
OnPropertyChanged(nameof(ShowUnavailableMessage));
OnPropertyChanged(nameof(ShowRestrictionsMessage));
OnPropertyChanged(nameof(EnableBookButton));
OnPropertyChanged(nameof(IsRestricted));
            }
        }
        
        public bool IsUnavailable {
            get {
                return _isUnavailable;
            }
            private set {
                System.Boolean oldValue = _isUnavailable;
                if (oldValue == value){
                    return;
                }
                
                this._isUnavailable = value;
                OnPropertyChanged(nameof(ShowNfcMessage));
OnPropertyChanged(nameof(ShowUnavailableMessage));
OnPropertyChanged(nameof(ShowRestrictionsMessage));
OnPropertyChanged(nameof(EnableBookButton));
OnPropertyChanged(nameof(IsUnavailable));
            }
        }
        
        public bool IsFullDayRestricted {
            get {
                return _isFullDayRestricted;
            }
            private set {
                System.Boolean oldValue = _isFullDayRestricted;
                if (oldValue == value){
                    return;
                }
                
                // Only two computed properties depend on this flag. ShowNfcMessage and
                // ShowUnavailableMessage never read it, so they are not raised here.
                this._isFullDayRestricted = value;
                OnPropertyChanged(nameof(ShowRestrictionsMessage));
OnPropertyChanged(nameof(EnableBookButton));
OnPropertyChanged(nameof(IsFullDayRestricted));
            }
        }

        public bool ShowNfcMessage {
            get {
                // Example: NFC is enabled, nobody has tapped in, and the desk is restricted, so
                // the result is true. With IsNfcOnly set and no NFC user, the result is true
                // whatever the other flags are.
                return (IsNfcEnabled && HasNfcUser == false && IsRestricted) || (IsNfcEnabled && HasNfcUser == false && IsUnavailable) || (IsNfcOnly && HasNfcUser == false);
            }
        }
        
        public bool ShowUnavailableMessage {
            get {
                // The NFC prompt wins over the unavailable message. Only one of the two can be
                // shown at a time.
                return IsUnavailable && ShowNfcMessage == false;
            }
        }
        
        public bool ShowRestrictionsMessage {
            get {
                // This is the lowest-priority message. Example: IsRestricted is true and
                // IsUnavailable is false, with an NFC user present, so ShowNfcMessage and
                // ShowUnavailableMessage are both false and this returns true.
                return (IsFullDayRestricted || IsRestricted) && ShowUnavailableMessage == false && ShowNfcMessage == false;
            }
        }
        
        public bool EnableBookButton {
            get {
                // Booking is allowed only when no message is showing and the desk is not
                // restricted for the whole day. Example: IsNfcOnly is true, an NFC user is
                // present, and no other flag is set, so the button is enabled.
                return IsFullDayRestricted == false && ShowNfcMessage == false && ShowRestrictionsMessage == false && ShowUnavailableMessage == false;
            }
        }

        public System.Windows.Input.ICommand BookCommand {
            get {
                return _bookCommand;
            }
            private set {
                System.Object oldValue = _bookCommand;
                if (object.Equals(oldValue,value)){
                    return;
                }
                
                this._bookCommand = value;
                OnPropertyChanged(nameof(BookCommand));
            }
        }
        
        public System.Windows.Input.ICommand CloseCommand {
            get {
                return _closeCommand;
            }
            private set {
                System.Object oldValue = _closeCommand;
                if (object.Equals(oldValue,value)){
                    return;
                }
                
                this._closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        public bool IsBusy {
            get {
                return _isBusy;
            }
            private set {
                System.Boolean oldValue = _isBusy;
                if (oldValue == value){
                    return;
                }
                
                this._isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }
        
        /// <summary>
        /// The setter is public, but the text is only set once, in the constructor, from a
        /// portal-specific translation of the resource string.
        /// </summary>
        public string DeskInformation_RestrictionsMessage {
            get {
                return _restrictionsMessage;
            }
            set {
                System.String oldValue = _restrictionsMessage;
                if (System.String.Equals(oldValue,value,System.StringComparison.Ordinal)){
                    return;
                }
                
                this._restrictionsMessage = value;
                OnPropertyChanged(nameof(DeskInformation_RestrictionsMessage));
            }
        }

        public string DeskInformation_UnavailableMessage {
            get {
                return _unavailableMessage;
            }
            set {
                System.String oldValue = _unavailableMessage;
                if (System.String.Equals(oldValue,value,System.StringComparison.Ordinal)){
                    return;
                }
                
                this._unavailableMessage = value;
                OnPropertyChanged(nameof(DeskInformation_UnavailableMessage));
            }
        }

        /// <summary>
        /// Supplies the cached availability list read by RefreshBookings. This class never contacts
        /// the API directly.
        /// </summary>
        private readonly IFloorApiPollingService _apiPollingService;
        private readonly ISettingsService _settingsService;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Holds the booking ids belonging to the current NFC user. It is null until RefreshNfcUser
        /// runs, and CreateAgendaBookingModel calls Contains on it, so both refresh paths load the
        /// NFC user before the bookings.
        /// </summary>
        private HashSet<int> _bookingsForNfcUser;

        /// <summary>
        /// Set by Init. It filters the desk query, the unavailability checks and the bookings list.
        /// </summary>
        private int _deskId;

        /// <summary>
        /// Written by RefreshDesk and read by RefreshServiceInfo in the same Refresh pass. While it
        /// is null, the service-hours lookup is skipped.
        /// </summary>
        private int? _siteId;
        /// <summary>
        /// Always has a value after RefreshDesk, because a missing setting falls back to 0.
        /// </summary>
        private int? _portalId;
        /// <summary>
        /// Fixed by Init to the day the panel opened. NowTime, the unavailability range check and
        /// the service weekday are all measured against it.
        /// </summary>
        private DateTime _date;
        private string _restrictionsMessage;
        private string _unavailableMessage;
        
        public DeskInformationViewModel(
            IFloorApiPollingService apiPollingService, ISettingsService settingsService, IConfigurationProvider configurationProvider)
        {
            _apiPollingService = apiPollingService;
            _settingsService = settingsService;
            // The configuration is read once here, and its image format string is reused on every
            // refresh.
            _configuration = configurationProvider.Get();
            // Each lambda starts the async handler without awaiting it, so re-entry is blocked
            // only by the IsBusy check inside the handler.
            BookCommand = new Command(() => OnBook());
            CloseCommand = new Command(() => OnClose());
            // A missing currentPortalId setting becomes portal 0 through GetValueOrDefault.
            DeskInformation_RestrictionsMessage = CustomTranslator.Desk(_settingsService.GetInt("currentPortalId").GetValueOrDefault(), DalnoZa.Resources.Strings.DeskInformation_RestrictionsMessage);
            DeskInformation_UnavailableMessage = CustomTranslator.Desk(_settingsService.GetInt("currentPortalId").GetValueOrDefault(), DalnoZa.Resources.Strings.DeskInformation_UnavailableMessage);
        }
        
        /// <summary>
        /// Must be called before the view appears, because Refresh needs _deskId and _date. The
        /// full-day restriction comes from the caller's item status and is not re-read from the
        /// database.
        /// </summary>
        public void Init(InitObj initObj)
        {
            _deskId = initObj.DeskId;
            _date = DateTime.Today;
            IsFullDayRestricted = (initObj.ItemStatus == ItemStatus.FullDayRestricted);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // An availability update reloads only the NFC user and the bookings. A change of NFC
            // user reruns the full refresh, because restriction and unavailability depend on who
            // has tapped in. The minute tick only moves NowTime.
            MessageService.Subscribe(this, "FloorAvailabilityUpdated", () => UpdateAvailability());
            MessageService.Subscribe(this, "NfcUserChanged", () => Refresh());
            MessageService.Subscribe(this, "TopOfMinuteElapsed", () => UpdateNowTime());
            // This first refresh runs after subscribing, so an update that arrives during the load
            // still triggers another pass.
            Refresh();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // These remove the same three subscriptions added on appearing, so a hidden panel
            // stops refreshing.
            MessageService.Unsubscribe(this, "FloorAvailabilityUpdated");
            MessageService.Unsubscribe(this, "NfcUserChanged");
            MessageService.Unsubscribe(this, "TopOfMinuteElapsed");
        }

        private Task UpdateAvailability()
        {
            // Runs on the thread pool. The context is disposed before RefreshBookings runs,
            // because that method reads only the polling service and _bookingsForNfcUser.
            return Task.Run(() =>
            {
                using (var context = new DaldeVik())
                {
                    RefreshNfcUser(context);
                }
                
                RefreshBookings();
            });
        }

        private void UpdateNowTime()
        {
            var now = DateTime.Now;
            // Example: _date is today and the time is 14:30, so NowTime becomes 14:30. If the
            // panel stays open past midnight, _date still holds the earlier day, so NowTime
            // becomes null.
            NowTime = (_date == now.Date) ? now.TimeOfDay : (TimeSpan?)null;
        }

        private Task Refresh()
        {
            return Task.Run(() =>
            {
                // The order matters: the NFC user sets HasNfcUser, which RefreshDesk reads, and
                // RefreshDesk sets _siteId, which RefreshServiceInfo reads.
                UpdateNowTime();
                
                using (var context = new DaldeVik())
                {
                    RefreshNfcUser(context);
                    RefreshFloor(context);
                    RefreshDesk(context);
                    RefreshServiceInfo(context);
                }

                RefreshBookings();
            });
        }

        private void RefreshNfcUser(DaldeVik context)
        {
            // Only the presence of a row counts. Any row in NfcUsers means an NFC user is present.
            NfcUser nfcUser = context.NfcUsers.AsNoTracking().FirstOrDefault();
            if (nfcUser == null)
            {
                HasNfcUser = false;
                // An empty set rather than null keeps CreateAgendaBookingModel working when nobody
                // has tapped in.
                _bookingsForNfcUser = new HashSet<int>();
                return;
            }

            HasNfcUser = true;
            BookingNfcUser[] bookingNfcUsers = context.BookingNfcUsers.AsNoTracking().ToArray();
            // Every row in BookingNfcUsers is taken as belonging to the current user, and its Id
            // is matched against booking ids from the polling service.
            _bookingsForNfcUser = new HashSet<int>(bookingNfcUsers.Select(b => b.Id));
        }
        
        private void RefreshFloor(DaldeVik context)
        {
            FloorConfig floorConfig = context.FloorConfigs.AsNoTracking().FirstOrDefault();
            // With no floor config row, the NFC flags keep whatever values they already had.
            if (floorConfig == null)
            {
                return;
            }
            
            IsNfcEnabled = floorConfig.NfcEnabled;
            IsNfcOnly = floorConfig.NfcOnly;
        }

        private void RefreshBookings()
        {
            // A null result from the polling service is treated as no bookings. The list is
            // filtered to this desk, mapped, and sorted by local start time.
            BookingModel[] bookings = _apiPollingService.GetAvailabilities(Data.Sql.ServiceType.Desk) ?? Array.Empty<BookingModel>();
            Bookings = bookings.Where(b => b.EntityId == _deskId).Select(CreateAgendaBookingModel).OrderBy(b => b.StartTime).ToArray();
        }

        private AgendaBookingModel CreateAgendaBookingModel(BookingModel arg)
        {
            // Only the local time of day is kept. Example: FromUtc 08:00Z at a UTC+1 location
            // gives a StartTime of 09:00. The date part is dropped.
            return new AgendaBookingModel
            {
                StartTime = arg.FromUtc.ToLocalTime().TimeOfDay,
                EndTime = arg.ToUtc.ToLocalTime().TimeOfDay,
                IsNfcUserBooking = _bookingsForNfcUser.Contains(arg.Id),
            };
        }

        private void RefreshDesk(DaldeVik context)
        {
            // The area, site, site detail, resource types and per-user NFC record are all loaded
            // eagerly, because everything below reads them after the query finishes. AsNoTracking
            // suits this read-only use.
            Desk desk = context.Desks
                .Include(d => d.Area)
                .ThenInclude(a => a.Site)
                .ThenInclude(s => s.SiteDetail)
                .Include(d => d.DeskResources)
                .ThenInclude(r => r.ResourceType)
                .Include(d => d.NfcUser)
                .Where(d => d.Id == _deskId)
                .AsNoTracking()
                .FirstOrDefault();

            // An unknown desk id leaves every property and _siteId unchanged.
            if (desk == null)
            {
                return;
            }

            _siteId = desk.Area?.Site?.Id;
            _portalId = _settingsService.GetInt("currentPortalId") ?? 0;
            
            Name = desk.Name;
            Area = desk.Area?.Name;
            Description = desk.Description;
            // With an NFC user present, the restriction comes from the desk's NfcUser record, or
            // false when there is none. Otherwise it comes from the desk's own RestrictedForUser.
            IsRestricted = HasNfcUser ? desk?.NfcUser?.RestrictedForUser ?? false : desk.RestrictedForUser;

            // Because _portalId is always set by this point, ImageUri is null only when the desk
            // has no ImageUrl. The format string receives the portal id as argument 0 and the
            // image URL as argument 1.
            ImageUri = String.IsNullOrEmpty(desk.ImageUrl) || _portalId.HasValue == false ? null : String.Format(_configuration.DeskImageUriFormatString, _portalId.Value, desk.ImageUrl);
            
            HasDisabledAccess = desk.HasDisabledAccess;
            // When Area, Site or SiteDetail is missing, the disabled-access indicator is hidden.
            ShowDisabledAccess = desk.Area?.Site?.SiteDetail?.SettingShowDisabledDesks ?? false;
            HasPC = desk.HasPC;
            HasNetwork = desk.HasNetwork;

            // Resources are ordered by type display order first, then by the item's Display text.
            ResourceItemViewModel[] resources = desk.DeskResources
                .Select(GetResourceItemViewModel)
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Display)
                .ToArray();

            // A desk without resources still shows one row, reading Strings.None, so the list is
            // never empty.
            if (desk.DeskResources.Count == 0)
            {
                resources = new[]
                {
                    new ResourceItemViewModel()
                    {
                        ResourceDetail = Strings.None,
                    }
                };
            }

            Resources = resources.ToArray();

            // The check is inclusive on both ends of the date-only range. Example: From the 3rd To
            // the 5th with _date on the 5th marks the desk unavailable. NFC users are checked
            // against their own unavailability table.
            IsUnavailable = HasNfcUser
                ? context.UnavailabilityItemsNfcUsers.Any(u => u.EntityId == _deskId && u.ServiceType == Data.Sql.ServiceType.Desk && u.From_DateOnly <= _date && u.To_DateOnly >= _date)
                : context.UnavailabilityItems.Any(u => u.EntityId == _deskId && u.ServiceType == Data.Sql.ServiceType.Desk && u.From_DateOnly <= _date && u.To_DateOnly >= _date);
        }

        /// <summary>
        /// Null-tolerant mapping: a resource with no type gets display order 0 and a null type
        /// name, so it sorts before any positive order.
        /// </summary>
        private ResourceItemViewModel GetResourceItemViewModel(DeskResource resource)
        {
            return new ResourceItemViewModel()
            {
                DisplayOrder = resource?.ResourceType?.DisplayOrder ?? 0,
                ResourceType = resource?.ResourceType?.Name,
                ResourceDetail = resource?.Detail,
            };
        }
        
        private void RefreshServiceInfo(DaldeVik context)
        {
            // Without a site from RefreshDesk, the service hours keep their current values.
            if (_siteId.HasValue == false)
            {
                return;
            }

            // Takes the first Desk-type service row for the site and converts it to the entry for
            // _date's weekday.
            ServiceInfoDay serviceInfoDay = context.ServiceInfos
                .Where(si => si.SiteId == _siteId.Value && si.ServiceType == Data.Sql.ServiceType.Desk)
                .AsNoTracking()
                .FirstOrDefault()?.ToServiceInfoDay(_date.DayOfWeek);

            // With no matching row or day, the defaults or the previous values remain.
            if (serviceInfoDay != null)
            {
                ServiceStartTime = serviceInfoDay.Start;
                ServiceEndTime = serviceInfoDay.End_MidnightSafe;
            }
        }

        private async Task OnBook()
        {
            // A second tap while navigation is pending is ignored. IsBusy is shared with OnClose,
            // so the two commands block each other too.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                // Sent before navigating, as OnClose also does.
                MessageService.Send("AutoResetPulse");
                // The booking page gets the desk id and DateTime.Today, not _date.
                await Navigator.Show<BookDeskViewModel>(new BookDeskViewModel.NewInitObj { DeskId = _deskId, DateLocal = DateTime.Today });
            }
            finally
            {
                // Cleared in finally, so a navigation that throws does not leave both commands
                // disabled.
                IsBusy = false;
            }
        }

        private async Task OnClose()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                MessageService.Send("AutoResetPulse");
                // Returns to the root page rather than popping one level.
                await Navigator.CloseToRoot();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Carries the values Init needs: the desk id and the status the caller already knows for
        /// that desk.
        /// </summary>
        public class InitObj
        {
            public int DeskId { get; set; }
            
            public ItemStatus ItemStatus { get; set; }
        }
    }
}
