/*
 * Drives the floor display page. Init reads the floor config and the current site's areas from the
 * local database, then wires each area item to SelectArea and selects the default area. SelectArea
 * sets the room and desk switches and the plan image, and it points the polling service at that
 * area for today. While the view is shown, availability and badge-user messages rebuild Items from
 * the database and the polling service's bookings. They then raise AvailabilityChanged so the view
 * can redraw. A chosen search result comes back as a message and moves the page to that result's
 * area and kind.
 */
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using DalnoZa.Views.Shared;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.Floor
{
    /// <summary>
    /// The floor display: one area's floor plan with live availability from the polling service,
    /// the areas of the site to switch between, the room and desk filters, and the badge user.
    /// </summary>
    public class FloorMainViewModel : BaseViewModel
    {
        private readonly IFloorApiPollingService _apiPollingService;
        private readonly ISettingsService _settingsService;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Set in Init from the first floor config row or from a new default one; SearchCommand and
        /// SelectArea read it, so Init must run first.
        /// </summary>
        private FloorConfig _config;
        /// <summary>
        /// True while SetFilter writes both switches, so the change handlers ignore those writes
        /// and do not call SetFilter again.
        /// </summary>
        private bool _changingFilter;

        /// <summary>
        /// Raised when new availability arrived, so the view redraws the plan's items.
        /// </summary>
        public event EventHandler AvailabilityChanged;

        public FloorMainViewModel(IFloorApiPollingService apiPollingService, ISettingsService settingsService, IConfigurationProvider configurationProvider)
        {
            _apiPollingService = apiPollingService;
            _settingsService = settingsService;
            _configuration = configurationProvider.Get();

            AboutCommand = new Command(async () => await Navigator.Show<FloorAboutViewModel>());
            NfcUserLogoutCommand = new Command(async () => await ServiceLocator.Current.Resolve<IFloorNfcUserHandler>().SignOutNfcUser());
            ClearSearchCommand = new Command(() => SearchResultHint = null);
            // The search opens on the current area, or with area id 0 and no name when none is
            // selected.
            SearchCommand = new Command(async () => await Navigator.Show<SearchViewModel>(new SearchViewModel.InitObj
            {
                AreaId = CurrentArea?.Id ?? 0,
                AreaName = CurrentArea?.Name,
                CanChangeArea = _config.CanChangeArea,
                ShowRooms = _config.ShowRooms,
                ShowDesks = _config.ShowDesks,
            }));
            // Kept while the search is shown over this page, so the chosen result is not missed.
            MessageService.Subscribe<SearchItemViewModel>(this, "FloorSearchItemSelected", OnSearchItemSelected);
            // Each tap sends the AutoResetPulse message, then opens the room or desk details along
            // with the item's current status.
            ItemTappedCommand = new Command<FloorplanItem>(async item =>
            {
                MessageService.Send("AutoResetPulse");
                if (item.IsRoom)
                {
                    await Navigator.Show<RoomInformationViewModel>(new RoomInformationViewModel.InitObj { RoomId = item.Id, ItemStatus = item.Status });
                }
                else
                {
                    await Navigator.Show<DeskInformationViewModel>(new DeskInformationViewModel.InitObj { DeskId = item.Id, ItemStatus = item.Status });
                }
            });
        }

        #region Properties

        public bool ShowOblatraLogo { get; private set; }
        public string CustomLogoUri { get; private set; }
        public bool ShowCustomLogo => !ShowOblatraLogo;
        public string CurrentSiteDisplay { get; private set; }

        public string NfcUser { get; private set; }
        public bool ShowNfcUser => !string.IsNullOrEmpty(NfcUser);

        public string SearchResultHint { get; private set; }
        public bool ShowSearchResultHint => !string.IsNullOrEmpty(SearchResultHint);

        public bool ShowRooms { get; set; }
        public bool ShowDesks { get; set; }
        public bool ShowFloorplanFilter { get; private set; }
        /// <summary>
        /// Rooms and desks on one plan are filtered together; on separate plans one is shown at a
        /// time.
        /// </summary>
        public bool ShowCombinedFloorplanFilter { get; private set; }
        public bool ShowSeparateFloorplanFilter { get; private set; }
        public string FloorMain_DesksFilter { get; private set; }
        public bool UseAssignedPinColourScheme { get; private set; }

        public FloorplanAreaItemViewModel[] Areas { get; private set; }
        public FloorplanAreaItemViewModel CurrentArea { get; private set; }
        public string FloorplanUri { get; private set; }
        public bool ShowFloorplanNotAvailable => string.IsNullOrEmpty(FloorplanUri);
        public bool ShowConnectionErrorMessage { get; private set; }
        /// <summary>
        /// The area's rooms and desks, each with its state now.
        /// </summary>
        public FloorplanItem[] Items { get; private set; }

        public ICommand AboutCommand { get; }
        public ICommand NfcUserLogoutCommand { get; }
        public ICommand ClearSearchCommand { get; }
        public ICommand SearchCommand { get; }
        public ICommand ItemTappedCommand { get; }

        #endregion

        public void Init()
        {
            using (var context = new DaldeVik())
            {
                // With no config row a new FloorConfig is used, so every flag takes its default
                // value.
                _config = context.FloorConfigs.AsNoTracking().FirstOrDefault() ?? new FloorConfig();
                // A missing site setting gives site 0, which matches no site in the queries below.
                var siteId = _settingsService.GetInt("currentSiteId") ?? 0;
                CurrentSiteDisplay = context.Sites.AsNoTracking().FirstOrDefault(s => s.Id == siteId)?.Name;

                // A display that may not change area shows only its default one.
                Areas = context.Areas.AsNoTracking()
                    .Where(a => a.SiteId == siteId && (_config.CanChangeArea || a.Id == _config.DefaultAreaId))
                    .OrderBy(a => a.DisplayOrder)
                    .Select(a => new FloorplanAreaItemViewModel { Id = a.Id, Name = a.Name, RoomFloorplanUri = a.RoomFloorPlanUrl, DeskFloorplanUri = a.DeskFloorPlanUrl })
                    .ToArray();
            }

            var logo = _config.LogoFileName;
            // An empty logo name, or one equal to the built-in file name in any letter case, keeps
            // the built-in logo; any other name is put into the configured logo URI format.
            ShowOblatraLogo = string.IsNullOrEmpty(logo) || string.Equals(logo, "oblatra.png", StringComparison.InvariantCultureIgnoreCase);
            CustomLogoUri = ShowOblatraLogo ? null : string.Format(_configuration.LogoBaseUriFormatString, logo);
            // The room and desk switches are offered only when the config enables both rooms and
            // desks.
            ShowFloorplanFilter = _config.ShowRooms && _config.ShowDesks;
            UseAssignedPinColourScheme = _config.UseAssignedPinColourScheme;
            FloorMain_DesksFilter = CustomTranslator.Desk(_settingsService.GetInt("currentPortalId") ?? 0, Strings.FloorMain_DesksFilter);

            foreach (var area in Areas)
            {
                // Tapping an area item calls SelectArea, which then sets the selection flags
                // through the suppressing setter so this callback does not fire again.
                area.OnSelected = SelectArea;
            }
            // The default area comes first, then the first area by display order; with no areas
            // nothing is selected and CurrentArea stays null.
            var first = Areas.FirstOrDefault(a => a.Id == _config.DefaultAreaId) ?? Areas.FirstOrDefault();
            if (first != null)
            {
                SelectArea(first);
            }
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // These subscriptions exist only while the view is shown and are removed when it
            // disappears; their handlers are dispatched through the synchronization context.
            MessageService.SubscribeOnSynchronizationContext(this, "FloorAvailabilityUpdated", OnAvailabilityUpdated);
            MessageService.SubscribeOnSynchronizationContext(this, "NfcUserChanged", RefreshNfcUser);
            // Both handlers run once now, so the page catches up on changes made while it was
            // hidden.
            RefreshNfcUser();
            OnAvailabilityUpdated();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            MessageService.Unsubscribe(this, "FloorAvailabilityUpdated");
            MessageService.Unsubscribe(this, "NfcUserChanged");
        }

        private void SelectArea(FloorplanAreaItemViewModel area)
        {
            CurrentArea = area;
            foreach (var other in Areas.Where(a => a != area))
            {
                other.SetSelected_SuppressOnSelected(false);
            }
            area.SetSelected_SuppressOnSelected(true);

            // Rooms and desks count as separate plans when the two URIs differ under an exact
            // comparison; two null URIs count as one plan.
            var separate = !string.Equals(area.RoomFloorplanUri, area.DeskFloorplanUri, StringComparison.Ordinal);
            ShowCombinedFloorplanFilter = ShowFloorplanFilter && !separate;
            ShowSeparateFloorplanFilter = ShowFloorplanFilter && separate;
            // On one plan each switch follows its config flag. On separate plans with desks
            // enabled, rooms start off and desks start on, so the desk plan shows; with desks
            // disabled, rooms follow the config.
            SetFilter(_config.ShowRooms && !(separate && _config.ShowDesks), _config.ShowDesks);
            // The polling service is pointed at this area for today's local date.
            _apiPollingService.SetFilter(area.Id, DateTime.Today);
            // An area fetched before answers 304 and sends no update, so its items are shown here.
            OnAvailabilityUpdated();
        }

        /// <summary>
        /// Fody calls these when the filter switches change; with separate plans turning one on
        /// turns the other off.
        /// </summary>
        public void OnShowRoomsChanged()
        {
            // Outside separate mode, or while SetFilter is writing, the change is left as it is.
            if (!_changingFilter && ShowSeparateFloorplanFilter) SetFilter(ShowRooms, !ShowRooms);
        }

        public void OnShowDesksChanged()
        {
            if (!_changingFilter && ShowSeparateFloorplanFilter) SetFilter(!ShowDesks, ShowDesks);
        }

        private void SetFilter(bool rooms, bool desks)
        {
            _changingFilter = true;
            ShowRooms = rooms;
            ShowDesks = desks;
            _changingFilter = false;
            // The room plan is used when rooms are on or when both switches are off, falling back
            // to the desk plan when the area has no room plan; the desk plan is used when only
            // desks are on. An empty path leaves FloorplanUri null, so the not-available message
            // shows.
            var url = ShowRooms || !ShowDesks ? CurrentArea?.RoomFloorplanUri ?? CurrentArea?.DeskFloorplanUri : CurrentArea?.DeskFloorplanUri;
            // The plan path goes into the image URI format together with the current portal id,
            // which is 0 when unset.
            FloorplanUri = string.IsNullOrEmpty(url) ? null : string.Format(_configuration.FloorplanImageUriFormatString, _settingsService.GetInt("currentPortalId") ?? 0, url);
        }

        /// <summary>
        /// Shows the found room or desk: its area, its kind of item, and its name as the hint.
        /// </summary>
        private void OnSearchItemSelected(SearchItemViewModel item)
        {
            // Areas is null until Init has run; a result from an area not in the list leaves the
            // current area in place.
            var area = Areas?.FirstOrDefault(a => a.Id == item.AreaId);
            if (area != null && area != CurrentArea)
            {
                SelectArea(area);
            }
            if (ShowSeparateFloorplanFilter)
            {
                // On separate plans the switch matching the result's kind turns on and the other
                // turns off.
                SetFilter(item.ServiceType == ServiceType.Room, item.ServiceType == ServiceType.Desk);
            }
            SearchResultHint = item.Name;
            OnAvailabilityUpdated();
        }

        private void OnAvailabilityUpdated()
        {
            // The connection error flag is copied even when no area is selected.
            ShowConnectionErrorMessage = _apiPollingService.ShowConnectionErrorMessage;
            if (CurrentArea != null)
            {
                using (var context = new DaldeVik())
                {
                    var areaId = CurrentArea.Id;
                    // The rows are loaded with ToArray first; Item then runs further queries for
                    // each item on the same context, which is still open inside the using.
                    var rooms = context.Rooms.AsNoTracking().Where(r => r.AreaId == areaId).ToArray()
                        .Select(r => Item(context, ServiceType.Room, r.Id, r.Name, r.FloorplanPosX, r.FloorplanPosY, r.FloorplanPosSize, r.RestrictedForUser));
                    var desks = context.Desks.AsNoTracking().Where(d => d.AreaId == areaId).ToArray()
                        .Select(d => Item(context, ServiceType.Desk, d.Id, d.Name, d.FloorplanPosX, d.FloorplanPosY, d.FloorplanPosSize, d.RestrictedForUser));
                    Items = rooms.Concat(desks).ToArray();
                }
            }
            // The event fires even with no current area, in which case Items keeps its previous
            // value.
            AvailabilityChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// With a badge user signed in, that user's restrictions, unavailability and bookings count.
        /// </summary>
        private FloorplanItem Item(DaldeVik context, ServiceType type, int id, string name, int x, int y, int size, bool restricted)
        {
            var nowUtc = DateTime.UtcNow;
            var today = DateTime.Today;
            // This is checked for each item, and any badge user row switches every check below to
            // that user's tables.
            var nfcUser = context.NfcUsers.Any();
            // An unavailability period covers today when it starts on or before today and ends on
            // or after today, compared as dates only.
            var unavailable = nfcUser
                ? context.UnavailabilityItemsNfcUsers.Any(u => u.EntityId == id && u.ServiceType == type && u.From_DateOnly <= today && u.To_DateOnly >= today)
                : context.UnavailabilityItems.Any(u => u.EntityId == id && u.ServiceType == type && u.From_DateOnly <= today && u.To_DateOnly >= today);
            if (nfcUser)
            {
                // With a badge user, the row's restricted flag is replaced by the flag from the
                // user's own table, and an item missing from that table counts as unrestricted.
                restricted = type == ServiceType.Room ? context.RoomNfcUsers.Any(r => r.Id == id && r.RestrictedForUser) : context.DeskNfcUsers.Any(d => d.Id == id && d.RestrictedForUser);
            }
            // Only a booking running now counts: it started at or before now and ends after now,
            // in UTC. A null list from the polling service means no bookings.
            var booking = (_apiPollingService.GetAvailabilities(type) ?? Array.Empty<AvailabilityQuery.BookingModel>())
                .FirstOrDefault(b => b.EntityId == id && b.FromUtc <= nowUtc && b.ToUtc > nowUtc);
            // Statuses are checked in order: unavailable, restricted, unbooked, then booked for
            // the badge user when their booking table holds the booking id, and otherwise booked.
            // A restricted desk with a booking running now still shows Restricted.
            var status = unavailable ? ItemStatus.Unavailable
                : restricted ? ItemStatus.Restricted
                : booking == null ? ItemStatus.Unbooked
                : context.BookingNfcUsers.Any(b => b.Id == booking.Id) ? ItemStatus.BookedForMe
                : ItemStatus.Booked;
            return new FloorplanItem { Id = id, IsRoom = type == ServiceType.Room, Name = name, PosX = x, PosY = y, Size = size, Status = status };
        }

        private void RefreshNfcUser()
        {
            using (var context = new DaldeVik())
            {
                var user = context.NfcUsers.AsNoTracking().FirstOrDefault();
                // No badge user gives null, which hides the user display.
                NfcUser = user == null ? null : StringFormatter.GetFullName(user.FirstName, user.LastName);
            }
        }
    }
}
