/*
 * Shows one room of the floor display and works out which notice covers it and whether it can be
 * booked. Init stores the room and its full-day status, and OnViewAppearing subscribes to three
 * messages and loads the page. Refresh reads the local database in a fresh context, plus the
 * polling service's availabilities, and sets the flags and fields that the Show… properties and
 * EnableBookButton are computed from. OnViewDisappearing removes the subscriptions, and both
 * commands go through Navigate, which ignores taps while a navigation is running.
 */
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.Floor
{
    /// <summary>
    /// The room counterpart of DeskInformationViewModel on the floor display: the room, its
    /// resources, today's bookings from the polling service, and whether it can be booked.
    /// </summary>
    public class RoomInformationViewModel : BaseViewModel
    {
        private readonly IFloorApiPollingService _apiPollingService;
        private readonly ISettingsService _settingsService;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Set by Init and read by Refresh and BookCommand, so Init has to run before the view
        /// appears.
        /// </summary>
        private int _roomId;

        public RoomInformationViewModel(IFloorApiPollingService apiPollingService, ISettingsService settingsService, IConfigurationProvider configurationProvider)
        {
            _apiPollingService = apiPollingService;
            _settingsService = settingsService;
            _configuration = configurationProvider.Get();
            // Opens booking for this room on today's date.
            BookCommand = new Command(async () => await Navigate(() => Navigator.Show<BookRoomViewModel>(new BookRoomViewModel.NewInitObj { RoomId = _roomId, DateLocal = DateTime.Today })));
            CloseCommand = new Command(async () => await Navigate(() => Navigator.CloseToRoot()));
        }

        public string Name { get; private set; }
        public string Area { get; private set; }
        public int Capacity { get; private set; }
        public string Description { get; private set; }
        public string ImageUri { get; private set; }
        public bool ShowImage => !string.IsNullOrEmpty(ImageUri);
        public ResourceItemViewModel[] Resources { get; private set; }
        public AgendaBookingModel[] Bookings { get; private set; }
        /// <summary>
        /// These defaults stand until Refresh finds service hours for the room's site; a later
        /// Refresh that finds none keeps the last hours found rather than going back to
        /// 08:00–18:00.
        /// </summary>
        public TimeSpan ServiceStartTime { get; private set; } = TimeSpan.FromHours(8);
        public TimeSpan ServiceEndTime { get; private set; } = TimeSpan.FromHours(18);
        /// <summary>
        /// Null until the first Refresh; after that each Refresh and each minute message set it to
        /// the current time of day.
        /// </summary>
        public TimeSpan? NowTime { get; private set; }
        public bool HasNfcUser { get; private set; }
        public bool IsNfcEnabled { get; private set; }
        public bool IsNfcOnly { get; private set; }
        public bool IsRestricted { get; private set; }
        public bool IsUnavailable { get; private set; }
        public bool IsFullDayRestricted { get; private set; }
        /// <summary>
        /// The notices take the same precedence as on the desk information page.
        /// </summary>
        public bool ShowNfcMessage => (IsNfcEnabled && !HasNfcUser && (IsRestricted || IsUnavailable)) || (IsNfcOnly && !HasNfcUser);
        public bool ShowUnavailableMessage => IsUnavailable && !ShowNfcMessage;
        public bool ShowRestrictionsMessage => (IsFullDayRestricted || IsRestricted) && !ShowUnavailableMessage && !ShowNfcMessage;
        /// <summary>
        /// Example: NFC only, nobody on the NFC table: ShowNfcMessage is true, which hides the
        /// other two notices and disables the button. Full-day restricted alone:
        /// ShowRestrictionsMessage is true and the button is disabled.
        /// </summary>
        public bool EnableBookButton => !IsFullDayRestricted && !ShowNfcMessage && !ShowRestrictionsMessage && !ShowUnavailableMessage;
        public bool IsBusy { get; private set; }
        public ICommand BookCommand { get; }
        public ICommand CloseCommand { get; }

        public void Init(InitObj initObj)
        {
            _roomId = initObj.RoomId;
            // Only the caller's status sets this; Refresh never changes it.
            IsFullDayRestricted = initObj.ItemStatus == ItemStatus.FullDayRestricted;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            MessageService.Subscribe(this, "FloorAvailabilityUpdated", () => Refresh());
            MessageService.Subscribe(this, "NfcUserChanged", () => Refresh());
            // Moves the "now" marker each minute without reloading data.
            MessageService.Subscribe(this, "TopOfMinuteElapsed", () => NowTime = DateTime.Now.TimeOfDay);
            Refresh();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Dropping the subscriptions stops a hidden page from reloading.
            MessageService.Unsubscribe(this, "FloorAvailabilityUpdated");
            MessageService.Unsubscribe(this, "NfcUserChanged");
            MessageService.Unsubscribe(this, "TopOfMinuteElapsed");
        }

        private void Refresh()
        {
            var today = DateTime.Today;
            NowTime = DateTime.Now.TimeOfDay;
            // The context is disposed at the end of each refresh, and the reads use AsNoTracking.
            using (var context = new DaldeVik())
            {
                // Ids of the bookings on the NFC user table, matched against the polled bookings
                // below to mark the NFC user's own.
                var bookingsForNfcUser = context.BookingNfcUsers.AsNoTracking().Select(b => b.Id).ToHashSet();
                // Whether the NfcUsers table has any row decides, further down, which tables give
                // the restriction and unavailability.
                HasNfcUser = context.NfcUsers.Any();
                var floorConfig = context.FloorConfigs.AsNoTracking().FirstOrDefault();
                IsNfcEnabled = floorConfig?.NfcEnabled ?? false;
                // With no floor config row, NFC is treated as off.
                IsNfcOnly = floorConfig?.NfcOnly ?? false;

                var room = context.Rooms.Include(r => r.Area).Include(r => r.RoomResources).ThenInclude(r => r.ResourceType)
                    .AsNoTracking().FirstOrDefault(r => r.Id == _roomId);
                // For an unknown room the NFC flags above are already updated, but the room fields
                // keep their earlier values.
                if (room == null) return;

                // A missing portal setting becomes 0 in the image URI.
                var portalId = _settingsService.GetInt("currentPortalId") ?? 0;
                Name = room.Name;
                Area = room.Area?.Name;
                Capacity = room.Capacity;
                Description = room.Description;
                // The configured format string gets the portal id and the image URL as its two
                // arguments.
                ImageUri = string.IsNullOrEmpty(room.ImageUrl) ? null : string.Format(_configuration.RoomImageUriFormatString, portalId, room.ImageUrl);
                Resources = room.RoomResources
                    .Select(r => new ResourceItemViewModel { DisplayOrder = r.ResourceType?.DisplayOrder ?? 0, ResourceType = r.ResourceType?.Name, ResourceDetail = r.Detail })
                    .OrderBy(r => r.DisplayOrder).ThenBy(r => r.Display).ToArray();
                // An empty list becomes a single "None" row.
                if (Resources.Length == 0) Resources = new[] { new ResourceItemViewModel { ResourceDetail = Strings.None } };

                // With an NFC user present, the per-user room table decides; otherwise the room's
                // own flag does.
                IsRestricted = HasNfcUser ? context.RoomNfcUsers.Any(r => r.Id == _roomId && r.RestrictedForUser) : room.RestrictedForUser;
                // Both ends of an item's date range are inclusive: an item from Monday to
                // Wednesday makes the room unavailable on Monday, Tuesday and Wednesday.
                IsUnavailable = HasNfcUser
                    ? context.UnavailabilityItemsNfcUsers.Any(u => u.EntityId == _roomId && u.ServiceType == Data.Sql.ServiceType.Room && u.From_DateOnly <= today && u.To_DateOnly >= today)
                    : context.UnavailabilityItems.Any(u => u.EntityId == _roomId && u.ServiceType == Data.Sql.ServiceType.Room && u.From_DateOnly <= today && u.To_DateOnly >= today);

                var siteId = room.Area?.SiteId;
                // Hours come from the site's room service info for today's weekday.
                var day = context.ServiceInfos.AsNoTracking().FirstOrDefault(s => s.SiteId == siteId && s.ServiceType == Data.Sql.ServiceType.Room)?.ToServiceInfoDay(today.DayOfWeek);
                if (day != null)
                {
                    ServiceStartTime = day.Start;
                    ServiceEndTime = day.End_MidnightSafe;
                }

                // Polled bookings for this room, turned into local time of day and ordered by
                // start. With no poll data yet the list is empty. Example: FromUtc 07:00 on a
                // UTC+2 device gives StartTime 09:00.
                Bookings = (_apiPollingService.GetAvailabilities(Data.Sql.ServiceType.Room) ?? Array.Empty<AvailabilityQuery.BookingModel>())
                    .Where(b => b.EntityId == _roomId)
                    .Select(b => new AgendaBookingModel { StartTime = b.FromUtc.ToLocalTime().TimeOfDay, EndTime = b.ToUtc.ToLocalTime().TimeOfDay, IsNfcUserBooking = bookingsForNfcUser.Contains(b.Id) })
                    .OrderBy(b => b.StartTime).ToArray();
            }
        }

        private async Task Navigate(Func<Task> navigation)
        {
            // A second tap while a navigation is running is ignored.
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                MessageService.Send("AutoResetPulse");
                await navigation();
            }
            finally
            {
                // Runs even if the navigation throws, so the commands do not stay locked.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Only the FullDayRestricted value of ItemStatus is checked.
        /// </summary>
        public class InitObj
        {
            public int RoomId { get; set; }
            public ItemStatus ItemStatus { get; set; }
        }
    }
}
