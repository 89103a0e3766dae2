/*
 * Builds a bindable detail screen for a single desk. Init copies the desk id and a back callback
 * from a NavObject, then reads the desk, its area, site, resources, service hours and the current
 * user from the local Entity Framework database in one short-lived context. Each time the view
 * appears, the assignment list for the desk is fetched from a remote query and split into the
 * current user's assignments and everyone else's. The ids Init stores (_deskId, _siteId, _userId)
 * are read later by the assignment refresh and by the commands, so Init has to run before the view
 * appears. Commands open the assignment editor, an image zoom page or an issue report, and the
 * back callback runs with the desk id when the view disappears.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using DalnoZa.Views.Shared;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;


namespace DalnoZa.Views.User
{
    public class DeskInformationViewModel : BaseViewModel
    {
        #region Private vars
        /// <summary>
        /// Backing fields for the bindable properties; each one is written only through its
        /// property setter, so that change notifications are raised.
        /// </summary>
        private string _imageUri;
        private string _deskName;
        private string _areaName;
        private string _siteName;
        private string _description;
        private bool _hasDisabledAccess;
        private bool _showDisabledAccess;
        private bool _hasPC;
        private bool _hasNetwork;
        private bool _isPermanent;
        private string _popupMessage;
        private ResourceItemViewModel[] _resourceItems;
        private string _siteTimezoneOffset;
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
        private bool _showAssignments = false;
        private bool _showAssignmentType = false;
        private bool _noAssignments = false;
        private bool _isMine = false;
        private EntityAssignmentQuery.EntityAssignmentModel[] _entityAssignments;
        private EntityAssignmentQuery.EntityAssignmentExceptionModel[] _entityExceptions;
        private AssignmentItemViewModel[] _assignmentsUser = null;
        private AssignmentItemViewModel[] _assignmentsAll = null;
        private AssignmentItemViewModel[] _assignmentsOthers = null;       

        private bool _hideAddNewAssignment = false;
        private DateTime? _lastAssignmentEndDate;
        private EntityAssignmentQuery.EntityAssignmentExceptionModel[] _assignmentExceptions;
        private ICommand _imageZoomCommand = null;
        /// <summary>
        /// Starts as the "no assignment" text until something assigns a different message.
        /// </summary>
        private string _assignmentMessage = Strings.DeskAssignmentNone;
        private bool _isReady;
        private bool _isBusy;
        private ICommand _addAssignmentCommand;
        private ICommand _editAssignmentCommand;
        private ICommand _reportIssueCommand;
        private bool _serviceNowEnabled;

        private readonly ISettingsService _settingsService;
        private readonly IConfiguration _configuration;
        private readonly IDateTimeConverter _dateTimeConverter;

        /// <summary>
        /// Set by Init from the navigation object and used as the key for every desk query, the
        /// remote assignment query and the back callback.
        /// </summary>
        private int _deskId;
        /// <summary>
        /// Site of the desk's area, or null when the desk has no area or site; RefreshServiceInfo
        /// and the timezone text are skipped while it is null.
        /// </summary>
        private int? _siteId;
        /// <summary>
        /// Portal id read from settings with a fallback of 0; it forms part of the desk image URI.
        /// </summary>
        private int? _portalId;
        /// <summary>
        /// Id of the current user's own record, filled by RefreshMyself; it decides which
        /// assignments count as the user's own.
        /// </summary>
        private int _userId;
        private DateTime _date;
        /// <summary>
        /// Callback supplied by the caller; it runs with the desk id when the view disappears.
        /// </summary>
        private Func<int, Task> _onBackPressedAsync;
        #endregion 
        #region Constructors

        /// <summary>
        /// Dependencies come in through the constructor. The configuration is read once here, and
        /// every command is created once, so the command properties never change after
        /// construction.
        /// </summary>
        public DeskInformationViewModel(
            ISettingsService settingsService, 
            IConfigurationProvider configurationProvider,
            IDateTimeConverter dateTimeConverter)
        {
            // Only keeps the settings service; it is read later for the current portal id.
            _settingsService = settingsService;
            // Reads the configuration once; RefreshDesk uses its image URI format string.
            _configuration = configurationProvider.Get();
            // Used for site-to-local and UTC-to-site time conversions in the refresh methods.
            _dateTimeConverter = dateTimeConverter;
            // The handlers for image zoom and issue reporting return tasks, but the lambdas only
            // start them; their own IsBusy guard stops a second tap from starting another one.
            ImageZoomCommand = new Command(() => { OnImageZoom(); });
            AddAssignmentCommand = new Command(() => { OnAddAssignment(); });
            // The edit command takes the tapped assignment item as its parameter. The same command
            // instance is handed to every AssignmentItemViewModel created in the assignment
            // refresh.
            EditAssignmentCommand = new Command<AssignmentItemViewModel>(item => { OnEditAssignment(item); });
            ReportIssueCommand = new Command(() => { OnReportIssue(); });
        }

        #endregion
        /// <summary>
        /// Runs the base handling first and then awaits the back callback. The callback gets the
        /// desk id, so the caller can react to this desk after the user leaves.
        /// </summary>
        public override async void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            await OnBackButtonPressedAsync();
        }

        #region Init

        /// <summary>
        /// Must run before the view appears. The calls share one database context that is disposed
        /// when Init returns, and their order matters: RefreshDesk sets _siteId, which
        /// RefreshServiceInfo needs, and RefreshMyself sets _userId, which GetAssignments later
        /// uses to split assignments.
        /// </summary>
        public void Init(NavObject navObject)
        {
            _deskId = navObject.DeskId;
            _onBackPressedAsync = navObject.OnBackPressedAsync;

            // A single context serves the three refresh calls below and is disposed at the end of
            // Init, because of the using declaration.
            using var context = new DaldeVik();

            // Has to come first: it fills _siteId and _portalId, and the next calls depend on
            // _siteId.
            RefreshDesk(context);
            RefreshServiceInfo(context);
            // Fills _userId, which the assignment refresh uses to tell the user's own assignments
            // from others.
            RefreshMyself(context);

        }

        /// <summary>
        /// Starts a fresh assignment load every time the view appears. The task is discarded rather
        /// than awaited, so appearing does not wait for the remote call to finish.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            _ = Refresh();          
        }

        /// <summary>
        /// Wraps the assignment load so that OnViewAppearing has a single task it can start.
        /// </summary>
        private async Task Refresh()
        {
            await GetAssignments();
        }

        #region Refresh

        /// <summary>
        /// Loads the desk with its area, site, site detail and resources in one query, without
        /// change tracking because the data is only displayed. If no desk has the id, the method
        /// returns early and leaves every property and _siteId as they were.
        /// </summary>
        private void RefreshDesk(DaldeVik context)
        {
            var desk = context.Desks
                .Include(r => r.Area)
                    .ThenInclude(a => a.Site)
                        .ThenInclude(s => s.SiteDetail)
                .Include(r => r.DeskResources)
                    .ThenInclude(r => r.ResourceType)
                .AsNoTracking()
                .FirstOrDefault(r => r.Id == _deskId);

            if (desk == null) return;
            // Null-conditional access keeps _siteId null when the desk has no area or the area has
            // no site.
            _siteId = desk.Area?.Site?.Id;
            // Because of the ?? 0 fallback, _portalId always holds a value from here on.
            _portalId = _settingsService.GetInt("currentPortalId") ?? 0;

            Name = desk.Name;
            Area = desk.Area?.Name;
            Site = desk.Area?.Site?.Name;
            Description = desk.Description;
            // The URI is built only when the desk has an image path; the format string gets the
            // portal id and the image path. Setting null here also turns ShowImage off.
            ImageUri = string.IsNullOrEmpty(desk.ImageUrl) || _portalId == null
                ? null
                : string.Format(_configuration.DeskImageUriFormatString, _portalId.Value, desk.ImageUrl);
            HasDisabledAccess = desk.HasDisabledAccess;
            // A missing site detail or setting counts as false, so the disabled-access indicator
            // is hidden.
            ShowDisabledAccess = desk.Area?.Site?.SiteDetail?.SettingShowDisabledDesks ?? false;
            HasPC = desk.HasPC;
            HasNetwork = desk.HasNetwork;
            IsPermenant = desk.IsPermanent;
            PopupMessage = desk.PopupMessage;
            // Assignments are shown only when the site enables desk assignments and the desk is
            // permanent. GetAssignments returns at once when this is false, so no remote call is
            // made.
            ShowAssignments = desk.Area?.Site?.SiteDetail?.Setting_DeskAssignmentEnabled == true && IsPermenant;     

            // Nine o'clock today is used as the reference time for the offset text. Converting it
            // from site time to local time and comparing the two gives the displayed difference
            // between site and device time.
            var minDate = DateTime.Today.AddHours(9);
            // Without a known site there is nothing to convert, so SiteTimezoneOffset keeps its
            // previous value; an empty value also hides it through ShowSiteTimezoneOffset.
            if (_siteId.HasValue)
            {
                var convertedDate = _dateTimeConverter.ConvertSiteToLocal(_siteId.Value, minDate);
                SiteTimezoneOffset = StringFormatter.GetLongSiteTimeZoneOffset(minDate, convertedDate);
            }

            // Resources are sorted by their type's display order, then by display text. Resources
            // without a type get order 0 from GetResourceItemViewModel and so sort first.
            Resources = desk.DeskResources.Select(GetResourceItemViewModel)
                .OrderBy(r => r.DisplayOrder)
                .ThenBy(r => r.Display)
                .ToArray();

            // Site detail is queried a second time, on its own, to read the ServiceNow flag. When
            // _siteId is null or no row matches, the result is null and the flag falls back to
            // false.
            var siteDetail = context.SiteDetails.Where(d => d.Id == _siteId)
                .AsNoTracking()
                .FirstOrDefault();
            ServiceNowEnabled = siteDetail?.Setting_ServiceNowEnabled ?? false;
        }

        /// <summary>
        /// Reads the first Myself row and keeps only its id; the first-name projection is not
        /// stored.
        /// </summary>
        private void RefreshMyself(DaldeVik context)
        {
            var current = context.Myself
                .Select(m => new
                {
                    m.Id,
                    FName = m.User.FirstName
                })
                .AsNoTracking()
                .FirstOrDefault();

            // Assumes a Myself row exists; its id becomes _userId, the key that GetAssignments
            // compares against each assignment's UserId.
            _userId = current.Id;
        }

        /// <summary>
        /// Fetches the desk's assignments remotely and rebuilds the user, others and combined
        /// lists, plus LastAssignmentEnd and HideAddNewAssignment. The await on GetRemote does not
        /// use ConfigureAwait(false), so the property updates below resume on the calling context
        /// even though GetRemote itself does.
        /// </summary>
        private async Task GetAssignments()
        {
            if (ShowAssignments == false)
                return;
       
            // Clears the others list before the remote call; BindAssignmentsOthers fills it again
            // when assignments come back.
            AssignmentOthers = null;
          // Queries assignments for this desk id with the desk entity type; the response carries
          // assignments and exceptions separately.
          var response = await GetRemote(EntityType.Desk, _deskId);
            EntityAssignments = response.Assignments;
            EntityExceptions = response.Exceptions;

            // An empty assignment array shows the "no assignments" state. In that case the user
            // and combined lists and the last end date are cleared as well.
            if (EntityAssignments.Length != 0)
            {
                NoAssignments = false;
                // Keeps only assignments for this desk whose user is the current user, as set by
                // RefreshMyself.
                var assignmentsUser = EntityAssignments.Where(b => b.EntityId == _deskId).Where(b => b.UserId == _userId);
                // Each record becomes an item bound to the shared edit command. Date-only values
                // are marked as local kind so they are not shifted by time zone handling; a
                // missing end date stays null, meaning the assignment is open-ended.
                UserAssignments = assignmentsUser.Select(a => new AssignmentItemViewModel(EditAssignmentCommand)
                {
                    Id = a.Id.Value,
                    DateFrom = DateTime.SpecifyKind(a.From_DateOnly, DateTimeKind.Local),
                    DateTo = a.To_DateOnly.HasValue ? DateTime.SpecifyKind(a.To_DateOnly.Value, DateTimeKind.Local) : a.To_DateOnly,
                    UserFirstName = a.UserFirstName,
                    UserSurname = a.UserSurname
                })
                .OrderBy(a => a.DateFrom).ToArray();

                // Builds AssignmentOthers from the same response, using the opposite user filter,
                // so the two lists together cover every assignment for this desk.
                BindAssignmentsOthers(EntityAssignments);


                //Get exceptions for apppointments
                if (UserAssignments.Length != 0)
                {
                    // Marks each of the user's items as their own and attaches that assignment's
                    // exceptions. Only items in UserAssignments receive AssignmentExceptions here;
                    // items from other users do not.
                    for (int i = 0; i < UserAssignments.Length; i++)
                    {
                        UserAssignments[i].ShowAssignments = ShowAssignments;
                        // The early return at the top means ShowAssignments is already true at
                        // this point, so every user item is flagged IsMine.
                        if (ShowAssignments == true)
                        {
                            UserAssignments[i].IsMine = true;
                        }
                        UserAssignments[i].AssignmentMessage = Strings.DeskAssignmentAssignedToYouMessage;
                        if (EntityExceptions != null)
                        {
                            // Exceptions are matched to an assignment by EntityAssignmentId. The
                            // exceptions note is shown only when at least one matches; for
                            // example, three exceptions of which two point at this assignment's id
                            // give a note with those two.
                            var exceptions = Array.FindAll(EntityExceptions, item => item.EntityAssignmentId == UserAssignments[i].Id);
                            UserAssignments[i].AssignmentExceptions = exceptions;
                            UserAssignments[i].ShowExceptionsNote = exceptions.Length == 0 ? false : true;

                        }
                    }
                }

                // The combined list is sorted by start date. OnEditAssignment searches it by id to
                // find an item's exceptions.
                AllAssignments = UserAssignments.Concat(AssignmentOthers).OrderBy(x => x.DateFrom).ToArray();
                // Takes the end date of the assignment that starts last, not the latest end date
                // overall. For example, one running from the 1st to the 30th and one from the 5th
                // to the 10th give the 10th. If the last-starting assignment is open-ended, the
                // result is null.
                LastAssignmentEnd = AllAssignments.OrderBy(x => x.DateFrom).Last().DateTo;
                // An assignment with no end date runs indefinitely. The add button is hidden when
                // such an open-ended assignment exists.
                var existingAssignments =
                    AllAssignments.Where(x => !x.DateTo.HasValue).ToArray();
                // Any single assignment without an end date is enough to hide the add button. For
                // example, of three assignments where one has no DateTo, the count is 1 and the
                // button is hidden.
                HideAddNewAssignment = existingAssignments.Count() >= 1;

            }
            else
            {
                // Resets every derived value, so nothing from an earlier load stays on screen.
                NoAssignments = true;
                UserAssignments = Array.Empty<AssignmentItemViewModel>();
                AllAssignments = Array.Empty<AssignmentItemViewModel>();
                LastAssignmentEnd = null;
                HideAddNewAssignment = false;
            }
        }

        /// <summary>
        /// Builds the list of this desk's assignments that belong to other users, sorted by start
        /// date. It uses the same mapping and the same shared edit command as the user list in
        /// GetAssignments.
        /// </summary>
        private void BindAssignmentsOthers(EntityAssignmentQuery.EntityAssignmentModel[] entityAssignments)
        {
            // Any UserId that differs from _userId counts as another user, so each assignment ends
            // up in exactly one of the two lists.
            var assignmentsOthers = entityAssignments.Where(b => b.EntityId == _deskId).Where(b => b.UserId != _userId);
            AssignmentOthers = assignmentsOthers.Select(a => new AssignmentItemViewModel(EditAssignmentCommand)
            {
                Id = a.Id.Value,
                DateFrom = DateTime.SpecifyKind(a.From_DateOnly, DateTimeKind.Local),
                DateTo = a.To_DateOnly.HasValue ? DateTime.SpecifyKind(a.To_DateOnly.Value, DateTimeKind.Local) : a.To_DateOnly,
                UserFirstName = a.UserFirstName,
                UserSurname = a.UserSurname
            }).OrderBy(a => a.DateFrom).ToArray();
        }

        /// <summary>
        /// Maps one desk resource to its display item. The null-conditional chain means a resource
        /// without a type gets display order 0 and a null type name instead of throwing.
        /// </summary>
        private ResourceItemViewModel GetResourceItemViewModel(DeskResource resource)
        {
            return new ResourceItemViewModel
            {
                DisplayOrder = resource?.ResourceType?.DisplayOrder ?? 0,
                ResourceType = resource?.ResourceType?.Name,
                ResourceDetail = resource?.Detail
            };
        }

        /// <summary>
        /// Fills the seven weekday service items and the notice messages from the desk service info
        /// row for the site. It returns at once when the site is unknown, which leaves every item
        /// at its previous value.
        /// </summary>
        private void RefreshServiceInfo(DaldeVik context)
        {
            if (_siteId == null) return;

            // Only the desk service type for this site is read; without change tracking, the row
            // is used only for display.
            var serviceInfo = context.ServiceInfos.Where(si => si.SiteId == _siteId.Value &&
                                                               si.ServiceType == ServiceType.Desk)
                .AsNoTracking()
                .FirstOrDefault();

            // With no service info row, seven null entries stand in for the week, so every day
            // becomes an empty ServiceItemViewModel.
            var infoArray = serviceInfo?.ToServiceInfoDays() ?? new ServiceInfoDay[7];
            var serviceItemArray = infoArray.Select(ServiceInfoToServiceItem)
                .ToArray();

            // Items are assigned by position: index 0 goes to Monday through index 6 to Sunday,
            // following the order of the day array.
            ServiceItemMonday = serviceItemArray[0];
            ServiceItemTuesday = serviceItemArray[1];
            ServiceItemWednesday = serviceItemArray[2];
            ServiceItemThursday = serviceItemArray[3];
            ServiceItemFriday = serviceItemArray[4];
            ServiceItemSaturday = serviceItemArray[5];
            ServiceItemSunday = serviceItemArray[6];

            // The current date is taken in the site's time zone, so the week checks below count
            // from the site's today rather than the device's.
            var currentDate = _dateTimeConverter.ConvertUtcToSite(_siteId.Value, DateTime.UtcNow).Date;

            // Steps forward from today past days whose service is disabled, for at most seven
            // days. For example, if today is Saturday and both weekend days are disabled, minimum
            // moves to Monday. The null check means that with no row the loop never runs.
            var minimum = currentDate;
            while (minimum < currentDate.AddDays(7) && infoArray.Any(i => i != null && i.DayOfWeek == minimum.DayOfWeek && !i.Enabled))
            {
                minimum = minimum.AddDays(1);
            }

            // The maximum starts at the row's maximum-notice limit measured from today, or two
            // years ahead when there is no row or no limit.
            var maximumFromNow = serviceInfo?.GetMaxNoticePeriodFromDate(currentDate);
            var maximum = maximumFromNow ?? currentDate.AddYears(2);
            var latest = maximum;
            // Steps back from that maximum past disabled days, again for at most seven days, so
            // that it lands on a day with service.
            while (maximum > latest.AddDays(-7) && infoArray.Any(i => i != null && i.DayOfWeek == maximum.DayOfWeek && !i.Enabled))
            {
                maximum = maximum.AddDays(-1);
            }           

            // With no service info row there are no notice messages.
            if (serviceInfo == null) return;

            // Each message is formatted from the service info row; an empty result hides its own
            // section through the matching Show property.
            MinimumNoticeMessage = StringFormatter.GetMinimumNoticeMessage(serviceInfo);
            MaximumNoticeMessage = StringFormatter.GetMaximumNoticeMessage(serviceInfo);
            CustomMaximumNoticeMessage = StringFormatter.GetCustomMaximumNoticeMessage(serviceInfo);
        }

       

        /// <summary>
        /// Turns one day's service info into a display item: the day name comes from the current
        /// culture and the available-time text from StringFormatter. A null day gives an empty
        /// item.
        /// </summary>
        private ServiceItemViewModel ServiceInfoToServiceItem(ServiceInfoDay info)
        {
            if (info != null)
            {
                return new ServiceItemViewModel
                {
                    Day = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName(info.DayOfWeek),
                    Description = StringFormatter.GetServiceInfoAvailableTime(info)
                };
            }

            return new ServiceItemViewModel();
        }

        #endregion


        /// <summary>
        /// Opens the assignment editor for a tapped item. The full server record is found by id in
        /// EntityAssignments, and the item's exceptions in AllAssignments, so both arrays must come
        /// from the same load. LastAssignmentEnd and the desk identity are passed along as well.
        /// </summary>
        private void OnEditAssignment(AssignmentItemViewModel AssignmentViewModel)
        {
            var FullModel = Array.Find(EntityAssignments, item => item.Id == AssignmentViewModel.Id);
            var FullViewModel = Array.Find(AllAssignments, item => item.Id == AssignmentViewModel.Id);
            var model = new AssignedEntityViewModel.InitObj { Assignment = FullModel, Exceptions = FullViewModel.AssignmentExceptions, LastAssigmentEndDate = LastAssignmentEnd, EntityType = EntityType.Desk, EntityName = Name, EntityId = _deskId };
            Navigator.Show<AssignedEntityViewModel>(model);

        }

        /// <summary>
        /// Opens the same editor without an assignment and with an empty exceptions array. It
        /// passes LastAssignmentEnd, so the editor knows where the current assignments end.
        /// </summary>
        private void OnAddAssignment()
        {
            var model = new AssignedEntityViewModel.InitObj
            {
                Assignment = null,
                Exceptions = new EntityAssignmentQuery.EntityAssignmentExceptionModel[] { },
                EntityType = EntityType.Desk,
                LastAssigmentEndDate = LastAssignmentEnd,
                EntityName = Name,
                EntityId = _deskId
            };
            Navigator.Show<AssignedEntityViewModel>(model);
        }

        /// <summary>
        /// Guarded by IsBusy so that repeated taps do not open several report pages; the finally
        /// block clears the flag even if navigation throws.
        /// </summary>
        private async Task OnReportIssue()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                // The report is addressed to the desk by DeskId, with RoomId passed as 0. The desk
                // name serves as the location text, and _siteId must hold a value at this point.
                var navObj = new ServiceNowViewModel.InitObj
                {
                    SiteId = _siteId.Value,
                    SiteName = Site,
                    RoomId = 0,
                    DeskId = _deskId,
                    Location = Name
                };
                // Sends the "AutoResetPulse" message through MessageService just before the report
                // page opens.
                MessageService.Send("AutoResetPulse");
                await Navigator.Show(typeof(ServiceNowViewModel), navObj);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Resolves a new assignment query from the service locator, sets the entity type and id on
        /// it, runs it, and returns its Response. ConfigureAwait(false) means the rest of this
        /// method may run off the calling context.
        /// </summary>
        public async Task<EntityAssignmentQuery.ResponseModel> GetRemote(EntityType EntityType, int EntityId)
        { Task backgroundTimeoutTask = null;
            CancellationTokenSource cToken = null;
            // The query is resolved as a fresh instance on each call and then configured; its
            // results come back through its Response property.
            var query = ServiceLocator.Current.Resolve<EntityAssignmentQuery>();
            query.EntityTypeId = (int)EntityType;
            query.EntityId = EntityId;
            await query.Execute().ConfigureAwait(false);

            if (backgroundTimeoutTask != null)
            {
                if (!backgroundTimeoutTask.IsCompleted)
                {
                    cToken?.Cancel();
                }
            }
            return query.Response;
        }

        /// <summary>
        /// Opens the zoom page with the desk name as its title and the current ImageUri. The IsBusy
        /// guard blocks a second tap until navigation finishes.
        /// </summary>
        private async Task OnImageZoom()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                await Navigator.Show<ImageZoomViewModel>(new ImageZoomViewModel.NavObj
                {
                    Title = Name,
                    Uri = ImageUri
                });
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Does nothing when the caller supplied no callback; otherwise awaits it with the desk id.
        /// </summary>
        private async Task OnBackButtonPressedAsync()
        {
            if (_onBackPressedAsync != null)
                await _onBackPressedAsync(_deskId);
        }

        /// <summary>
        /// Carries what Init needs from the navigating page: the desk id to load, and an optional
        /// callback that runs with that id when the view disappears.
        /// </summary>
        public class NavObject
        {
            public int DeskId { get; set; }
            public Func<int, Task> OnBackPressedAsync { get; set; }
        }
        #endregion


        #region Property Binding
        /// <summary>
        /// String setters compare ordinally and return early when the value is unchanged, so
        /// bindings are not notified needlessly. ShowImage is computed from the same field, so it
        /// is raised as well.
        /// </summary>
        public string ImageUri
        {
            get => _imageUri;
            private set
            {
                if (string.Equals(_imageUri, value, StringComparison.Ordinal))
                    return;
                _imageUri = value;
                RaisePropertyChanged(nameof(ShowImage));
                RaisePropertyChanged(nameof(ImageUri));
            }
        }

        /// <summary>
        /// Derived from the backing field, with no field of its own; the ImageUri setter raises it.
        /// </summary>
        public bool ShowImage => !string.IsNullOrEmpty(_imageUri);

        public string Name
        {
            get => _deskName;
            private set
            {
                if (string.Equals(_deskName, value, StringComparison.Ordinal))
                    return;
                _deskName = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public string Area
        {
            get => _areaName;
            private set
            {
                if (string.Equals(_areaName, value, StringComparison.Ordinal))
                    return;
                _areaName = value;
                RaisePropertyChanged(nameof(Area));
            }
        }

        public string Site
        {
            get => _siteName;
            private set
            {
                if (string.Equals(_siteName, value, StringComparison.Ordinal))
                    return;
                _siteName = value;
                RaisePropertyChanged(nameof(Site));
            }
        }

        public bool HasDisabledAccess
        {
            get => _hasDisabledAccess;
            private set
            {
                if (_hasDisabledAccess == value)
                    return;
                _hasDisabledAccess = value;
                RaisePropertyChanged(nameof(HasDisabledAccess));
            }
        }
        public bool ShowDisabledAccess
        {
            get => _showDisabledAccess;
            private set
            {
                if (_showDisabledAccess == value)
                    return;
                _showDisabledAccess = value;
                RaisePropertyChanged(nameof(ShowDisabledAccess));
            }
        }

        public bool HasPC
        {
            get => _hasPC;
            private set
            {
                if (_hasPC == value)
                    return;
                _hasPC = value;
                RaisePropertyChanged(nameof(HasPC));
            }
        }

        public bool HasNetwork
        {
            get => _hasNetwork;
            private set
            {
                if (_hasNetwork == value) return;
                _hasNetwork = value;
                RaisePropertyChanged(nameof(HasNetwork));
            }
        }

        public bool IsPermenant
        {
            get => _isPermanent;
            private set
            {
                if (_isPermanent == value) return;
                _isPermanent = value;
                RaisePropertyChanged(nameof(IsPermenant));
            }
        }

        public string PopupMessage
        {
            get => _popupMessage;
            private set
            {
                if (string.Equals(_popupMessage, value, StringComparison.Ordinal))
                    return;
                _popupMessage = value;
                RaisePropertyChanged(nameof(PopupMessage));
            }
        }

        /// <summary>
        /// Arrays are compared by reference, so a newly built array with the same contents still
        /// counts as a change and notifies the view. ShowResources is raised with it because it is
        /// computed from this array.
        /// </summary>
        public ResourceItemViewModel[] Resources
        {
            get => _resourceItems;
            private set
            {
                if (Equals(_resourceItems, value)) return;
                _resourceItems = value;
                RaisePropertyChanged(nameof(ShowResources));
                RaisePropertyChanged(nameof(Resources));
            }
        }

        /// <summary>
        /// False both before any load (null) and when the desk has no resources.
        /// </summary>
        public bool ShowResources => Resources != null && Resources.Length > 0;

        /// <summary>
        /// ShowSiteTimezoneOffset is computed from this value, so the setter raises it as well.
        /// </summary>
        public string SiteTimezoneOffset
        {
            get => _siteTimezoneOffset;
            private set
            {
                if (string.Equals(_siteTimezoneOffset, value, StringComparison.Ordinal))
                    return;

                _siteTimezoneOffset = value;
                RaisePropertyChanged(nameof(ShowSiteTimezoneOffset));
                RaisePropertyChanged(nameof(SiteTimezoneOffset));
            }
        }

        public bool ShowSiteTimezoneOffset => !string.IsNullOrEmpty(SiteTimezoneOffset);

        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                    return;
                _description = value;
                RaisePropertyChanged(nameof(ShowDescription));
                RaisePropertyChanged(nameof(Description));
            }
        }

        public bool ShowDescription => !string.IsNullOrEmpty(Description);

        /// <summary>
        /// ServiceItemViewModel instances are compared with Equals; every refresh builds new items,
        /// so each assignment from RefreshServiceInfo notifies the view unless the type's own
        /// Equals says they match.
        /// </summary>
        public ServiceItemViewModel ServiceItemMonday
        {
            get => _serviceItemMonday;
            private set
            {
                if (Equals(_serviceItemMonday, value)) return;
                _serviceItemMonday = value;
                RaisePropertyChanged(nameof(ServiceItemMonday));
            }
        }

        public ServiceItemViewModel ServiceItemTuesday
        {
            get => _serviceItemTuesday;
            private set
            {
                if (Equals(_serviceItemTuesday, value)) return;
                _serviceItemTuesday = value;
                RaisePropertyChanged(nameof(ServiceItemTuesday));
            }
        }

        public ServiceItemViewModel ServiceItemWednesday
        {
            get => _serviceItemWednesday;
            private set
            {
                if (Equals(_serviceItemWednesday, value)) return;
                _serviceItemWednesday = value;
                RaisePropertyChanged(nameof(ServiceItemWednesday));
            }
        }

        public ServiceItemViewModel ServiceItemThursday
        {
            get => _serviceItemThursday;
            private set
            {
                if (Equals(_serviceItemThursday, value)) return;
                _serviceItemThursday = value;
                RaisePropertyChanged(nameof(ServiceItemThursday));
            }
        }

        public ServiceItemViewModel ServiceItemFriday
        {
            get => _serviceItemFriday;
            private set
            {
                if (Equals(_serviceItemFriday, value)) return;
                _serviceItemFriday = value;
                RaisePropertyChanged(nameof(ServiceItemFriday));
            }
        }

        public ServiceItemViewModel ServiceItemSaturday
        {
            get => _serviceItemSaturday;
            private set
            {
                if (Equals(_serviceItemSaturday, value)) return;
                _serviceItemSaturday = value;
                RaisePropertyChanged(nameof(ServiceItemSaturday));
            }
        }

        public ServiceItemViewModel ServiceItemSunday
        {
            get => _serviceItemSunday;
            private set
            {
                if (Equals(_serviceItemSunday, value)) return;
                _serviceItemSunday = value;
                RaisePropertyChanged(nameof(ServiceItemSunday));
            }
        }
                

        /// <summary>
        /// Both ShowMinimumNoticeMessage and ShowNoticeSection depend on this message, so all three
        /// notifications are raised when it changes.
        /// </summary>
        public string MinimumNoticeMessage
        {
            get => _minimumNoticeMessage;
            private set
            {
                if (string.Equals(_minimumNoticeMessage, value, StringComparison.Ordinal))
                    return;
                _minimumNoticeMessage = value;
                RaisePropertyChanged(nameof(ShowMinimumNoticeMessage));
                RaisePropertyChanged(nameof(ShowNoticeSection));
                RaisePropertyChanged(nameof(MinimumNoticeMessage));
            }
        }

        public bool ShowMinimumNoticeMessage => !string.IsNullOrEmpty(MinimumNoticeMessage);

        /// <summary>
        /// Raises ShowCustomMaximumNoticeMessage as well, because the custom message is shown only
        /// while this maximum message is non-empty.
        /// </summary>
        public string MaximumNoticeMessage
        {
            get => _maximumNoticeMessage;
            private set
            {
                if (string.Equals(_maximumNoticeMessage, value, StringComparison.Ordinal))
                    return;
                _maximumNoticeMessage = value;
                RaisePropertyChanged(nameof(ShowMaximumNoticeMessage));
                RaisePropertyChanged(nameof(ShowCustomMaximumNoticeMessage));
                RaisePropertyChanged(nameof(ShowNoticeSection));
                RaisePropertyChanged(nameof(MaximumNoticeMessage));
            }
        }

        public bool ShowMaximumNoticeMessage => !string.IsNullOrEmpty(MaximumNoticeMessage);

        public string CustomMaximumNoticeMessage
        {
            get => _customMaximumNoticeMessage;
            private set
            {
                if (string.Equals(_customMaximumNoticeMessage, value, StringComparison.Ordinal))
                    return;
                _customMaximumNoticeMessage = value;
                RaisePropertyChanged(nameof(ShowCustomMaximumNoticeMessage));
                RaisePropertyChanged(nameof(CustomMaximumNoticeMessage));
            }
        }

        /// <summary>
        /// The custom text appears only alongside a non-empty maximum message. For example, a
        /// custom message with an empty maximum message stays hidden.
        /// </summary>
        public bool ShowCustomMaximumNoticeMessage => ShowMaximumNoticeMessage && !string.IsNullOrEmpty(CustomMaximumNoticeMessage);

        /// <summary>
        /// The notice section is visible when either the minimum or the maximum message has text;
        /// the custom message alone does not show it.
        /// </summary>
        public bool ShowNoticeSection => ShowMinimumNoticeMessage || ShowMaximumNoticeMessage;

        public string AssignmentMessage
        {
            get => _assignmentMessage;
            set
            {
                if (string.Equals(_assignmentMessage, value, StringComparison.Ordinal))
                    return;
                _assignmentMessage = value;
                RaisePropertyChanged(nameof(AssignmentMessage));
            }
        }

        /// <summary>
        /// Set by RefreshDesk from the site setting and the permanent flag. GetAssignments reads it
        /// to decide whether to query at all.
        /// </summary>
        public bool ShowAssignments
        {
            get => _showAssignments;
            set
            {
                if (_showAssignments == value)
                    return;
                _showAssignments = value;
                RaisePropertyChanged(nameof(ShowAssignments));
            }
        }


        public bool ShowAssignmentType
        {
            get => _showAssignmentType;
            set
            {
                if (_showAssignmentType == value)
                    return;
                _showAssignmentType = value;
                RaisePropertyChanged(nameof(ShowAssignmentType));
            }
        }


        public bool NoAssignments
        {
            get => _noAssignments;
            set
            {
                if (_noAssignments == value)
                    return;
                _noAssignments = value;
                RaisePropertyChanged(nameof(NoAssignments));
            }
        }
        public bool IsMine
        {
            get => _isMine;
            set
            {
                if (_isMine == value)
                    return;
                _isMine = value;
                RaisePropertyChanged(nameof(IsMine));
            }
        }

        public ICommand AddAssignmentCommand
        {
            get => _addAssignmentCommand;
            set
            {
                if (Equals(_addAssignmentCommand, value))
                    return;
                _addAssignmentCommand = value;
                RaisePropertyChanged(nameof(AddAssignmentCommand));
            }
        }
        public ICommand EditAssignmentCommand
        {
            get => _editAssignmentCommand;
            private set
            {
                if (Equals(_editAssignmentCommand, value))
                    return;
                _editAssignmentCommand = value;
                RaisePropertyChanged(nameof(EditAssignmentCommand));
            }
        }

        public ICommand ReportIssueCommand
        {
            get => _reportIssueCommand;
            set
            {
                if (Equals(_reportIssueCommand, value))
                    return;
                _reportIssueCommand = value;
                RaisePropertyChanged(nameof(ReportIssueCommand));
            }
        }

        /// <summary>
        /// Holds the raw assignment records from the last remote load; OnEditAssignment looks up
        /// full records here by id.
        /// </summary>
        public EntityAssignmentQuery.EntityAssignmentModel[] EntityAssignments
        {
            get => _entityAssignments;
            private set
            {
                if (Equals(_entityAssignments, value))
                    return;
                _entityAssignments = value;
                RaisePropertyChanged(nameof(EntityAssignments));
            }
        }
        /// <summary>
        /// Raw exceptions from the last load; GetAssignments shares them out to the user's items by
        /// assignment id.
        /// </summary>
        public EntityAssignmentQuery.EntityAssignmentExceptionModel[] EntityExceptions
        {
            get => _entityExceptions;
            private set
            {
                if (Equals(_entityExceptions, value))
                    return;
                _entityExceptions = value;
                RaisePropertyChanged(nameof(EntityExceptions));
            }
        }
        /// <summary>
        /// The current user's items sorted by start date; empty rather than null after a load that
        /// returned no assignments.
        /// </summary>
        public AssignmentItemViewModel[] UserAssignments
        {
            get => _assignmentsUser;
            private set
            {
                if (Equals(_assignmentsUser, value))
                    return;
                _assignmentsUser = value;
                RaisePropertyChanged(nameof(UserAssignments));
            }
        }

        /// <summary>
        /// User and other items together, sorted by start date; OnEditAssignment finds an item's
        /// exceptions here.
        /// </summary>
        public AssignmentItemViewModel[] AllAssignments
        {
            get => _assignmentsAll;
            private set
            {
                if (Equals(_assignmentsAll, value))
                    return;
                _assignmentsAll = value;
                RaisePropertyChanged(nameof(AllAssignments));
            }
        }
        /// <summary>
        /// Set to null at the start of each assignment load and rebuilt by BindAssignmentsOthers
        /// when assignments are returned.
        /// </summary>
        public AssignmentItemViewModel[] AssignmentOthers
        {
            get => _assignmentsOthers;
            private set
            {
                if (Equals(_assignmentsOthers, value))
                    return;
                _assignmentsOthers = value;
                RaisePropertyChanged(nameof(AssignmentOthers));
            }
        }

        /// <summary>
        /// True while any assignment has no end date; it is reset to false when the desk has no
        /// assignments.
        /// </summary>
        public bool HideAddNewAssignment
        {
            get => _hideAddNewAssignment;
            private set
            {
                if (_hideAddNewAssignment == value)
                    return;
                _hideAddNewAssignment = value;
                RaisePropertyChanged(nameof(HideAddNewAssignment));
            }
        }

        /// <summary>
        /// Nullable dates are compared by value here, so the same date set again raises no
        /// notification. It is passed to the assignment editor from both the add and edit paths.
        /// </summary>
        public DateTime? LastAssignmentEnd
        {
            get => _lastAssignmentEndDate;
            private set
            {
                if (Equals(_lastAssignmentEndDate, value))
                    return;
                _lastAssignmentEndDate = value;
                RaisePropertyChanged(nameof(LastAssignmentEnd));
            }
        }

        public EntityAssignmentQuery.EntityAssignmentExceptionModel[] AssignmentExceptions
        {
            get => _assignmentExceptions;
            private set
            {
                if (Equals(_assignmentExceptions, value))
                    return;
                _assignmentExceptions = value;
                RaisePropertyChanged(nameof(AssignmentExceptions));
            }
        }
        public ICommand ImageZoomCommand
        {
            get => _imageZoomCommand;
            private set
            {
                if (Equals(_imageZoomCommand, value))
                    return;
                _imageZoomCommand = value;
                RaisePropertyChanged(nameof(ImageZoomCommand));
            }
        }

        public bool IsReady
        {
            get => _isReady;
            private set
            {
                if (_isReady == value)
                    return;
                _isReady = value;
                RaisePropertyChanged(nameof(IsReady));
            }
        }

        /// <summary>
        /// Shared by the image zoom and issue report handlers, so while either one is navigating,
        /// the other returns at once.
        /// </summary>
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
        /// Filled from the site detail in RefreshDesk; it stays false when the desk has no site or
        /// the site has no detail row.
        /// </summary>
        public bool ServiceNowEnabled
        {
            get => _serviceNowEnabled;
            private set
            {
                if (_serviceNowEnabled == value)
                    return;
                _serviceNowEnabled = value;
                RaisePropertyChanged(nameof(ServiceNowEnabled));
            }
        }
        #endregion
    }
}
