/*
 * Builds the display state for one room or desk screen from polled bookings and the local
 * database, recomputing it all on each Refresh. Refresh takes the clock once, opens one database
 * context and loads the screen config, stopping early when there is none. It then fills bookings,
 * service hours, unavailability, entity details, action flags, notification type and logo in that
 * order. The order matters because later steps read properties set by earlier ones: action flags
 * need the bookings and service window, and the notification type needs the action flags.
 * ShouldAutoCheckOutNow reads the state left by the last Refresh but takes its own current time.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Extensions;
using DalnoZa.Services;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace DalnoZa.Views.Screen
{
    public class ScreenStateMachine
    {
        /// <summary>
        /// Wraps a polled booking with its optional setup and cleardown periods. FromUtc and ToUtc
        /// cover the whole occupied span, while the _Excluding variants give the meeting alone. For
        /// example, a 10:00–11:00 booking with a 09:45–10:00 setup gives FromUtc 09:45 and
        /// FromUtc_ExcludingSetup 10:00.
        /// </summary>
        public class Booking
        {
            private ScreenBookingsQuery.BookingModel _booking;
            private ScreenBookingsQuery.SetupCleardownModel _setup;
            private ScreenBookingsQuery.SetupCleardownModel _cleardown;

            public int Id => _booking.Id;
            public string BookedByDisplay => _booking.BookedByDisplay;
            public int BookedById => _booking.BookedById;
            public string Title => _booking.Title;
            public bool CheckedIn => _booking.CheckedIn;
            public DateTime CreatedAtUtc => _booking.CreatedAtUtc;
            public DateTime FromUtc => _setup?.FromUtc ?? _booking.FromUtc;
            public DateTime FromUtc_ExcludingSetup => _booking.FromUtc;
            public DateTime ToUtc => _cleardown?.ToUtc ?? _booking.ToUtc;
            public DateTime ToUtc_ExcludingCleardown => _booking.ToUtc;
            public int? CompanyId => _booking.CompanyId;
            public bool HasExchangeEnabled => _booking.HasExchangeEnabled;
            public bool HasExchangeId => _booking.HasExchangeId;

            public Booking(ScreenBookingsQuery.BookingModel booking, ScreenBookingsQuery.SetupCleardownModel[] setupCleardownItems)
            {
                _booking = booking;
                // A setup item matches only when it ends exactly at the booking start, and a
                // cleardown only when it starts exactly at the booking end. Any gap, or a null
                // array, leaves the field null, and the booking's own time is used instead.
                _setup = setupCleardownItems?.FirstOrDefault(i => i.ToUtc == booking.FromUtc);
                _cleardown = setupCleardownItems?.FirstOrDefault(i => i.FromUtc == booking.ToUtc);
            }
        }

        private readonly Data.Http.IScreenApiPollingService _apiPollingService;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Both clock values are set once per Refresh, so every evaluation in one pass compares
        /// against the same instant.
        /// </summary>
        private DateTime _nowUtc;
        private DateTime _nowLocal;
        private DateTime _serviceStartUtc;
        private DateTime _serviceEndUtc;
        /// <summary>
        /// Slot length, defaulting to 15 minutes when there is no service info row; the book-now
        /// and extend checks use it.
        /// </summary>
        private TimeSpan _slotMins;

        public bool IsInServiceHours { get; private set; }
        public bool IsUnavailable { get; private set; }
        public string UnavailableDescription { get; private set; }
        public bool CanBookNow { get; private set; }
        public bool CanCheckIn { get; private set; }
        public bool CanCheckOut { get; private set; }
        public bool CanExtend { get; private set; }
        public string AreaName { get; private set; }
        public string EntityName { get; private set; }
        public int? EntityCapacity { get; private set; }
        public NotificationType NotificationType { get; private set; }
        public ScreenConfig Config { get; private set; }
        public Booking[] Bookings { get; private set; }
        public Booking CurrentBooking { get; private set; }
        public bool IsCurrentBookingInSetup { get; private set; }
        public bool IsCurrentBookingInCleardown { get; private set; }
        public Booking NextBooking { get; private set; }
        public ServiceInfoDay ServiceInfo { get; private set; }
        public string LogoFileName { get; private set; }
        public Color IsUnavailableColour { get; private set; }

        public ScreenStateMachine(Data.Http.IScreenApiPollingService apiPollingService, IConfigurationProvider configurationProvider)
        {
            _apiPollingService = apiPollingService;
            _configuration = configurationProvider.Get();
        }

        public void Refresh()
        {
            _nowUtc = DateTime.UtcNow;
            _nowLocal = _nowUtc.ToLocalTime();

            // Every database read in one Refresh shares this context, which is disposed when the
            // pass ends.
            using (var context = new DaldeVik())
            {
                SetConfig(context);

                // With no config row, only Config is cleared, and every other property keeps its
                // value from the previous Refresh.
                if (Config == null)
                    return;

                SetIsUnavailableColour();
                SetBookings();
                SetServiceInfo(context);
                EvalIsUnavailable(context);
                EvalEntityInfo(context);
                EvalActionState();
                EvalNotificationType();
                EvalLogoFileName(context);
            }
        }

        private void SetConfig(DaldeVik context)
        {
            Config = context.ScreenConfigs.AsNoTracking().FirstOrDefault();
        }

        private void SetIsUnavailableColour()
        {
            try
            {
                // The SunsetOrange resource is the default; a non-empty custom hex overrides it,
                // and if parsing that hex throws, the catch restores the resource colour.
                IsUnavailableColour = (Color)Application.Current.Resources["SunsetOrange"];

                if (!string.IsNullOrEmpty(Config.CustomColour_IsUnavailable_Hex))
                {
                    IsUnavailableColour = Color.FromHex(Config.CustomColour_IsUnavailable_Hex);
                }
            }
            catch
            {
                IsUnavailableColour = (Color)Application.Current.Resources["SunsetOrange"];
            }
        }

        private void SetBookings()
        {
            var response = _apiPollingService.Get();

            // A null response gives an empty list, so CurrentBooking and NextBooking both end up
            // null.
            var bookingItems = response?.Bookings ?? Array.Empty<ScreenBookingsQuery.BookingModel>();

            // Sorting by start time including setup lets the FirstOrDefault lookups below pick the
            // earliest match.
            Bookings = bookingItems
                .Select(b => new Booking(b, response?.SetupCleardownItems.Where(i => i.BookingId == b.Id).ToArray()))
                .OrderBy(b => b.FromUtc)
                .ToArray();

            // The current booking is the first whose full span, setup and cleardown included,
            // contains now, with the start inclusive and the end exclusive. Setup means now is
            // before the meeting start; cleardown means now is strictly after the meeting end.
            CurrentBooking = Bookings.FirstOrDefault(b => _nowUtc >= b.FromUtc && _nowUtc < b.ToUtc);
            IsCurrentBookingInSetup = (CurrentBooking != null && _nowUtc < CurrentBooking.FromUtc_ExcludingSetup);
            IsCurrentBookingInCleardown = (CurrentBooking != null && _nowUtc > CurrentBooking.ToUtc_ExcludingCleardown);
            // A booking already in progress is never the next one; only a booking whose start,
            // setup included, is still ahead counts.
            NextBooking = Bookings.FirstOrDefault(b => _nowUtc < b.FromUtc);
        }

        private void SetServiceInfo(DaldeVik context)
        {
            var serviceInfo = context.ServiceInfos.AsNoTracking().FirstOrDefault();

            _slotMins = TimeSpan.FromMinutes(serviceInfo?.SlotMins ?? 15);

            // The day is chosen by local weekday. It is in service hours only when enabled and the
            // local time lies in [Start, End_MidnightSafe).
            var day = serviceInfo?.ToServiceInfoDay(_nowLocal.DayOfWeek);

            IsInServiceHours = day != null && day.Enabled && _nowLocal.TimeOfDay >= day.Start && _nowLocal.TimeOfDay < day.End_MidnightSafe;

            ServiceInfo = day;
            // Today's service window in UTC. Without service info it spans the whole local day,
            // midnight to the next midnight. It bounds book-now and extend when no next booking
            // exists.
            _serviceStartUtc = (day != null) ? _nowLocal.Date.Add(day.Start).ToUniversalTime() : _nowLocal.Date.ToUniversalTime();
            _serviceEndUtc = (day != null) ? _nowLocal.Date.Add(day.End_MidnightSafe).ToUniversalTime() : _nowLocal.Date.AddDays(1).ToUniversalTime();
        }

        private void EvalIsUnavailable(DaldeVik context)
        {
            // Picks the lowest-Id period covering today. From_DateOnly is compared with the local
            // time and To_DateOnly with the local date, so a period ending today still counts all
            // day.
            var unavailability = context.UnavailabilityItems.Where(u => u.From_DateOnly <= _nowLocal && u.To_DateOnly >= _nowLocal.Date).AsNoTracking().OrderBy(u => u.Id).FirstOrDefault();

            IsUnavailable = (unavailability != null);
            UnavailableDescription = (IsUnavailable) ? unavailability.Description : null;
        }

        private void EvalEntityInfo(DaldeVik context)
        {
            // Room service reads the first room with its area; any other service type is treated
            // as a desk with capacity fixed at 1.
            if (Config.Service == ServiceType.Room)
            {
                var room = context.Rooms.Include(r => r.Area).AsNoTracking().FirstOrDefault();

                AreaName = room?.Area?.Name;
                EntityName = room?.Name;
                EntityCapacity = room?.Capacity;
            }
            else
            {
                var desk = context.Desks.Include(r => r.Area).AsNoTracking().FirstOrDefault();

                AreaName = desk?.Area?.Name;
                EntityName = desk?.Name;
                EntityCapacity = 1;
            }
        }

        private void EvalActionState()
        {
            // Flags are reset first, so outside service hours, and in any case no branch sets,
            // they all stay false.
            CanBookNow = false;
            CanCheckIn = false;
            CanCheckOut = false;
            CanExtend = false;

            if (!IsInServiceHours)
                return;

            if (CurrentBooking != null)
            {
                // Check-in, check-out and extend are offered only during the meeting itself;
                // during setup or cleardown all stay false.
                if (_nowUtc >= CurrentBooking.FromUtc_ExcludingSetup && _nowUtc < CurrentBooking.ToUtc_ExcludingCleardown)
                {
                    CanCheckIn = (!CurrentBooking.CheckedIn);
                    CanCheckOut = (CurrentBooking.CheckedIn);

                    // One more slot after the end, cleardown included, must fit before the next
                    // booking or the service end. For example, with an 11:00 end and 15-minute
                    // slots, a next start of 11:15 allows extending but 11:10 does not.
                    // Exchange-enabled bookings also need an exchange id.
                    var nextAt = (NextBooking != null) ? NextBooking.FromUtc : _serviceEndUtc;
                    var hasRoomForSlotExtend = (CurrentBooking.ToUtc.Add(_slotMins) <= nextAt);

                    if (CurrentBooking.HasExchangeEnabled)
                    {
                        CanExtend = (CurrentBooking.HasExchangeId && hasRoomForSlotExtend);
                    }
                    else
                    {
                        CanExtend = hasRoomForSlotExtend;
                    }
                }
            }
            else
            {
                // The slot starting at nowRoundDownAt must end by the next start or the service
                // end. For example, with a 10:00 rounded time and 15-minute slots, a next start of
                // 10:15 allows booking but 10:10 does not.
                var nowRoundDownAt = _nowUtc.RoundDown(_slotMins);
                var nextAt = (NextBooking != null) ? NextBooking.FromUtc : _serviceEndUtc;

                CanBookNow = (nowRoundDownAt.Add(_slotMins) <= nextAt);

                if (NextBooking != null)
                {
                    // When the next booking starts, setup included, within EarlyCheckInMins,
                    // check-in replaces book-now. For example, with 10 minutes, now 09:52 and a
                    // 10:00 start, 10:02 >= 10:00 holds.
                    if (Config.EarlyCheckInMins.GetValueOrDefault() > 0)
                    {
                        if (_nowUtc.AddMinutes(Config.EarlyCheckInMins.Value) >= NextBooking.FromUtc)
                        {
                            CanCheckIn = true;
                            CanBookNow = false;
                        }
                    }
                }
            }
        }

        private void EvalNotificationType()
        {
            // Missing values become 0, which disables the two time-based amber rules below.
            var amberMinsBeforeMeetingStart = Config.AmberMinsBeforeMeetingStart.GetValueOrDefault();
            var amberMinsBeforeMeetingFinish = Config.AmberMinsBeforeMeetingFinish.GetValueOrDefault();

            // Rules run in priority order and the first match wins. Off hours come first, then
            // unavailable, then not-checked-in amber, early-check-in red, approaching-start amber,
            // approaching-finish amber, and finally green or red.
            if (!IsInServiceHours)
            {
                NotificationType = NotificationType.Off;
                return;
            }

            if (IsUnavailable)
            {
                NotificationType = NotificationType.IsUnavailable;
                return;
            }

            if (Config.AmberNotCheckedInEnabled && CanCheckIn)
            {
                NotificationType = NotificationType.Amber;
                return;
            }

            // Reached only when the not-checked-in amber rule is off; an early check-in window
            // then shows red.
            if (CurrentBooking == null && NextBooking != null && CanCheckIn)
            {
                NotificationType = NotificationType.Red;
                return;
            }

            if (amberMinsBeforeMeetingStart > 0 && CurrentBooking == null && NextBooking != null && _nowUtc.AddMinutes(amberMinsBeforeMeetingStart) >= NextBooking.FromUtc)
            {
                NotificationType = NotificationType.Amber;
                return;
            }

            if (amberMinsBeforeMeetingFinish > 0 && CurrentBooking != null && _nowUtc.AddMinutes(amberMinsBeforeMeetingFinish) >= CurrentBooking.ToUtc)
            {
                NotificationType = NotificationType.Amber;
                return;
            }

            // Green only when a slot can be booked now, so an ongoing booking with no earlier
            // match shows red.
            NotificationType = (CanBookNow) ? NotificationType.Green : NotificationType.Red;
        }

        /// <summary>
        /// True when the current booking is not checked in and the no-show minutes have passed
        /// since the later of meeting start and creation time. A booking created after its start
        /// therefore gets the full grace period. For example, a 10:00 start created at 10:05 with
        /// 10 minutes gives 10:15. A zero or missing setting disables this.
        /// </summary>
        public bool ShouldAutoCheckOutNow()
        {
            if (CurrentBooking == null)
                return false;

            if (CurrentBooking.CheckedIn)
                return false;

            if (Config.AutoCheckOutNoShowMins.GetValueOrDefault() == 0)
                return false;

            var nowUtc = DateTime.UtcNow;
            var baseTimeUtc = (CurrentBooking.FromUtc_ExcludingSetup > CurrentBooking.CreatedAtUtc) ? CurrentBooking.FromUtc_ExcludingSetup : CurrentBooking.CreatedAtUtc;
            var autoCheckoutNoShowUtc = baseTimeUtc.AddMinutes(Config.AutoCheckOutNoShowMins.Value);

            return (nowUtc >= autoCheckoutNoShowUtc);
        }

        private void EvalLogoFileName(DaldeVik context)
        {
            var fileName = Config.LogoFileName;

            // A name equal to "oblatra.png", ignoring case, is dropped, which treats it the same
            // as an unset name.
            if (string.Equals(fileName, "oblatra.png", StringComparison.InvariantCultureIgnoreCase))
            {
                fileName = null;
            }
            // The current booking's company takes precedence; otherwise the next booking's company
            // is used.
            var companyId = (CurrentBooking != null) ? CurrentBooking.CompanyId : NextBooking?.CompanyId;

            if (Config.UseCustomLogo && companyId != null)
            {
                // The company's logo name overrides the config name only when custom logos are on
                // and the name is non-empty.
                var logoName = context.Companies.Find(companyId.Value)?.LogoName;

                if (!string.IsNullOrEmpty(logoName))
                {
                    fileName = logoName;
                }
            }

            // An empty name falls back to the built-in "oblatra_screen_main"; any other name is
            // placed into LogoBaseUriFormatString.
            LogoFileName = (string.IsNullOrEmpty(fileName)) ? "oblatra_screen_main" : string.Format(_configuration.LogoBaseUriFormatString, fileName);
        }
    }
}
