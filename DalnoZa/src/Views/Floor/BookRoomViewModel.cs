/*
 * Books a room for one day from the floor display. Init records the room and the date, and
 * OnViewAppearing loads the room, its site's booking types, the divisions and the colours from the
 * local database. The Get/Set pairs fill selector pages and read back the choice. OnSave checks
 * the times and builds a request from the chosen names and the loaded lists. It sends the request
 * through a resolved command, and on success it refreshes polling and closes to the root. Init
 * must run before the view appears, since loading queries by the stored room id.
 */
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
    /// The room counterpart of BookDeskViewModel on the floor display: books a room for today,
    /// as the badge user when one is signed in.
    /// </summary>
    public class BookRoomViewModel : BaseViewModel
    {
        private readonly ISettingsService _settingsService;
        private readonly IAlertService _alertService;
        private readonly IFloorApiPollingService _apiPollingService;
        /// <summary>
        /// Set from the room's area when the view appears; 0 when the room or its area is missing.
        /// </summary>
        private int _roomId;
        private int _siteId;
        /// <summary>
        /// Holds the local calendar date only; the start and end times are added to it at save.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// The lookup lists start empty, so the selectors and the save's name-to-id lookups work
        /// before loading has run.
        /// </summary>
        private BookingType[] _bookingTypes = Array.Empty<BookingType>();
        private Division[] _divisions = Array.Empty<Division>();
        private Data.Sql.Color[] _colors = Array.Empty<Data.Sql.Color>();

        public BookRoomViewModel(ISettingsService settingsService, IAlertService alertService, IFloorApiPollingService apiPollingService)
        {
            _settingsService = settingsService;
            _alertService = alertService;
            _apiPollingService = apiPollingService;
            SaveCommand = new Command(async () => await OnSave());
            CloseCommand = new Command(async () => await Navigator.Close());
        }

        public string Name { get; private set; }
        public int Capacity { get; private set; }
        public bool HasNfcUser { get; private set; }
        public string Title { get; set; }
        /// <summary>
        /// Defaults to 1, which matches the first attendees selector entry.
        /// </summary>
        public int Attendees { get; private set; } = 1;
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        public string BookingType { get; private set; }
        public string Division { get; private set; }
        public string ColorHex { get; private set; }
        public string ColorDisplay { get; private set; }
        public string CostCode { get; set; }
        public string Notes { get; set; }
        public bool IsSaveBusy { get; private set; }
        public ICommand SaveCommand { get; }
        public ICommand CloseCommand { get; }

        public void Init(NewInitObj initObj)
        {
            _roomId = initObj.RoomId;
            _date = initObj.DateLocal.Date;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            using (var context = new DaldeVik())
            {
                var room = context.Rooms.Include(r => r.Area).AsNoTracking().FirstOrDefault(r => r.Id == _roomId);
                Name = room?.Name;
                // A room that is not found gives a null name and a capacity of 1.
                Capacity = room?.Capacity ?? 1;
                _siteId = room?.Area?.SiteId ?? 0;
                // Any row in the badge user table counts as a signed-in badge user; the save then
                // sends that user's stored token.
                HasNfcUser = context.NfcUsers.Any();
                // Booking types with no site apply everywhere; the others apply only at this
                // room's site.
                _bookingTypes = context.BookingTypes.Where(b => b.SiteId == null || b.SiteId == _siteId).OrderBy(b => b.DisplayOrder).AsNoTracking().ToArray();
                _divisions = context.Divisions.OrderBy(d => d.Name).AsNoTracking().ToArray();
                _colors = context.Colors.OrderBy(c => c.DisplayOrder).AsNoTracking().ToArray();
            }
        }

        /// <summary>
        /// One entry for each attendee count from 1 to the capacity; a capacity of 0 or less still
        /// gives the single entry 1. With capacity 4 and Attendees 2, the entries are 1 to 4 and
        /// the second is selected.
        /// </summary>
        public SelectorItemModel[] GetAttendeesSelectorItems() =>
            Enumerable.Range(1, Math.Max(1, Capacity)).Select(n => new SelectorItemModel { Display = n.ToString(), Value = n, IsSelected = n == Attendees }).ToArray();

        public void SetAttendees(SelectorItemModel item) => Attendees = (int)item.Value;

        public SelectorItemModel[] GetBookingTypeSelectorItems() => Selector(_bookingTypes.Select(t => t.Name), BookingType);

        public void SetBookingType(SelectorItemModel item) => BookingType = item.Value as string;

        public SelectorItemModel[] GetDivisionSelectorItems() => Selector(_divisions.Select(d => d.Name), Division);

        public void SetDivision(SelectorItemModel item) => Division = item.Value as string;

        /// <summary>
        /// The None entry has a null value and is selected when no colour is chosen; each other
        /// entry carries the colour hex as both its value and its swatch.
        /// </summary>
        public ColorSelectorItemModel[] GetColorSelectorItems() =>
            new[] { new ColorSelectorItemModel { Display = Strings.None_List, IsSelected = ColorHex == null } }
                .Concat(_colors.Select(c => new ColorSelectorItemModel { Display = c.Description, ColorAsHex = c.Value, Value = c.Value, IsSelected = c.Value == ColorHex }))
                .ToArray();

        public void SetColor(ColorSelectorItemModel item)
        {
            ColorHex = item.Value as string;
            // Choosing None clears both the hex and its display text.
            ColorDisplay = item.Value == null ? null : item.Display;
        }

        /// <summary>
        /// A leading "None" entry lets the choice be cleared.
        /// </summary>
        private static SelectorItemModel[] Selector(System.Collections.Generic.IEnumerable<string> names, string current) =>
            new string[] { null }.Concat(names).Select(v => new SelectorItemModel { Display = v ?? Strings.None_List, Value = v, IsSelected = v == current }).ToArray();

        private async Task OnSave()
        {
            // Repeat taps are ignored while a save is running.
            if (IsSaveBusy) return;
            if (StartTime == null || EndTime == null)
            {
                // A missing start or end time shows an error, with the start-time label as its
                // message, and sends nothing.
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.BookRoom_StartTimeLabel, Strings.Dialog_OkButton);
                return;
            }
            IsSaveBusy = true;
            try
            {
                var command = ServiceLocator.Current.Resolve<BookingSaveCommand>();
                if (HasNfcUser)
                {
                    // With a badge user signed in, the request uses that user's stored token in
                    // place of the default one.
                    command.OverrideAccessToken = await _settingsService.GetSecure("auth.token.nfcuser");
                }
                // Local times become UTC. An end of 00:00 means midnight at the close of the day:
                // on the 10th, a start of 22:00 with an end of 00:00 runs from 22:00 on the 10th
                // to 00:00 on the 11th. Chosen names map back to ids by first match, and None or
                // an unknown name gives a null id.
                command.Request = new BookingSaveCommand.RequestModel
                {
                    SiteId = _siteId,
                    FromUtc = DateTime.SpecifyKind(_date.Add(StartTime.Value), DateTimeKind.Local).ToUniversalTime(),
                    ToUtc = DateTime.SpecifyKind(_date.Add(EndTime.Value == TimeSpan.Zero ? TimeSpan.FromDays(1) : EndTime.Value), DateTimeKind.Local).ToUniversalTime(),
                    BookingTypeId = _bookingTypes.FirstOrDefault(t => t.Name == BookingType)?.Id,
                    DivisionId = _divisions.FirstOrDefault(d => d.Name == Division)?.Id,
                    CostCode = CostCode,
                    Notes = Notes,
                    Source = BookingSaveCommand.RequestModel.Source_CBFloor,
                    RoomBooking = new BookingSaveCommand.RoomBookingModel { RoomId = _roomId, Title = Title ?? string.Empty, Attendees = Attendees, ColorId = _colors.FirstOrDefault(c => c.Value == ColorHex)?.Id },
                };
                await command.Execute();

                // A null response is reported as a connection error; an unsuccessful response
                // shows the save error plus any server summary, with its <br /> tags turned into
                // line breaks.
                if (command.Response?.Success != true)
                {
                    var message = Strings.Dialog_Error_UnableToSaveBooking + (string.IsNullOrEmpty(command.Response?.ErrorSummary) ? null : Environment.NewLine + command.Response.ErrorSummary.Replace("<br />", Environment.NewLine));
                    await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, command.Response == null ? Strings.Dialog_ErrorMessage_Connection : message, Strings.Dialog_OkButton);
                    return;
                }

                // On success the polling service is forced to refresh so the floor shows the new
                // booking, the AutoResetPulse message is sent, and every page above the root
                // closes.
                _apiPollingService.ForceRefresh();
                MessageService.Send("AutoResetPulse");
                await Navigator.CloseToRoot();
            }
            finally
            {
                // Runs after every early return and after any exception, so the busy flag never
                // stays set.
                IsSaveBusy = false;
            }
        }

        /// <summary>
        /// Passed to Init, which keeps only the date part of DateLocal.
        /// </summary>
        public class NewInitObj
        {
            public int RoomId { get; set; }
            public DateTime DateLocal { get; set; }
        }
    }
}
