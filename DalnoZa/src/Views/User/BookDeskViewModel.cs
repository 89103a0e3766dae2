/*
 * Shows one desk booking for one day in one of three modes, chosen by the Init overload called.
 * NewBooking gives a desk, a day and optional times; EditBooking gives only a booking id, and the
 * booking is loaded on the first Refresh; AppLink gives a desk and a site, and the day is today at
 * that site. Each time the view appears, Refresh loads the booking (once), the desk and the site
 * settings on a background thread. It then loads the day's availability and suggested times, and
 * finally the check-in state. Save, cancel, check-in and check-out go through BookingActions and
 * then sync; IsBusy blocks a second action while one is running.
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
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// A desk booking: a new one for a desk and day, or an existing one to change, cancel, check
    /// in to or check out of. Times are the site's times of the booked day.
    /// </summary>
    public class BookDeskViewModel : BaseViewModel
    {
        /// <summary>
        /// When the desk is not yet known, the information and alternative-desk commands pass desk
        /// id 0.
        /// </summary>
        public BookDeskViewModel(IAlertService alertService, ISettingsService settingsService, IAvailabilityCache availabilityCache, IDateTimeConverter dateTimeConverter, IDatePickerDialogService datePickerDialogService, ISyncManager syncManager, IConfigurationProvider configurationProvider)
        {
            _alertService = alertService;
            _settingsService = settingsService;
            _availabilityCache = availabilityCache;
            _dateTimeConverter = dateTimeConverter;
            _datePickerDialogService = datePickerDialogService;
            _syncManager = syncManager;
            _configuration = configurationProvider.Get();
            _portalId = settingsService.GetInt("currentPortalId") ?? 0;
            BookDesk_BookingDeskOn = CustomTranslator.Desk(_portalId, Strings.BookDesk_BookingDeskOn);
            SaveCommand = new Command(() => OnSave());
            CancelCommand = new Command(() => OnCancel());
            CheckInCommand = new Command(() => OnCheckIn());
            CheckOutCommand = new Command(() => OnCheckOut());
            ChangeDateCommand = new Command(() => OnChangeDate());
            InformationTappedCommand = new Command(() => Navigator.Show<DeskInformationViewModel>(new DeskInformationViewModel.NavObject { DeskId = _deskId ?? 0 }));
            FindAlternativeCommand = new Command(() => Navigator.Show<AlternativeDeskSelectorViewModel>(new AlternativeDeskSelectorViewModel.InitObj { NearToDeskId = _deskId ?? 0 }));
        }

        #region [ props ]
        public string ViewTitle { get; private set; }
        public string BookDesk_BookingDeskOn { get; }
        public DateTime Date { get; private set; }
        public string DateDisplay => Date.ToString(Strings.Booking_DateFormatString);
        public string Name { get; private set; }
        public string Area { get; private set; }
        public string Site { get; private set; }
        public string ImageUri { get; private set; }
        public bool ShowImage => !string.IsNullOrEmpty(ImageUri);
        public bool HasDisabledAccess { get; private set; }
        public bool ShowDisabledAccess { get; private set; }
        public bool HasNetwork { get; private set; }
        public bool HasPC { get; private set; }
        public string DisplayName { get; set; }
        public bool ShowUnexpectedError { get; private set; }
        public string ErrorMessage { get; private set; }
        /// <summary>
        /// Booking is blocked after an unexpected error, or while BindDesk reports the desk as
        /// restricted or out of use. showTimes hides the time pickers in the same cases.
        /// </summary>
        public bool CanBook => !ShowUnexpectedError && ErrorMessage == null;
        public TimeSpan AvailabilityStartTime { get; private set; } = BookingAssistant.WorkDayStart;
        public TimeSpan AvailabilityEndTime { get; private set; } = BookingAssistant.WorkDayEnd;
        public TimeSpan? TodayTime { get; private set; }
        public AvailabilityBookingModel[] AvailabilityItems { get; private set; }
        public bool IsAmPmOption { get; private set; }
        public bool IsAmPmAvailabilty => IsAmPmOption;
        public bool IsAllDayAvailabilty => !IsAmPmOption;
        public bool showTimes => CanBook;
        /// <summary>
        /// Fifteen minutes applies until BindSettings reads the service's slot length.
        /// </summary>
        public int SlotMins { get; private set; } = 15;
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        /// <summary>
        /// A booking that ends at 00:00 ends at midnight. For example, 18:00 to 00:00 is validated
        /// and saved as ending at Constants.MidnightEnd rather than at the start of the day; a null
        /// end stays null.
        /// </summary>
        public TimeSpan? EndTime_MidnightSafe => EndTime == TimeSpan.Zero ? Constants.MidnightEnd : EndTime;
        public string StartTimeDisplay => StartTime == null ? null : DateTime.Today.Add(StartTime.Value).ToString("t");
        public string EndTimeDisplay => EndTime == null ? null : DateTime.Today.Add(EndTime.Value).ToString("t");
        public string CostCode { get; set; }
        public bool ShowCostCode { get; private set; }
        /// <summary>
        /// Codes stay optional until site details mark them mandatory.
        /// </summary>
        public bool AllowEmptyCostCode { get; private set; } = true;
        public string CostCodeLabel { get; private set; } = Strings.BookRoom_CostCodeLabel;
        public string ProjectCode { get; set; }
        public bool ShowProjectCode { get; private set; }
        public bool AllowEmptyProjectCode { get; private set; } = true;
        public string Notes { get; set; }
        public bool IsRepeatBooking { get; set; }
        public string BookedOnBehalfOf { get; private set; }
        public bool ShowBookedOnBehalfOf => !string.IsNullOrEmpty(BookedOnBehalfOf);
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
        /// <summary>
        /// Every action checks this first, so one running action blocks the others.
        /// </summary>
        public bool IsBusy => IsSaveBusy || IsCheckInBusy || IsCheckOutBusy || IsCancelBusy;
        public ICommand SaveCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand CheckInCommand { get; }
        public ICommand CheckOutCommand { get; }
        public ICommand ChangeDateCommand { get; }
        public ICommand FindAlternativeCommand { get; }
        public ICommand InformationTappedCommand { get; }
        #endregion

        #region [ init ]
        /// <summary>
        /// Null times are filled with a suggestion by BindAvailability.
        /// </summary>
        public void Init(NewBooking newBooking)
        {
            _deskId = newBooking.EntityId;
            ViewTitle = CustomTranslator.Desk(_portalId, Strings.BookDesk_Title_New);
            Date = newBooking.Date.Date;
            StartTime = newBooking.StartTime;
            EndTime = newBooking.EndTime;
        }

        /// <summary>
        /// The desk, day and times stay unset until BindBooking loads the booking.
        /// </summary>
        public void Init(EditBooking editBooking)
        {
            _bookingId = editBooking.BookingId;
            ViewTitle = CustomTranslator.Desk(_portalId, Strings.BookDesk_Title_Edit);
        }

        /// <summary>
        /// A link to a desk opens a new booking for it today, at its site's date.
        /// </summary>
        public void Init(AppLink appLink)
        {
            _deskId = appLink.EntityId;
            ViewTitle = CustomTranslator.Desk(_portalId, Strings.BookDesk_Title_New);
            // The day is taken in the site's time zone, so near midnight it can differ from the
            // device's date.
            Date = _dateTimeConverter.ConvertUtcToSite(appLink.SiteId, DateTime.UtcNow).Date;
        }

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
                    // The booking is read only once, so the user's edits survive the Refresh that
                    // runs when the view reappears or the date changes.
                    if (_bookingId != null && !_bookingLoaded)
                        BindBooking(context);
                    // BindDesk must follow BindBooking, because in edit mode the desk id comes
                    // from the booking; BindSettings then needs the site id that BindDesk sets.
                    BindDesk(context);
                    BindSettings(context);
                });
                // Availability needs the site and Date set above, and the check-in state needs the
                // loaded booking and desk.
                await BindAvailability();
                BindCheckIn();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e);
                // Any failure in loading hides the booking form through CanBook instead of
                // crashing the page.
                ShowUnexpectedError = true;
            }
        }

        private void BindBooking(DaldeVik context)
        {
            var booking = context.Set<DeskBooking>()
                .Include(b => b.CreatedByUser)
                .Include(b => b.BookedOnBehalfOfUser)
                .Include(b => b.BookedOnBehalfOfVisitor)
                .Include(b => b.Desk).ThenInclude(d => d.Area)
                .AsNoTracking()
                .FirstOrDefault(b => b.Id == _bookingId.Value);
            // If the booking is not found, _bookingLoaded stays false, so the next Refresh tries
            // again.
            if (booking == null)
                return;

            _bookingLoaded = true;
            _booking = booking;
            _deskId = booking.DeskId;
            // Without the desk's area, site 0 is passed to the converter.
            var siteId = booking.Desk?.Area?.SiteId ?? 0;
            // Both ends are shown in site time. A booking that ends at the next midnight gives an
            // EndTime of 00:00, which EndTime_MidnightSafe then reads as the end of Date.
            var from = _dateTimeConverter.ConvertUtcToSite(siteId, booking.FromUtc);
            var to = _dateTimeConverter.ConvertUtcToSite(siteId, booking.ToUtc);
            Date = from.Date;
            StartTime = from.TimeOfDay;
            EndTime = to.TimeOfDay;
            DisplayName = booking.DisplayName;
            CostCode = booking.CostCode;
            ProjectCode = booking.ProjectCode;
            Notes = booking.Notes;
            IsRepeatBooking = booking.RepeatParentId.HasValue;
            var myselfId = context.Myself.AsNoTracking().Select(m => (int?)m.Id).FirstOrDefault();
            BookedOnBehalfOf = StringFormatter.GetBookedOnBehalfOf(booking, myselfId);
        }

        /// <summary>
        /// A desk the user may not book, or that is out of use on the day, shows why instead of
        /// the booking times.
        /// </summary>
        private void BindDesk(DaldeVik context)
        {
            // Restricted desks are still loaded here, unlike in the selector, so that the page can
            // explain why the desk cannot be booked.
            var desk = context.Desks
                .Include(d => d.Area).ThenInclude(a => a.Site)
                .AsNoTracking()
                .FirstOrDefault(d => d.Id == _deskId);
            if (desk == null)
            {
                ShowUnexpectedError = true;
                return;
            }

            _desk = desk;
            _siteId = desk.Area?.SiteId;
            Name = desk.Name;
            Area = desk.Area?.Name;
            Site = desk.Area?.Site?.Name;
            ImageUri = string.IsNullOrEmpty(desk.ImageUrl) ? null : string.Format(_configuration.DeskImageUriFormatString, _portalId, desk.ImageUrl);
            HasDisabledAccess = desk.HasDisabledAccess;
            HasNetwork = desk.HasNetwork;
            HasPC = desk.HasPC;

            // This matches on desk id and service type only, over an inclusive date range, for the
            // current Date.
            var unavailable = context.UnavailabilityItems.AsNoTracking()
                .Any(u => u.ServiceType == Data.Sql.ServiceType.Desk && u.EntityId == desk.Id && u.From_DateOnly <= Date && u.To_DateOnly >= Date);
            // A restriction on the desk or its area takes precedence over unavailability.
            ErrorMessage = desk.RestrictedForUser || desk.Area?.RestrictedForUser == true ? CustomTranslator.Desk(_portalId, Strings.BookDesk_Error_Restricted)
                : unavailable ? CustomTranslator.Desk(_portalId, Strings.BookDesk_Error_Unavailable)
                : null;
        }

        private void BindSettings(DaldeVik context)
        {
            if (_siteId == null)
                return;

            var serviceInfo = context.ServiceInfos.AsNoTracking().FirstOrDefault(i => i.SiteId == _siteId.Value && i.ServiceType == Data.Sql.ServiceType.Desk);
            SlotMins = serviceInfo?.SlotMins ?? 15;
            _serviceInfo = serviceInfo;
            var day = serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            AvailabilityStartTime = day?.Start ?? BookingAssistant.WorkDayStart;
            // These hours bound the time pickers and the availability bar, and Validate checks
            // against the same day.
            AvailabilityEndTime = day?.End_MidnightSafe ?? BookingAssistant.WorkDayEnd;

            // Site details are looked up by the site's id.
            var detail = context.SiteDetails.AsNoTracking().FirstOrDefault(d => d.Id == _siteId.Value);
            if (detail != null)
            {
                ShowDisabledAccess = detail.SettingShowDisabledDesks;
                ShowCostCode = detail.SettingCostCodeDisplayDesks;
                AllowEmptyCostCode = !detail.SettingCostCodeMandatoryDesks;
                CostCodeLabel = string.IsNullOrWhiteSpace(detail.SettingCostCodeText) ? Strings.BookRoom_CostCodeLabel : detail.SettingCostCodeText;
                ShowProjectCode = detail.SettingProjectCodeDisplay;
                AllowEmptyProjectCode = !detail.SettingProjectCodeMandatory;
                IsAmPmOption = detail.Setting_DeskRestrictToHalfDays;
                // A non-positive suggested length is stored as 0 for the suggestion call.
                _suggestedLength = detail.Setting_DeskSuggestedBookingLength > 0 ? detail.Setting_DeskSuggestedBookingLength : 0;
            }

            // A new booking starts with the user's default codes, once.
            if (_bookingId == null && !_hasSetDefaultCodes)
            {
                // The flag stops a later Refresh, for example after a date change, from
                // overwriting codes the user has typed. A code is filled only when its field is
                // shown.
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

            // The cache is keyed on the UTC start of the site's day, as in the selector; a missing
            // remote result counts as no bookings.
            var dayStartUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date);
            var bookings = _availabilityCache.GetCached(Data.Sql.ServiceType.Desk, _siteId.Value, dayStartUtc)
                ?? await _availabilityCache.GetRemote(Data.Sql.ServiceType.Desk, _siteId.Value, dayStartUtc)
                ?? Array.Empty<AvailabilityQuery.BookingModel>();

            AvailabilityItems = BookingActions.DayAvailability(bookings, _deskId, _bookingId, _siteId.Value, Date, _dateTimeConverter);

            var siteNow = _dateTimeConverter.ConvertUtcToSite(_siteId.Value, DateTime.UtcNow);
            // TodayTime is set only when Date is today at the site; it lets the suggestion skip
            // past times.
            TodayTime = siteNow.Date == Date ? siteNow.TimeOfDay : (TimeSpan?)null;

            // A new booking for today on a desk taken now offers the desks free now.
            ShowFindAlternative = _bookingId == null && TodayTime != null
                && AvailabilityItems.Any(b => b.StartTime <= TodayTime && (b.EndTime == TimeSpan.Zero ? Constants.MidnightEnd : b.EndTime) > TodayTime);

            // A new booking with no times given gets the suggestion for the day.
            var day = _serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            // A suggestion is made only for a new booking with neither time set and for a day the
            // service info describes. An edited booking and times passed in from the selector are
            // left as they are.
            if (_bookingId == null && StartTime == null && EndTime == null && day != null)
            {
                var suggestion = BookingAssistant.SuggestStartAndEndTimeForDeskOrParking(day, AvailabilityItems, TodayTime, TimeSpan.FromMinutes(SlotMins), _suggestedLength);
                StartTime = suggestion?.StartTime;
                EndTime = suggestion?.EndTime;
            }
        }

        private void BindCheckIn()
        {
            // For a new booking _booking is null when it is passed in.
            var (checkIn, checkOut, opensUtc) = BookingActions.CheckInState(_booking, _desk?.EarlyCheckInMins);
            ShowCheckInButton = checkIn;
            ShowCheckOutButton = checkOut;
            // The time at which check-in opens is shown in site time, in the short time format.
            CheckInTimeDisplay = opensUtc == null ? null : string.Format(Strings.BookDesk_CheckInTimeMessage_FormatString, _dateTimeConverter.ConvertUtcToSite(_siteId ?? 0, opensUtc.Value).ToString("t"));
        }
        #endregion

        #region [ actions ]
        private async Task OnChangeDate()
        {
            if (IsBusy || _siteId == null)
                return;

            // The picker uses the same notice-period limit and disabled weekdays as the selector.
            var maximum = _serviceInfo?.GetMaxNoticePeriodFromDate(DateTime.Today) ?? DateTime.Today.AddYears(1);
            var disabledDays = _serviceInfo?.ToServiceInfoDays().Where(d => !d.Enabled).Select(d => d.DayOfWeek).ToArray();
            var date = await _datePickerDialogService.Show(DateTime.Today, Date, maximum, disabledDays);
            // Cancelling the dialog or picking the same day does not reload.
            if (date == null || date.Value.Date == Date)
                return;

            Date = date.Value.Date;
            // The chosen times are kept, so the reload re-checks unavailability, opening hours and
            // availability against them; it suggests new times only when none are set.
            await Refresh();
        }

        private async Task OnSave()
        {
            if (IsBusy || _deskId == null || _siteId == null || !CanBook)
                return;

            IsSaveBusy = true;
            // Analytics separate new bookings from edits.
            var eventName = _bookingId == null ? "BookingNew" : "BookingEdit";
            try
            {
                if (!await Validate())
                {
                    AnalyticsService.TrackEvent(eventName, ("Result", "LocalValidationFailure"), ("Service", Data.Sql.ServiceType.Desk.ToString()));
                    return;
                }

                // Validate has already rejected null times, so both .Value reads below have
                // values.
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
                    DeskBooking = new BookingSaveCommand.DeskBookingModel
                    {
                        DeskId = _deskId.Value,
                        DisplayName = DisplayName ?? string.Empty
                    }
                };
                // When Save reports failure, the page stays open with the user's entries intact.
                if (!await BookingActions.Save(request, eventName, Data.Sql.ServiceType.Desk.ToString(), _alertService, AnalyticsService))
                    return;

                // The cache is cleared and the sync awaited before closing, so the page underneath
                // reloads with the new booking.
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
            // The start and end labels are shared with room bookings.
            if (StartTime == null)
                missing.Add(Strings.BookRoom_StartTimeLabel);
            if (EndTime == null)
                missing.Add(Strings.BookRoom_EndTimeLabel);
            // A code is required only when its field is both shown and marked mandatory.
            if (ShowCostCode && !AllowEmptyCostCode && string.IsNullOrWhiteSpace(CostCode))
                missing.Add(CostCodeLabel);
            if (ShowProjectCode && !AllowEmptyProjectCode && string.IsNullOrWhiteSpace(ProjectCode))
                missing.Add(Strings.BookRoom_ProjectCodeLabel);
            if (missing.Count > 0)
            {
                // The alert lists the mandatory-field header followed by each missing field on its
                // own line.
                var text = new StringBuilder(Strings.Dialog_ErrorMessage_Mandatory);
                foreach (var m in missing)
                    text.AppendLine().Append(m);
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, text.ToString(), Strings.Dialog_OkButton);
                return false;
            }

            // For example, 09:00 to 09:00 is rejected, while 18:00 to 00:00 passes because its end
            // is compared as midnight.
            if (EndTime_MidnightSafe <= StartTime)
            {
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime, Strings.Dialog_OkButton);
                return false;
            }

            var toUtc = _dateTimeConverter.ConvertSiteToUtc(_siteId.Value, Date.Add(EndTime_MidnightSafe.Value));
            // Only new bookings are refused once their end has passed; an edit of an existing
            // booking is not.
            if (_bookingId == null && toUtc < DateTime.UtcNow)
            {
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_NewBookingAlreadyFinished, Strings.Dialog_OkButton);
                return false;
            }

            var day = _serviceInfo?.ToServiceInfoDay(Date.DayOfWeek);
            // For example, on a day open from 08:00 to 18:00, a start of 07:30 is rejected. The
            // message shows the day's raw start and end.
            if (day != null && (StartTime < day.Start || EndTime_MidnightSafe > day.End_MidnightSafe))
            {
                var message = string.Format(Strings.BookDesk_StartOrEndOutsideOfServiceInfo_FormatString, Date.Add(day.Start).ToString("t"), Date.Add(day.End).ToString("t"));
                await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, CustomTranslator.Desk(_portalId, message), Strings.Dialog_OkButton);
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

            // With nothing saved, Cancel simply leaves the page.
            if (_bookingId == null)
            {
                await Navigator.Close();
                return;
            }

            IsCancelBusy = true;
            try
            {
                // BookingActions handles the confirmation and any curtailing; false means nothing
                // changed, and the page stays open.
                if (!await BookingActions.Cancel(_bookingId.Value, _booking, Data.Sql.ServiceType.Desk.ToString(), _alertService, AnalyticsService))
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
            if (!await _alertService.DisplayAlert(Strings.Dialog_ConfirmTitle, CustomTranslator.Desk(_portalId, Strings.BookDesk_CheckInPrompt), Strings.Yes, Strings.No))
                return;

            IsCheckInBusy = true;
            try
            {
                if (!await BookingActions.CheckIn(_bookingId.Value, _alertService))
                    return;

                await _syncManager.StartAndNotify();
                // Resetting the flag makes the Refresh after sync reload the booking, so the
                // check-in and check-out buttons reflect the new state.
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
            if (!await _alertService.DisplayAlert(Strings.Dialog_ConfirmTitle, CustomTranslator.Desk(_portalId, Strings.BookDesk_CheckOutPrompt), Strings.Yes, Strings.No))
                return;

            IsCheckOutBusy = true;
            try
            {
                if (!await BookingActions.CheckOut(_bookingId.Value, _alertService))
                    return;

                await _syncManager.StartAndNotify();
                // After checking out, the page closes rather than reloading.
                await Navigator.Close();
            }
            finally
            {
                IsCheckOutBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// Carries the selector's desk, day and any filter times. Null times ask for a suggested
        /// slot.
        /// </summary>
        public class NewBooking
        {
            public int EntityId { get; set; }
            public DateTime Date { get; set; }
            public TimeSpan? StartTime { get; set; }
            public TimeSpan? EndTime { get; set; }
        }

        public class EditBooking
        {
            public int BookingId { get; set; }
        }

        /// <summary>
        /// The site id is used only to find today's date at the site.
        /// </summary>
        public class AppLink
        {
            public int SiteId { get; set; }
            public int EntityId { get; set; }
        }

        private readonly IAlertService _alertService;
        private readonly ISettingsService _settingsService;
        private readonly IAvailabilityCache _availabilityCache;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly IDatePickerDialogService _datePickerDialogService;
        private readonly ISyncManager _syncManager;
        private readonly IConfiguration _configuration;
        private readonly int _portalId;
        /// <summary>
        /// Set only by EditBooking; its presence switches the page to edit mode everywhere,
        /// including titles, validation, availability and the cancel button.
        /// </summary>
        private int? _bookingId;
        /// <summary>
        /// Lets BindBooking run once per load, so edits are not overwritten; check-in clears it to
        /// force a reload.
        /// </summary>
        private bool _bookingLoaded;
        private DeskBooking _booking;
        private int? _deskId;
        private Desk _desk;
        /// <summary>
        /// Comes from the desk's area in BindDesk; while it is null, settings, availability, date
        /// changes and saving are skipped.
        /// </summary>
        private int? _siteId;
        private ServiceInfo _serviceInfo;
        private int _suggestedLength;
        private bool _hasSetDefaultCodes;
    }
}
