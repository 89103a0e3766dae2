/*
 * Backs the page that creates, edits, cancels, checks in to or checks out of one room booking. An
 * Init overload sets either a room and date, with optional times and attendees, or a booking id.
 * Each time the view appears, Refresh reloads in the order booking, room, settings, availability,
 * check-in state, because each step reads fields the one before sets: _roomId, _siteId,
 * _serviceInfo and Date. The choose commands open list pages that write the picked value back
 * through callbacks. Save validates locally, converts Date's site times to UTC and sends the
 * request. After a successful action a sync runs before the page closes or, for a check-in,
 * reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using DalnoZa.Views.Shared.Lists;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// A room booking: a new one for a room and day, or an existing one to change, cancel, check
    /// in to or check out of, with its title, attendees, colour, codes and Teams meeting. Times are
    /// the site's times of the booked day.
    /// </summary>
    public class BookRoomViewModel : BaseViewModel
    {
        /// <summary>
        /// The attendee list offers 1 to the greater of this and the room's capacity. A capacity of
        /// 12 gives 1 to 20, and a capacity of 30 gives 1 to 30.
        /// </summary>
        private const int MaxAttendees = 20;

        public BookRoomViewModel(IAlertService alertService, ISettingsService settingsService, IAvailabilityCache availabilityCache, IDateTimeConverter dateTimeConverter, IDatePickerDialogService datePickerDialogService, ISyncManager syncManager, IConfigurationProvider configurationProvider)
        {
            _alertService = alertService;
            _availabilityCache = availabilityCache;
            _dateTimeConverter = dateTimeConverter;
            _datePickerDialogService = datePickerDialogService;
            _syncManager = syncManager;
            _configuration = configurationProvider.Get();
            _portalId = settingsService.GetInt("currentPortalId") ?? 0;
            SaveCommand = new Command(() => OnSave());
            CancelCommand = new Command(() => OnCancel());
            CheckInCommand = new Command(() => OnCheckIn());
            CheckOutCommand = new Command(() => OnCheckOut());
            ChangeDateCommand = new Command(() => OnChangeDate());
            ChooseAttendeesCommand = new Command(() => OnChooseAttendees());
            ChooseColorCommand = new Command(() => OnChooseColor());
            // Names are read when the command runs, so the list holds the types loaded by the
            // latest BindSettings.
            ChooseBookingTypeCommand = new Command(() => OnChooseFromList(Strings.BookRoom_BookingTypeLabel, _bookingTypes.Select(t => t.Name), AllowEmptyBookingType, BookingType, v => BookingType = v));
            ChooseDivisionCommand = new Command(() => OnChooseFromList(Strings.BookRoom_DivisionLabel, _divisions.Select(d => d.Name), AllowEmptyDivision, Division, v => Division = v));
            // Reads the join link from the loaded booking, so it needs an existing booking that
            // has one.
            TeamsJoinCommand = new Command(() => Device.OpenUri(new Uri(_booking.TeamsJoinURL)));
            // Passes 0 when no room is set.
            FindAlternativeCommand = new Command(() => Navigator.Show<AlternativeRoomSelectorViewModel>(new AlternativeRoomSelectorViewModel.InitObj { NearToRoomId = _roomId ?? 0 }));

        }

        #region [ props ]
        public string ViewTitle { get; private set; }
        public string BookRoom_BookingRoomOn => Strings.BookRoom_BookingRoomOn;
        public DateTime Date { get; private set; }
        public string DateDisplay => Date.ToString(Strings.Booking_DateFormatString);
        public string Name { get; private set; }
        public string Area { get; private set; }
        public string Site { get; private set; }
        public int Capacity { get; private set; }
        public string ImageUri { get; private set; }
        public bool ShowImage => !string.IsNullOrEmpty(ImageUri);
        public bool HasDisabledAccess { get; private set; }
        public bool ShowDisabledAccess { get; private set; }
        public bool HasProjector { get; private set; }
        public bool HasVideoConference { get; private set; }
        public bool ShowUnexpectedError { get; private set; }
        public string ErrorMessage { get; private set; }
        /// <summary>
        /// False after any load failure or a missing room, and while the room is restricted or out
        /// of use on Date.
        /// </summary>
        public bool CanBook => !ShowUnexpectedError && ErrorMessage == null;
        /// <summary>
        /// These work-day defaults hold until BindSettings reads the day's opening hours.
        /// </summary>
        public TimeSpan AvailabilityStartTime { get; private set; } = BookingAssistant.WorkDayStart;
        public TimeSpan AvailabilityEndTime { get; private set; } = BookingAssistant.WorkDayEnd;
        /// <summary>
        /// Set to the site's current time when Date is today at the site, else null.
        /// </summary>
        public TimeSpan? TodayTime { get; private set; }
        public AvailabilityBookingModel[] AvailabilityItems { get; private set; }
        /// <summary>
        /// The default of 15 minutes is replaced by the service's slot length when one exists.
        /// </summary>
        public int SlotMins { get; private set; } = 15;
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        /// <summary>
        /// An end of 00:00 reads as midnight at the close of Date, so a 22:00 to 00:00 booking is
        /// two hours long rather than negative.
        /// </summary>
        public TimeSpan? EndTime_MidnightSafe => EndTime == TimeSpan.Zero ? Constants.MidnightEnd : EndTime;
        /// <summary>
        /// Shown as short time in the current culture.
        /// </summary>
        public string StartTimeDisplay => StartTime == null ? null : DateTime.Today.Add(StartTime.Value).ToString("t");
        public string EndTimeDisplay => EndTime == null ? null : DateTime.Today.Add(EndTime.Value).ToString("t");
        public string Title { get; set; }
        public bool AllowEmptyTitle { get; private set; } = true;
        public int? Attendees { get; set; }
        /// <summary>
        /// Shows the placeholder text while no attendee count is set.
        /// </summary>
        public string AttendeesDisplay => Attendees?.ToString("D") ?? Strings.BookRoomSelectorFilter_AttendeesPlaceholder;
        public string ColorHex { get; private set; }
        public string ColorDisplay { get; private set; }
        public bool ShowColor { get; private set; }
        public string BookingType { get; set; }
        public bool ShowBookingType { get; private set; }
        public bool AllowEmptyBookingType { get; private set; } = true;
        public string Division { get; set; }
        public bool ShowDivision { get; private set; }
        public bool AllowEmptyDivision { get; private set; } = true;
        public string CostCode { get; set; }
        public bool ShowCostCode { get; private set; }
        public bool AllowEmptyCostCode { get; private set; } = true;
        public string CostCodeLabel { get; private set; } = Strings.BookRoom_CostCodeLabel;
        public string ProjectCode { get; set; }
        public bool ShowProjectCode { get; private set; }
        public bool AllowEmptyProjectCode { get; private set; } = true;
        public string Notes { get; set; }
        public bool IsPrivate { get; set; }
        public bool ShowIsPrivate { get; private set; }
        public bool CanAddTeamsMeeting { get; private set; }
        public bool IsTeamsMeetingSelected { get; set; }
        public bool HasTeamsMeeting => !string.IsNullOrEmpty(_booking?.TeamsJoinURL);
        public bool IsRepeatBooking { get; private set; }
        public string BookedOnBehalfOf { get; private set; }
        public bool ShowBookedOnBehalfOf => !string.IsNullOrEmpty(BookedOnBehalfOf);
        /// <summary>
        /// Only an existing booking can be cancelled. For a new one the cancel action just closes
        /// the page.
        /// </summary>
        public bool ShowCancelButton => _bookingId != null;
        public bool ShowCheckInButton { get; private set; }
        public bool ShowCheckOutButton { get; private set; }
        public bool ShowCheckInTimeMessage => CheckInTimeDisplay != null;
        public string CheckInTimeDisplay { get; private set; }
        public bool ShowFindAlternative { get; private set; }
        public bool IsSaveBusy { get; private set; }
        public bool IsCheckInBusy { get; private set; }
        public bool IsCheckOutBusy { get; private set; }
        public bool IsCancelBusy { get; private set; }
        public bool IsReportIssueBusy { get; private set; }
        /// <summary>
        /// Includes _isChoosing so that the other actions are ignored while a list page is open.
        /// </summary>
        public bool IsBusy => IsSaveBusy || IsCheckInBusy || IsCheckOutBusy || IsCancelBusy || _isChoosing;
        public ICommand SaveCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand CheckInCommand { get; }
        public ICommand CheckOutCommand { get; }
        public ICommand ChangeDateCommand { get; }
        public ICommand ChooseAttendeesCommand { get; }
        public ICommand ChooseColorCommand { get; }
        public ICommand ChooseBookingTypeCommand { get; }
        public ICommand ChooseDivisionCommand { get; }
        public ICommand TeamsJoinCommand { get; }
        public ICommand FindAlternativeCommand { get; }
        #endregion

        #region [ init ]
        /// <summary>
        /// Times and attendees may be null, which leaves BindSettings and BindAvailability free to
        /// fill in defaults and a suggestion.
        /// </summary>
        public void Init(NewBooking newBooking)
        {
            _roomId = newBooking.EntityId;
            ViewTitle = Strings.BookRoom_Title_New;
            Date = newBooking.Date.Date;
            StartTime = newBooking.StartTime;
            EndTime = newBooking.EndTime;
            Attendees = newBooking.Attendees;
        }

        /// <summary>
        /// Only the id is set here. Every other field comes from BindBooking on the first Refresh.
        /// </summary>
        public void Init(EditBooking editBooking)
        {
            _bookingId = editBooking.BookingId;
            ViewTitle = Strings.BookRoom_Title_Edit;
        }

        /// <summary>
        /// A link to a room opens a new booking for it today, at its site's date.
        /// </summary>
        public void Init(AppLink appLink)
        {
            _roomId = appLink.EntityId;
            ViewTitle = Strings.BookRoom_Title_New;
            // Date is today at the room's site, which can differ from the device's date near
            // midnight.
            Date = _dateTimeConverter.ConvertUtcToSite(appLink.SiteId, DateTime.UtcNow).Date;
        }

        /// <summary>
        /// The page reloads on every appearance, including a return from a list or alternatives
        /// page.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            Refresh();
        }

        public async Task Refresh()
        {
            try
            {
                await Task.Run(() =>
                {
                    using var context = new DaldeVik();
                    // The booking is read only once, so later refreshes keep the user's unsaved
                    // edits. A check-in clears _bookingLoaded to force a reread.
                    if (_bookingId != null && !_bookingLoaded)
                        BindBooking(context);
                    // Must follow BindBooking, since an edit gets _roomId from the booking.
                    BindRoom(context);
                    // Needs the _siteId that BindRoom sets.
                    BindSettings(context);
                });
                // Needs _siteId and _serviceInfo from the steps above, and runs on the caller's
                // context after the worker finishes.
                await BindAvailability();
                BindCheckIn();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e);
                ShowUnexpectedError = true;
            }
        }

        private void BindBooking(DaldeVik context)
        {
            var booking = context.Set<RoomBooking>()
                .Include(b => b.CreatedByUser)
                .Include(b => b.BookedOnBehalfOfUser)
                .Include(b => b.BookedOnBehalfOfVisitor)
                .Include(b => b.BookingType)
                .Include(b => b.Division)
                .Include(b => b.Color)
                .Include(b => b.Room).ThenInclude(r => r.Area)
                .AsNoTracking()
                .FirstOrDefault(b => b.Id == _bookingId.Value);
            // A missing booking leaves _bookingLoaded false and _roomId null, so BindRoom finds no
            // room and shows the error, and the next Refresh tries again.
            if (booking == null)
                return;

            _bookingLoaded = true;
            _booking = booking;
            _roomId = booking.RoomId;
            // Site 0 is used when the room or its area is not loaded.
            var siteId = booking.Room?.Area?.SiteId ?? 0;
            var from = _dateTimeConverter.ConvertUtcToSite(siteId, booking.FromUtc);
            var to = _dateTimeConverter.ConvertUtcToSite(siteId, booking.ToUtc);
            // Date and both times are the site's local values. An end at midnight gives 00:00,
            // which EndTime_MidnightSafe reads as the close of the day.
            Date = from.Date;
            StartTime = from.TimeOfDay;
            EndTime = to.TimeOfDay;
            Title = booking.Title;
            // A stored 0 attendees shows as unset, which is the same 0 that Save sends for no
            // count.
            Attendees = booking.Attendees > 0 ? booking.Attendees : (int?)null;
            ColorHex = booking.Color?.Value;
            ColorDisplay = booking.Color?.Description;
            BookingType = booking.BookingType?.Name;
            Division = booking.Division?.Name;
            CostCode = booking.CostCode;
            ProjectCode = booking.ProjectCode;
            Notes = booking.Notes;
            IsPrivate = booking.IsPrivate;
            IsTeamsMeetingSelected = booking.AddTeamsMeeting;
            IsRepeatBooking = booking.RepeatParentId.HasValue;
            var myselfId = context.Myself.AsNoTracking().Select(m => (int?)m.Id).FirstOrDefault();
            // The text comes from the booking and the current user's id, which is null when no
            // Myself row exists.
            BookedOnBehalfOf = StringFormatter.GetBookedOnBehalfOf(booking, myselfId);
        }

        /// <summary>
        /// A room the user may not book, or that is out of use on the day, shows why instead of
        /// the booking times.
        /// </summary>
        private void BindRoom(DaldeVik context)
        {
            var room = context.Rooms
                .Include(r => r.Area).ThenInclude(a => a.Site)
                .AsNoTracking()
                .FirstOrDefault(r => r.Id == _roomId);
            // A missing room shows the unexpected error and leaves the rest of the room fields
            // unset.
            if (room == null)
            {
                ShowUnexpectedError = true;
                return;
            }

            _room = room;
            _siteId = room.Area?.SiteId;
            Name = room.Name;
            Area = room.Area?.Name;
            Site = room.Area?.Site?.Name;
            Capacity = room.Capacity;
            ImageUri = string.IsNullOrEmpty(room.ImageUrl) ? null : string.Format(_configuration.RoomImageUriFormatString, _portalId, room.ImageUrl);
            HasDisabledAccess = room.HasDisabledAccess;
            HasProjector = room.HasProjector;
            HasVideoConference = room.HasVideoConference;

            // The range includes both ends and is checked against the current Date, so changing
            // the date rechecks it.
            var unavailable = context.UnavailabilityItems.AsNoTracking()
                .Any(u => u.ServiceType == Data.Sql.ServiceType.Room && u.EntityId == room.Id && u.From_DateOnly <= Date && u.To_DateOnly >= Date);
            // A restriction on the room or its area takes precedence over unavailability. Either
            // message blocks saving through CanBook.
            ErrorMessage = room.RestrictedForUser || room.Area?.RestrictedForUser == true ? Strings.BookRoom_Error_Restricted
                : unavailable ? Strings.BookRoom_Error_Unavailable
                : null;
        }

        private void BindSettings(DaldeVik context)
        {
            // Colours and divisions load even without a site. The steps after the return need one.
            _colors = context.Colors.OrderBy(c => c.DisplayOrder).AsNoTracking().ToArray();
            _divisions = context.Divisions.OrderBy(d => d.Name).AsNoTracking().ToArray();
            if (_siteId == null)
                return;

            // Holds both types shared by all sites (null SiteId) and this site's own types.
            _bookingTypes = context.BookingTypes.Where(t => t.SiteId == null || t.SiteId == _siteId.Value).OrderBy(t => t.DisplayOrder).AsNoTracking().ToArray();
            var serviceInfo = context.ServiceInfos.AsNoTracking().FirstOrDefault(i => i.SiteId == _siteId.Value && i.ServiceType == Data.Sql.ServiceType.Room);
            SlotMins = serviceInfo?.SlotMins ?? 15;
            _serviceInfo = serviceInfo;
            // Without a room service row, the hours fall back to the work day, and Validate skips
            // the opening-hours check.
            var day = serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            AvailabilityStartTime = day?.Start ?? BookingAssistant.WorkDayStart;
            AvailabilityEndTime = day?.End_MidnightSafe ?? BookingAssistant.WorkDayEnd;

            // Without a site detail row, every flag keeps its default: optional fields hidden,
            // title optional, no Teams meeting.
            var detail = context.SiteDetails.AsNoTracking().FirstOrDefault(d => d.Id == _siteId.Value);
            if (detail != null)
            {
                ShowDisabledAccess = detail.SettingShowDisabledRooms;
                AllowEmptyTitle = !detail.SettingMeetingTitleMandatory;
                ShowColor = detail.SettingManualColorBands;
                ShowIsPrivate = !detail.SettingHidePrivate;
                ShowCostCode = detail.SettingCostCodeDisplayRooms;
                AllowEmptyCostCode = !detail.SettingCostCodeMandatoryRooms;
                // A blank custom label falls back to the standard cost code label, which the
                // mandatory-field alert also uses.
                CostCodeLabel = string.IsNullOrWhiteSpace(detail.SettingCostCodeText) ? Strings.BookRoom_CostCodeLabel : detail.SettingCostCodeText;
                ShowProjectCode = detail.SettingProjectCodeDisplay;
                AllowEmptyProjectCode = !detail.SettingProjectCodeMandatory;
                ShowBookingType = detail.SettingBookingTypeDisplay;
                AllowEmptyBookingType = !detail.SettingBookingTypeMandatory;
                ShowDivision = detail.SettingDivisionDisplayRooms;
                AllowEmptyDivision = !detail.SettingDivisionMandatoryRooms;
                // A meeting that already has its Teams link cannot be given another one.
                CanAddTeamsMeeting = detail.Setting_CreateTeamsMeetings && !HasTeamsMeeting;
                // A length of 0 or less becomes 0 before it goes to the time suggestion.
                _suggestedLength = detail.Setting_RoomSuggestedBookingLength > 0 ? detail.Setting_RoomSuggestedBookingLength : 0;
            }

            // A new booking starts with the user's defaults, once.
            if (_bookingId == null && !_hasSetDefaults)
            {
                _hasSetDefaults = true;
                var myself = context.Myself.AsNoTracking().Select(m => new { m.DefaultCostCode, m.DefaultProjectCode, m.Division }).FirstOrDefault();
                // Defaults fill only the fields the site shows, so hidden fields are sent as null.
                CostCode = ShowCostCode ? myself?.DefaultCostCode : null;
                ProjectCode = ShowProjectCode ? myself?.DefaultProjectCode : null;
                // The user's division is used only when it appears in the loaded list, so the
                // picker always holds a value it knows.
                Division = ShowDivision && _divisions.Any(d => d.Name == myself?.Division) ? myself.Division : null;
                IsTeamsMeetingSelected = CanAddTeamsMeeting && detail?.Setting_AutoCreateTeamsMeetings == true;
                // One attendee is the default only when the opening page passed no count.
                if (Attendees == null && detail?.SettingRoomAttendeesDefaultToOne == true)
                    Attendees = 1;
            }
        }

        private async Task BindAvailability()
        {
            // Without a site the availability, TodayTime and suggestion stay unset.
            if (_siteId == null)
                return;

            // The cache is keyed the same way as in the selector, so a day loaded there is found
            // here.
            var dayStartUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date);
            var bookings = _availabilityCache.GetCached(Data.Sql.ServiceType.Room, _siteId.Value, dayStartUtc)
                ?? await _availabilityCache.GetRemote(Data.Sql.ServiceType.Room, _siteId.Value, dayStartUtc)
                ?? Array.Empty<AvailabilityQuery.BookingModel>();

            AvailabilityItems = BookingActions.DayAvailability(bookings, _roomId, _bookingId, _siteId.Value, Date, _dateTimeConverter);

            var siteNow = _dateTimeConverter.ConvertUtcToSite(_siteId.Value, DateTime.UtcNow);
            // For example, at 09:30 site time on Date, TodayTime is 09:30. On any other day it is
            // null.
            TodayTime = siteNow.Date == Date ? siteNow.TimeOfDay : (TimeSpan?)null;

            // A new booking for today on a room taken now offers the rooms free now.
            ShowFindAlternative = _bookingId == null && TodayTime != null
                && AvailabilityItems.Any(b => b.StartTime <= TodayTime && (b.EndTime == TimeSpan.Zero ? Constants.MidnightEnd : b.EndTime) > TodayTime);

            // A new booking with no times given gets the suggestion for the day.
            var day = _serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            // A suggestion is made only for a new booking with both times unset and a service row
            // for the weekday. A null suggestion leaves both times null.
            if (_bookingId == null && StartTime == null && EndTime == null && day != null)
            {
                var suggestion = BookingAssistant.SuggestStartAndEndTimeForRoom(day, AvailabilityItems, TodayTime, TimeSpan.FromMinutes(SlotMins), _suggestedLength);
                StartTime = suggestion?.StartTime;
                EndTime = suggestion?.EndTime;
            }
        }

        private void BindCheckIn()
        {
            // The early check-in minutes come from the loaded room and are null when no room was
            // found.
            var (checkIn, checkOut, opensUtc) = BookingActions.CheckInState(_booking, _room?.EarlyCheckInMins);
            ShowCheckInButton = checkIn;
            ShowCheckOutButton = checkOut;
            // The time check-in opens is shown in the site's short time, and the message is hidden
            // when no such time is returned.
            CheckInTimeDisplay = opensUtc == null ? null : string.Format(Strings.BookRoom_CheckInTimeMessage_FormatString, _dateTimeConverter.ConvertUtcToSite(_siteId ?? 0, opensUtc.Value).ToString("t"));
        }
        #endregion

        #region [ choices ]
        private async Task OnChooseAttendees()
        {
            if (IsBusy)
                return;

            // The flag is set before the await, and the finally block clears it even when
            // navigation throws.
            _isChoosing = true;
            try
            {
                await Navigator.Show<StringListSelectorViewModel>(new StringListSelectorViewModel.InitObj
                {
                    Title = Strings.BookRoom_AttendeesLabel,
                    Items = Enumerable.Range(1, Math.Max(MaxAttendees, Capacity))
                        .Select(a => new ListItemViewModel { Id = a, Name = a.ToString("D"), IsSelected = a == Attendees })
                        .ToArray(),
                    OnItemSelectedAction = i => Attendees = i.Id
                });
            }
            finally
            {
                _isChoosing = false;
            }
        }

        /// <summary>
        /// The colour list always starts with "None", which clears the colour.
        /// </summary>
        private async Task OnChooseColor()
        {
            if (IsBusy)
                return;

            _isChoosing = true;
            try
            {
                // The None item has id 0 and no colour value, and it is selected while no colour
                // is set.
                var none = new ListColorViewModel { Id = 0, Name = Strings.None_List, IsSelected = string.IsNullOrEmpty(ColorHex) };
                await Navigator.Show<ColorListSelectorViewModel>(new ColorListSelectorViewModel.InitObj
                {
                    Title = Strings.BookRoom_ColorLabel,
                    Items = new[] { none }.Concat(_colors.Select(c => new ListColorViewModel { Id = c.Id, Name = c.Description, ColorAsHex = c.Value, IsSelected = c.Value == ColorHex })).ToArray(),
                    OnItemSelectedAction = i =>
                    {
                        ColorHex = i.ColorAsHex;
                        // Picking None leaves ColorHex empty and clears the display name. Save
                        // then sends no colour id.
                        ColorDisplay = i.Id == 0 ? null : i.Name;
                    }
                });
            }
            finally
            {
                _isChoosing = false;
            }
        }

        /// <summary>
        /// An optional field's list starts with "None", which clears it.
        /// </summary>
        private async Task OnChooseFromList(string title, IEnumerable<string> names, bool allowEmpty, string current, Action<string> set)
        {
            if (IsBusy)
                return;

            _isChoosing = true;
            try
            {
                // For example, with allowEmpty true and names A and B, the values are null, A and
                // B with ids 0, 1 and 2, so picking id 0 sets the field to null.
                var values = (allowEmpty ? new string[] { null } : Array.Empty<string>()).Concat(names).ToArray();
                await Navigator.Show<StringListSelectorViewModel>(new StringListSelectorViewModel.InitObj
                {
                    Title = title,
                    Items = values.Select((v, i) => new ListItemViewModel { Id = i, Name = v ?? Strings.None_List, IsSelected = v == current }).ToArray(),
                    OnItemSelectedAction = i => set(values[i.Id])
                });
            }
            finally
            {
                _isChoosing = false;
            }
        }
        #endregion

        #region [ actions ]
        private async Task OnChangeDate()
        {
            if (IsBusy || _siteId == null)
                return;

            // The bounds match the selector: today, the service's notice period, and the disabled
            // weekdays.
            var maximum = _serviceInfo?.GetMaxNoticePeriodFromDate(DateTime.Today) ?? DateTime.Today.AddYears(1);
            var disabledDays = _serviceInfo?.ToServiceInfoDays().Where(d => !d.Enabled).Select(d => d.DayOfWeek).ToArray();
            var date = await _datePickerDialogService.Show(DateTime.Today, Date, maximum, disabledDays);
            // A dismissed picker or the same day does nothing.
            if (date == null || date.Value.Date == Date)
                return;

            Date = date.Value.Date;
            // The reload rechecks the room's unavailability, the day's hours and its bookings for
            // the new date. The chosen times are kept.
            await Refresh();
        }

        private async Task OnSave()
        {
            // Returns without any alert when the room cannot be booked or a load step failed.
            if (IsBusy || _roomId == null || _siteId == null || !CanBook)
                return;

            IsSaveBusy = true;
            var eventName = _bookingId == null ? "BookingNew" : "BookingEdit";
            try
            {
                // A local validation failure is tracked under the same event name as the save.
                if (!await Validate())
                {
                    AnalyticsService.TrackEvent(eventName, ("Result", "LocalValidationFailure"), ("Service", Data.Sql.ServiceType.Room.ToString()));
                    return;
                }

                var request = new BookingSaveCommand.RequestModel
                {
                    BookingId = _bookingId,
                    SiteId = _siteId.Value,
                    FromUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date.Add(StartTime.Value)),
                    ToUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date.Add(EndTime_MidnightSafe.Value)),
                    BookingTypeId = _bookingTypes.FirstOrDefault(t => t.Name == BookingType)?.Id,
                    DivisionId = _divisions.FirstOrDefault(d => d.Name == Division)?.Id,
                    CostCode = CostCode,
                    ProjectCode = ProjectCode,
                    Notes = Notes,
                    IsPrivate = IsPrivate,
                    AddTeamsMeeting = IsTeamsMeetingSelected,
                    Source = BookingSaveCommand.RequestModel.Source_DalnoZa,
                    RoomBooking = new BookingSaveCommand.RoomBookingModel
                    {
                        RoomId = _roomId.Value,
                        Title = Title ?? string.Empty,
                        Attendees = Attendees ?? 0,
                        ColorId = _colors.FirstOrDefault(c => c.Value == ColorHex && ColorHex != null)?.Id
                    }
                };
                // A false result leaves the page open with the user's entries.
                if (!await BookingActions.Save(request, eventName, Data.Sql.ServiceType.Room.ToString(), _alertService, AnalyticsService))
                    return;

                // Clears the cached availability so the next screens fetch the new booking.
                _availabilityCache.ClearCache();
                await _syncManager.StartAndNotify();
                await Navigator.Close();
            }
            finally
            {
                IsSaveBusy = false;
            }
        }

        private async Task<bool> Validate()
        {
            // Every missing mandatory field is named in one alert.
            var missing = new List<string>();
            // Both times are checked here first, so the comparisons below only see set values.
            if (StartTime == null)
                missing.Add(Strings.BookRoom_StartTimeLabel);
            if (EndTime == null)
                missing.Add(Strings.BookRoom_EndTimeLabel);
            if (!AllowEmptyTitle && string.IsNullOrWhiteSpace(Title))
                missing.Add(Strings.BookRoom_TitleLabel);
            if (ShowBookingType && !AllowEmptyBookingType && string.IsNullOrWhiteSpace(BookingType))
                missing.Add(Strings.BookRoom_BookingTypeLabel);
            if (ShowCostCode && !AllowEmptyCostCode && string.IsNullOrWhiteSpace(CostCode))
                missing.Add(CostCodeLabel);
            if (ShowProjectCode && !AllowEmptyProjectCode && string.IsNullOrWhiteSpace(ProjectCode))
                missing.Add(Strings.BookRoom_ProjectCodeLabel);
            if (ShowDivision && !AllowEmptyDivision && string.IsNullOrWhiteSpace(Division))
                missing.Add(Strings.BookRoom_DivisionLabel);
            if (missing.Count > 0)
            {
                var text = new StringBuilder(Strings.Dialog_ErrorMessage_Mandatory);
                foreach (var m in missing)
                    text.AppendLine().Append(m);
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, text.ToString(), Strings.Dialog_OkButton);
                return false;
            }

            // For example, 14:00 to 13:00 is rejected, while 22:00 to 00:00 passes because the end
            // reads as midnight.
            if (EndTime_MidnightSafe <= StartTime)
            {
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime, Strings.Dialog_OkButton);
                return false;
            }

            var toUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date.Add(EndTime_MidnightSafe.Value));
            // Only new bookings are refused when they have already ended, so an existing booking
            // in the past can still be saved.
            if (_bookingId == null && toUtc < DateTime.UtcNow)
            {
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_NewBookingAlreadyFinished, Strings.Dialog_OkButton);
                return false;
            }

            var day = _serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            // For example, with hours of 08:00 to 18:00, a booking from 17:30 to 18:30 is
            // rejected.
            if (day != null && (StartTime < day.Start || EndTime_MidnightSafe > day.End_MidnightSafe))
            {
                var message = string.Format(Strings.BookRoom_StartOrEndOutsideOfServiceInfo_FormatString, Date.Add(day.Start).ToString("t"), Date.Add(day.End).ToString("t"));
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, message, Strings.Dialog_OkButton);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A booking that has started is ended early (curtailed) rather than cancelled.
        /// </summary>
        private async Task OnCancel()
        {
            if (IsBusy)
                return;

            // A new booking has nothing to cancel, so the page just closes.
            if (_bookingId == null)
            {
                await Navigator.Close();
                return;
            }

            IsCancelBusy = true;
            try
            {
                // Passes the loaded booking along with its id. A false result keeps the page open.
                if (!await BookingActions.Cancel(_bookingId.Value, _booking, Data.Sql.ServiceType.Room.ToString(), _alertService, AnalyticsService))
                    return;

                _availabilityCache.ClearCache();
                await _syncManager.StartAndNotify();
                await Navigator.Close();
            }
            finally
            {
                IsCancelBusy = false;
            }
        }

        private async Task OnCheckIn()
        {
            if (IsBusy || _bookingId == null)
                return;
            // Check-in asks for confirmation first. Check-out does not.
            if (!await _alertService.DisplayAlert(Strings.Dialog_ConfirmTitle, Strings.BookRoom_CheckInPrompt, Strings.Yes, Strings.No))
                return;

            IsCheckInBusy = true;
            try
            {
                if (!await BookingActions.CheckIn(_bookingId.Value, _alertService))
                    return;

                await _syncManager.StartAndNotify();
                // Forces BindBooking to reread the booking so the check-in buttons reflect the new
                // state.
                _bookingLoaded = false;
                await Refresh();
            }
            finally
            {
                IsCheckInBusy = false;
            }
        }

        private async Task OnCheckOut()
        {
            if (IsBusy || _bookingId == null)
                return;

            IsCheckOutBusy = true;
            try
            {
                if (!await BookingActions.CheckOut(_bookingId.Value, _alertService))
                    return;

                await _syncManager.StartAndNotify();
                await Navigator.Close();
            }
            finally
            {
                IsCheckOutBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// Navigation data for a new booking. Null times and attendees leave the page to fill them.
        /// </summary>
        public class NewBooking
        {
            public int EntityId { get; set; }
            public DateTime Date { get; set; }
            public TimeSpan? StartTime { get; set; }
            public TimeSpan? EndTime { get; set; }
            public int? Attendees { get; set; }
        }

        public class EditBooking
        {
            public int BookingId { get; set; }
        }

        /// <summary>
        /// SiteId is used only to find today's date at that site.
        /// </summary>
        public class AppLink
        {
            public int SiteId { get; set; }
            public int EntityId { get; set; }
        }

        private readonly IAlertService _alertService;
        private readonly IAvailabilityCache _availabilityCache;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly IDatePickerDialogService _datePickerDialogService;
        private readonly ISyncManager _syncManager;
        private readonly IConfiguration _configuration;
        private readonly int _portalId;
        /// <summary>
        /// Null for a new booking. This decides between the new and edit paths throughout.
        /// </summary>
        private int? _bookingId;
        /// <summary>
        /// Set once BindBooking finds the booking. Cleared after a check-in to force a reload.
        /// </summary>
        private bool _bookingLoaded;
        private RoomBooking _booking;
        private int? _roomId;
        private Room _room;
        private int? _siteId;
        private ServiceInfo _serviceInfo;
        private Data.Sql.Color[] _colors = Array.Empty<Data.Sql.Color>();
        private BookingType[] _bookingTypes = Array.Empty<BookingType>();
        private Division[] _divisions = Array.Empty<Division>();
        /// <summary>
        /// Zero when the site sets no positive suggested length.
        /// </summary>
        private int _suggestedLength;
        /// <summary>
        /// Keeps the user's defaults from overwriting edits on later refreshes.
        /// </summary>
        private bool _hasSetDefaults;
        /// <summary>
        /// Set while a list page is open and counted in IsBusy.
        /// </summary>
        private bool _isChoosing;
    }
}
