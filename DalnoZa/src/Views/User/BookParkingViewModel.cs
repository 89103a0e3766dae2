/*
 * Shows one parking booking. NewBooking supplies the space, day and optional times. EditBooking
 * supplies only the id, and the rest is read from the database. Refresh runs BindBooking (once per
 * load), BindSpace and BindSettings on a background task, then BindAvailability and BindCheckIn.
 * That order matters: the space id comes from the booking, the site id from the space, and the
 * service hours from the site and Date. Save, cancel, check-in, check-out and date change each
 * refuse to start while any other action is busy. After a successful change, the availability
 * cache is cleared, a sync is awaited, and the page closes, or reloads after check-in.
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
using DalnoZa.Utilities;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// A parking booking: a new one for a space and day, or an existing one to change, cancel,
    /// check in to or check out of. Times are the site's times of the booked day.
    /// </summary>
    public class BookParkingViewModel : BaseViewModel
    {
        public BookParkingViewModel(IAlertService alertService, IAvailabilityCache availabilityCache, IDateTimeConverter dateTimeConverter, IDatePickerDialogService datePickerDialogService, ISyncManager syncManager)
        {
            _alertService = alertService;
            _availabilityCache = availabilityCache;
            _dateTimeConverter = dateTimeConverter;
            _datePickerDialogService = datePickerDialogService;
            _syncManager = syncManager;
            // Command discards the returned tasks, so each action guards against overlap itself
            // through IsBusy.
            SaveCommand = new Command(() => OnSave());
            CancelCommand = new Command(() => OnCancel());
            CheckInCommand = new Command(() => OnCheckIn());
            CheckOutCommand = new Command(() => OnCheckOut());
            ChangeDateCommand = new Command(() => OnChangeDate());
        }

        #region [ props ]
        public string ViewTitle { get; private set; }
        public DateTime Date { get; private set; }
        public string DateDisplay => Date.ToString(Strings.Booking_DateFormatString);
        public string Name { get; private set; }
        public string Area { get; private set; }
        public string Site { get; private set; }
        public bool IsDisabledParking { get; private set; }
        public bool IsElectricCharging { get; private set; }
        public TimeSpan AvailabilityStartTime { get; private set; } = BookingAssistant.WorkDayStart;
        /// <summary>
        /// These work-day defaults apply until BindSettings finds service hours for the booked
        /// weekday.
        /// </summary>
        public TimeSpan AvailabilityEndTime { get; private set; } = BookingAssistant.WorkDayEnd;
        /// <summary>
        /// Holds the site's current time of day only when Date is the site's today; otherwise it is
        /// null.
        /// </summary>
        public TimeSpan? TodayTime { get; private set; }
        public AvailabilityBookingModel[] AvailabilityItems { get; private set; }
        public int SlotMins { get; private set; } = 15;
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        /// <summary>
        /// An end of 00:00 means midnight at the end of the day. A 22:00–00:00 booking is compared
        /// using Constants.MidnightEnd instead of zero, so its end falls after its start.
        /// </summary>
        public TimeSpan? EndTime_MidnightSafe => EndTime == TimeSpan.Zero ? Constants.MidnightEnd : EndTime;
        /// <summary>
        /// Today's date only serves to format the time of day with the culture's short time
        /// pattern.
        /// </summary>
        public string StartTimeDisplay => StartTime == null ? null : DateTime.Today.Add(StartTime.Value).ToString("t");
        public string EndTimeDisplay => EndTime == null ? null : DateTime.Today.Add(EndTime.Value).ToString("t");
        public string VehicleReg { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        /// <summary>
        /// Vehicle and code fields default to shown and optional until BindSettings reads the site
        /// details.
        /// </summary>
        public bool ShowVehicleReg { get; private set; } = true;
        public bool AllowEmptyVehicleReg { get; private set; } = true;
        public bool ShowVehicleMake { get; private set; } = true;
        public string CostCode { get; set; }
        public bool ShowCostCode { get; private set; }
        public bool AllowEmptyCostCode { get; private set; } = true;
        public string ProjectCode { get; set; }
        public bool ShowProjectCode { get; private set; }
        public bool AllowEmptyProjectCode { get; private set; } = true;
        public string Notes { get; set; }
        public bool IsRepeatBooking { get; private set; }
        public string BookedOnBehalfOf { get; private set; }
        public bool ShowBookedOnBehalfOf => !string.IsNullOrEmpty(BookedOnBehalfOf);
        public bool ShowCheckInButton { get; private set; }
        public bool ShowCheckOutButton { get; private set; }
        public bool ShowCheckInTimeMessage => CheckInTimeDisplay != null;
        public string CheckInTimeDisplay { get; private set; }
        public bool IsSaveBusy { get; private set; }
        public bool IsCheckInBusy { get; private set; }
        public bool IsCheckOutBusy { get; private set; }
        public bool IsCancelBusy { get; private set; }
        /// <summary>
        /// Each action checks this combined flag, so only one save, cancel, check-in or check-out
        /// runs at a time.
        /// </summary>
        public bool IsBusy => IsSaveBusy || IsCheckInBusy || IsCheckOutBusy || IsCancelBusy;
        public ICommand SaveCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand CheckInCommand { get; }
        public ICommand CheckOutCommand { get; }
        public ICommand ChangeDateCommand { get; }
        #endregion

        #region [ init ]
        /// <summary>
        /// _bookingId stays null here. That marks a new booking everywhere else: the analytics
        /// event name, the check for an already finished booking, the default codes and the time
        /// suggestion.
        /// </summary>
        public void Init(NewBooking newBooking)
        {
            _parkingSpaceId = newBooking.ParkingSpaceId;
            ViewTitle = Strings.BookParking_Title_New;
            Date = newBooking.Date.Date;
            StartTime = newBooking.StartTime;
            EndTime = newBooking.EndTime;
        }

        /// <summary>
        /// Only the id is known here; date, times, fields and space are loaded by BindBooking on
        /// the first Refresh.
        /// </summary>
        public void Init(EditBooking editBooking)
        {
            _bookingId = editBooking.BookingId;
            ViewTitle = Strings.BookParking_Title_Edit;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            Refresh();
        }

        public async Task Refresh()
        {
            await Task.Run(() =>
            {
                using var context = new DaldeVik();
                // The booking is read only once, so later refreshes, for example after a date
                // change, keep the user's edits. Check-in clears _bookingLoaded to force a reload.
                if (_bookingId != null && !_bookingLoaded)
                    BindBooking(context);
                BindSpace(context);
                BindSettings(context);
            });
            // Availability and check-in state need _siteId and _serviceInfo, which the background
            // task has just set.
            await BindAvailability();
            BindCheckIn();
        }

        private void BindBooking(DaldeVik context)
        {
            // Creator and on-behalf-of user or visitor are included because the booking is passed
            // to GetBookedOnBehalfOf. Space and area supply the site id.
            var booking = context.Set<ParkingSpaceBooking>()
                .Include(b => b.CreatedByUser)
                .Include(b => b.BookedOnBehalfOfUser)
                .Include(b => b.BookedOnBehalfOfVisitor)
                .Include(b => b.ParkingSpace).ThenInclude(p => p.ParkingArea)
                .AsNoTracking()
                .FirstOrDefault(b => b.Id == _bookingId.Value);
            // A missing booking leaves _bookingLoaded false, so the next Refresh tries again.
            if (booking == null)
                return;

            _bookingLoaded = true;
            _booking = booking;
            _parkingSpaceId = booking.ParkingSpaceId;
            // Site 0 is used when the space or area is missing.
            var siteId = booking.ParkingSpace?.ParkingArea?.SiteId ?? 0;
            var from = _dateTimeConverter.ConvertUtcToSite(siteId, booking.FromUtc);
            var to = _dateTimeConverter.ConvertUtcToSite(siteId, booking.ToUtc);
            Date = from.Date;
            StartTime = from.TimeOfDay;
            // A booking ending at the next midnight gives an EndTime of 00:00, which
            // EndTime_MidnightSafe turns back into the end of Date.
            EndTime = to.TimeOfDay;
            VehicleReg = booking.VehicleReg;
            VehicleMake = booking.VehicleMake;
            VehicleModel = booking.VehicleModel;
            CostCode = booking.CostCode;
            ProjectCode = booking.ProjectCode;
            Notes = booking.Notes;
            IsRepeatBooking = booking.RepeatParentId.HasValue;
            // The current user's id, or null when there is no Myself row.
            var myselfId = context.Myself.AsNoTracking().Select(m => (int?)m.Id).FirstOrDefault();
            BookedOnBehalfOf = StringFormatter.GetBookedOnBehalfOf(booking, myselfId);
        }

        private void BindSpace(DaldeVik context)
        {
            var space = context.ParkingSpaces
                .Include(p => p.ParkingArea).ThenInclude(a => a.Site)
                .AsNoTracking()
                .FirstOrDefault(p => p.Id == _parkingSpaceId);
            // A missing space leaves _siteId null, which makes BindSettings and BindAvailability
            // return early and blocks save and date change.
            if (space == null)
                return;

            _space = space;
            _siteId = space.ParkingArea?.SiteId;
            Name = space.Name;
            Area = space.ParkingArea?.Name;
            Site = space.ParkingArea?.Site?.Name;
            IsDisabledParking = space.HasDisabledAccess;
            IsElectricCharging = space.HasElectricCharging;
        }

        private void BindSettings(DaldeVik context)
        {
            // Without a site there are no service hours or site settings, so the defaults stay.
            if (_siteId == null)
                return;

            var serviceInfo = context.ServiceInfos.AsNoTracking().FirstOrDefault(i => i.SiteId == _siteId.Value && i.ServiceType == ServiceType.ParkingSpace);
            SlotMins = serviceInfo?.SlotMins ?? 15;
            _serviceInfo = serviceInfo;
            // This uses Date, which for an edit was set by BindBooking earlier in the same task.
            var day = serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            AvailabilityStartTime = day?.Start ?? BookingAssistant.WorkDayStart;
            AvailabilityEndTime = day?.End_MidnightSafe ?? BookingAssistant.WorkDayEnd;

            var detail = context.SiteDetails.AsNoTracking().FirstOrDefault(d => d.Id == _siteId.Value);
            if (detail != null)
            {
                // The site flags are stored as disable and mandatory, so they are inverted into
                // show and allow-empty.
                ShowVehicleReg = !detail.SettingVehicleRegDisable;
                AllowEmptyVehicleReg = !detail.SettingVehicleRegMandatory;
                ShowVehicleMake = !detail.SettingVehicleMakeDisable;
                ShowCostCode = detail.SettingCostCodeDisplayParking;
                AllowEmptyCostCode = !detail.SettingCostCodeMandatoryParking;
                ShowProjectCode = detail.SettingProjectCodeDisplay;
                AllowEmptyProjectCode = !detail.SettingProjectCodeMandatory;
            }

            // A new booking starts with the user's default codes, once.
            if (_bookingId == null && !_hasSetDefaultCodes)
            {
                // The flag stops later refreshes from overwriting codes the user has typed. A code
                // is filled in only when its field is shown.
                _hasSetDefaultCodes = true;
                var myself = context.Myself.AsNoTracking().Select(m => new { m.DefaultCostCode, m.DefaultProjectCode }).FirstOrDefault();
                CostCode = ShowCostCode ? myself?.DefaultCostCode : null;
                ProjectCode = ShowProjectCode ? myself?.DefaultProjectCode : null;
            }
        }

        private async Task BindAvailability()
        {
            if (_siteId == null)
                return;

            // The day's availability is asked from the start of the site's day, converted to UTC.
            var dayStartUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date);
            var bookings = _availabilityCache.GetCached(ServiceType.ParkingSpace, _siteId.Value, dayStartUtc)
                ?? await _availabilityCache.GetRemote(ServiceType.ParkingSpace, _siteId.Value, dayStartUtc)
                ?? Array.Empty<AvailabilityQuery.BookingModel>();

            // Builds the timeline for this one space on Date; the current booking's id is passed
            // in as well.
            AvailabilityItems = BookingActions.DayAvailability(bookings, _parkingSpaceId, _bookingId, _siteId.Value, Date, _dateTimeConverter);

            var siteNow = _dateTimeConverter.ConvertUtcToSite(_siteId.Value, DateTime.UtcNow);
            TodayTime = siteNow.Date == Date ? siteNow.TimeOfDay : (TimeSpan?)null;

            // A new booking with no times given gets the suggestion for the day.
            var day = _serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            if (_bookingId == null && StartTime == null && EndTime == null && day != null)
            {
                // Slot length comes from the service's SlotMins. A null suggestion leaves both
                // times null, and the user must pick them before saving.
                var suggestion = BookingAssistant.SuggestStartAndEndTimeForDeskOrParking(day, AvailabilityItems, TodayTime, TimeSpan.FromMinutes(SlotMins), 0);
                StartTime = suggestion?.StartTime;
                EndTime = suggestion?.EndTime;
            }
        }

        private void BindCheckIn()
        {
            // _booking is null for a new booking. The space's early check-in minutes feed the
            // state.
            var (checkIn, checkOut, opensUtc) = BookingActions.CheckInState(_booking, _space?.EarlyCheckInMins);
            ShowCheckInButton = checkIn;
            ShowCheckOutButton = checkOut;
            // The opening time is shown in the site's short time. Without a site, site 0 is used
            // for the conversion.
            CheckInTimeDisplay = opensUtc == null ? null : string.Format(Strings.BookParking_CheckInTimeMessage_FormatString, _dateTimeConverter.ConvertUtcToSite(_siteId ?? 0, opensUtc.Value).ToString("t"));
        }
        #endregion

        #region [ actions ]
        private async Task OnChangeDate()
        {
            if (IsBusy || _siteId == null)
                return;

            // The picker is bounded by today and the service's notice limit, or one year, with the
            // service's disabled weekdays blocked.
            var maximum = _serviceInfo?.GetMaxNoticePeriodFromDate(DateTime.Today) ?? DateTime.Today.AddYears(1);
            var disabledDays = _serviceInfo?.ToServiceInfoDays().Where(d => !d.Enabled).Select(d => d.DayOfWeek).ToArray();
            var date = await _datePickerDialogService.Show(DateTime.Today, Date, maximum, disabledDays);
            // A dismissed picker or the same day does nothing, so there is no needless reload.
            if (date == null || date.Value.Date == Date)
                return;

            Date = date.Value.Date;
            // Refresh recomputes service hours and availability for the new day. Times already set
            // are kept, so no new suggestion is made.
            await Refresh();
        }

        private async Task OnSave()
        {
            if (IsBusy || _parkingSpaceId == null || _siteId == null)
                return;

            IsSaveBusy = true;
            // The event name separates new bookings from edits in analytics.
            var eventName = _bookingId == null ? "BookingNew" : "BookingEdit";
            try
            {
                // Validate guarantees StartTime and EndTime are set before .Value is read below.
                // The finally block clears IsSaveBusy on every return path.
                if (!await Validate())
                {
                    AnalyticsService.TrackEvent(eventName, ("Result", "LocalValidationFailure"), ("Service", ServiceType.ParkingSpace.ToString()));
                    return;
                }

                var request = new BookingSaveCommand.RequestModel
                {
                    BookingId = _bookingId,
                    SiteId = _siteId.Value,
                    FromUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date.Add(StartTime.Value)),
                    ToUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date.Add(EndTime_MidnightSafe.Value)),
                    CostCode = CostCode,
                    ProjectCode = ProjectCode,
                    Notes = Notes,
                    Source = BookingSaveCommand.RequestModel.Source_DalnoZa,
                    ParkingBooking = new BookingSaveCommand.ParkingBookingModel
                    {
                        ParkingSpaceId = _parkingSpaceId.Value,
                        VehicleReg = VehicleReg,
                        VehicleMake = VehicleMake,
                        VehicleModel = VehicleModel
                    }
                };
                // A false result leaves the page open with the user's input.
                if (!await BookingActions.Save(request, eventName, ServiceType.ParkingSpace.ToString(), _alertService, AnalyticsService))
                    return;

                // The cache is cleared so screens read fresh bookings. The sync is awaited before
                // the page closes.
                _availabilityCache.ClearCache();
                await _syncManager.StartAndNotify();
                await Navigator.Close();
            }
            finally
            {
                IsSaveBusy = false;
            }
        }

        /// <summary>
        /// The checks run in order, and the first failure shows one alert and returns false.
        /// </summary>
        private async Task<bool> Validate()
        {
            // Every missing mandatory field is named in one alert.
            var missing = new List<string>();
            if (StartTime == null)
                missing.Add(Strings.BookRoom_StartTimeLabel);
            if (EndTime == null)
                missing.Add(Strings.BookRoom_EndTimeLabel);
            if (ShowVehicleReg && !AllowEmptyVehicleReg && string.IsNullOrWhiteSpace(VehicleReg))
                missing.Add(Strings.BookParking_VehicleRegLabel);
            if (ShowCostCode && !AllowEmptyCostCode && string.IsNullOrWhiteSpace(CostCode))
                missing.Add(Strings.BookRoom_CostCodeLabel);
            if (ShowProjectCode && !AllowEmptyProjectCode && string.IsNullOrWhiteSpace(ProjectCode))
                missing.Add(Strings.BookRoom_ProjectCodeLabel);
            if (missing.Count > 0)
            {
                // The alert text is the mandatory message followed by each missing label on its
                // own line.
                var text = new StringBuilder(Strings.Dialog_ErrorMessage_Mandatory);
                foreach (var m in missing)
                    text.AppendLine().Append(m);
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, text.ToString(), Strings.Dialog_OkButton);
                return false;
            }

            // For example, 09:00–00:00 passes because the end becomes MidnightEnd, while
            // 10:00–09:00 fails.
            if (EndTime_MidnightSafe <= StartTime)
            {
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime, Strings.Dialog_OkButton);
                return false;
            }

            var toUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date.Add(EndTime_MidnightSafe.Value));
            // Only new bookings are refused for having ended, so edits of past bookings can still
            // be saved.
            if (_bookingId == null && toUtc < DateTime.UtcNow)
            {
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_NewBookingAlreadyFinished, Strings.Dialog_OkButton);
                return false;
            }

            var day = _serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            // Both ends must lie within the weekday's service hours. With hours 08:00–18:00, a
            // 07:30–09:00 booking is rejected.
            if (day != null && (StartTime < day.Start || EndTime_MidnightSafe > day.End_MidnightSafe))
            {
                var message = string.Format(Strings.BookParking_StartOrEndOutsideOfServiceInfo_FormatString, StringFormatter.GetDisplayTimeForBooking(day.Start, day.End));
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

            // A booking that was never saved has nothing to cancel, so the page just closes.
            if (_bookingId == null)
            {
                await Navigator.Close();
                return;
            }

            IsCancelBusy = true;
            try
            {
                // Both the id and the loaded booking are passed on. False means nothing changed,
                // so the page stays open.
                if (!await BookingActions.Cancel(_bookingId.Value, _booking, ServiceType.ParkingSpace.ToString(), _alertService, AnalyticsService))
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
            // Check-in happens only after a yes in the confirmation; a no leaves everything
            // untouched.
            if (!await _alertService.DisplayAlert(Strings.Dialog_ConfirmTitle, Strings.BookParking_CheckInPrompt, Strings.Yes, Strings.No))
                return;

            IsCheckInBusy = true;
            try
            {
                if (!await BookingActions.CheckIn(_bookingId.Value, _alertService))
                    return;

                await _syncManager.StartAndNotify();
                // Without this reset, BindBooking would be skipped and the check-in state would
                // come from the old booking. The page stays open and reloads instead of closing.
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
            // Unlike check-in, a successful check-out closes the page after syncing.
            if (!await _alertService.DisplayAlert(Strings.Dialog_ConfirmTitle, Strings.BookParking_CheckOutPrompt, Strings.Yes, Strings.No))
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
        /// Navigation data for a new booking. Null times let BindAvailability suggest a window.
        /// </summary>
        public class NewBooking
        {
            public int ParkingSpaceId { get; set; }
            public DateTime Date { get; set; }
            public TimeSpan? StartTime { get; set; }
            public TimeSpan? EndTime { get; set; }
        }

        public class EditBooking
        {
            public int BookingId { get; set; }
        }

        private readonly IAlertService _alertService;
        private readonly IAvailabilityCache _availabilityCache;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly IDatePickerDialogService _datePickerDialogService;
        private readonly ISyncManager _syncManager;
        /// <summary>
        /// Null for a new booking; it is set only by Init(EditBooking).
        /// </summary>
        private int? _bookingId;
        /// <summary>
        /// Stays false until a booking row is found, and is reset after check-in to force a reload.
        /// </summary>
        private bool _bookingLoaded;
        private ParkingSpaceBooking _booking;
        /// <summary>
        /// Comes from Init(NewBooking) or from the loaded booking.
        /// </summary>
        private int? _parkingSpaceId;
        private ParkingSpace _space;
        /// <summary>
        /// Taken from the space's area. Null blocks save, date change and availability.
        /// </summary>
        private int? _siteId;
        private ServiceInfo _serviceInfo;
        private bool _hasSetDefaultCodes;
    }
}
