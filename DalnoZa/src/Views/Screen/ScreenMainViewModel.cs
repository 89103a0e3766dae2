/*
 * Each Refresh asks ScreenStateMachine to evaluate again, then copies its results, together with
 * config values and local database reads, into the bound properties, the background colour and, on
 * a change of state, the device lights. While the view is shown, Refresh also runs on the
 * "TopOfMinuteElapsed" and "SyncComplete" messages. The book-now/extend and check-in/out actions
 * run API commands under two busy flags, and both flags disable both buttons. On success,
 * AfterChange restarts the polling service the state machine reads and waits for fresh data before
 * refreshing. On failure, a snackbar message is sent.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared.Snackbars;
using Microsoft.EntityFrameworkCore;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace DalnoZa.Views.Screen
{
    /// <summary>
    /// The meeting-room screen: the room, its current or next booking and the actions that
    /// ScreenStateMachine allows, refreshed when the page appears, each minute and after an action.
    /// </summary>
    public class ScreenMainViewModel : BaseViewModel
    {
        /// <summary>
        /// Every Show, Can and text value set in Refresh is derived from this object after its own
        /// Refresh, from the polling service's bookings and the configuration.
        /// </summary>
        private readonly ScreenStateMachine _state;
        private readonly IScreenApiPollingService _apiPollingService;
        /// <summary>
        /// The state last sent to the lights. It is null until the first Refresh that has a config,
        /// so that Refresh always notifies, and later ones notify only when the state changes.
        /// </summary>
        private NotificationType? _notified;

        public ScreenMainViewModel()
        {
            _apiPollingService = ServiceLocator.Current.Resolve<IScreenApiPollingService>();
            // The state machine gets the same polling service that AfterChange stops and starts,
            // so a restart feeds the data the next Refresh reads.
            _state = new ScreenStateMachine(_apiPollingService, ServiceLocator.Current.Resolve<IConfigurationProvider>());

            ShowAboutCommand = new Command(async () => await Navigator.Show<AboutViewModel>());
            ShowBookingsCommand = new Command(async () => await Navigator.Show<BookingsListViewModel>());
            // The lambda reads the description and service type at tap time, so they are the ones
            // from the latest Refresh.
            ShowRestrictionsCommand = new Command(async () => await Navigator.Show<RestrictionsViewModel>(new RestrictionsViewModel.InitObj { Description = _state.UnavailableDescription, ServiceType = _state.Config.Service }));
            FaultCommand = new Command(OnFault);
            ReportFaultCommand = new Command(async () => await OnReportFault());
            BookNowCommand = new Command(async () => await OnBookNowOrExtend());
            CheckInCommand = new Command(async () => await OnCheckInOrOut());
        }

        #region Properties

        public Color BackgroundColor { get; private set; } = Color.DimGray;
        public string CompanyLogo { get; private set; }
        public string NowString { get; private set; }
        public bool ShowUpdateButton { get; private set; }
        public bool ShowFaultButton { get; private set; }
        public bool ShowBookingsButton { get; private set; }

        public bool ShowEntityInfo { get; private set; }
        public string EntityName { get; private set; }
        public bool ShowEntityCapacity { get; private set; }
        public string EntityCapacity { get; private set; }

        public bool ShowBookingInfo { get; private set; }
        public bool ShowAvailable { get; private set; }
        public bool ShowUnavailable { get; private set; }
        public bool ShowBookingDetail { get; private set; }
        public string NowOrNextString { get; private set; }
        public string BookingUser { get; private set; }
        public string BookingTitle { get; private set; }
        public bool ShowBookingTitle { get; private set; }
        public string BookingTimeString { get; private set; }

        public string BookNowText { get; private set; }
        public Color BookNowTextColor { get; private set; }
        public bool ShowBookNow { get; private set; }
        /// <summary>
        /// Both Enable properties turn false while either action is awaited, so neither button can
        /// start a second command during one.
        /// </summary>
        public bool EnableBookNow => !IsBookNowBusy && !IsCheckInBusy;
        public bool IsBookNowBusy { get; private set; }

        public string CheckInText { get; private set; }
        public Color CheckInTextColor { get; private set; }
        public bool ShowCheckIn { get; private set; }
        public bool EnableCheckIn => !IsBookNowBusy && !IsCheckInBusy;
        public bool IsCheckInBusy { get; private set; }

        public bool ShowFaultReport { get; private set; }
        public FaultReportItemModel[] FaultItems { get; private set; }

        public ICommand ShowAboutCommand { get; }
        public ICommand ShowBookingsCommand { get; }
        public ICommand ShowRestrictionsCommand { get; }
        public ICommand FaultCommand { get; }
        public ICommand ReportFaultCommand { get; }
        public ICommand BookNowCommand { get; }
        public ICommand CheckInCommand { get; }

        #endregion

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Both subscriptions last only while the view is shown. OnViewDisappearing removes
            // them, so a hidden page stops refreshing.
            MessageService.SubscribeOnSynchronizationContext(this, "TopOfMinuteElapsed", () => Refresh());
            MessageService.SubscribeOnSynchronizationContext(this, "SyncComplete", () => Refresh());
            Refresh();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            MessageService.Unsubscribe(this, "TopOfMinuteElapsed");
            MessageService.Unsubscribe(this, "SyncComplete");
        }

        public void Refresh()
        {
            // The clock is set before the config check, so it still advances when there is no
            // config, while every other property keeps its last value.
            NowString = DateTime.Now.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern);
            _state.Refresh();
            var config = _state.Config;
            if (config == null) return;

            // The call is started without awaiting it, so Refresh carries on with the current
            // state. The booking is captured first, so the background call uses the booking of
            // this evaluation.
            if (_state.ShouldAutoCheckOutNow())
            {
                var booking = _state.CurrentBooking;
                Task.Run(() => Execute(new ScreenCheckOutCommand { Request = new ScreenCheckOutCommand.RequestModel { BookingId = booking.Id, IsAutoCheckOut = true } }, "Screen_CheckOut_Error_"));
            }

            using (var context = new DaldeVik())
            {
                // The update button needs both the config flag and a stored update whose build
                // number is higher than that of the running app.
                ShowUpdateButton = config.CheckForUpdates && context.DeviceUpdates.Any(u => u.Build > AppInfo.Version.Build);
            }

            BackgroundColor = GetColor(_state.NotificationType);
            if (_notified != _state.NotificationType)
            {
                // The device's lights: red for booked or unavailable, green for free, amber for a
                // warning, off outside service hours.
                _notified = _state.NotificationType;
                var light = _notified == NotificationType.Green ? Services.NotificationType.Success
                    : _notified == NotificationType.Amber ? Services.NotificationType.Warning
                    : _notified == NotificationType.Off ? Services.NotificationType.Fail : Services.NotificationType.Info;
                // The lights are notified only when the state changes, with the config's
                // activation type passed through unchanged.
                ServiceLocator.Current.Resolve<IScreenNotificationService>().Notify(light, config.LedActiviationType);
            }
            CompanyLogo = _state.LogoFileName;
            ShowFaultButton = config.FaultReportingEnabled;
            ShowBookingsButton = config.DisplayTodaysBookings;

            EntityName = _state.EntityName;
            ShowEntityInfo = !string.IsNullOrEmpty(EntityName);
            EntityCapacity = _state.EntityCapacity?.ToString(CultureInfo.CurrentUICulture);
            // Capacity is shown only for the room service, and only when the state machine has a
            // capacity.
            ShowEntityCapacity = config.Service == ServiceType.Room && _state.EntityCapacity != null;

            // The current booking is shown while it runs, else the next one of today.
            var shown = _state.CurrentBooking ?? _state.NextBooking;
            // These two are never both true, because one needs IsUnavailable and the other its
            // negation. Outside service hours neither is true.
            ShowUnavailable = _state.IsInServiceHours && _state.IsUnavailable;
            ShowBookingInfo = _state.IsInServiceHours && !_state.IsUnavailable;
            // Free means no running booking. The next booking can still appear in the detail,
            // under the next-booking heading.
            ShowAvailable = ShowBookingInfo && _state.CurrentBooking == null;
            ShowBookingDetail = ShowBookingInfo && shown != null;
            // Setup and cleardown of the current booking take precedence over the plain
            // this-booking heading.
            NowOrNextString = _state.IsCurrentBookingInSetup ? Strings.ScreenMain_SetupFor
                : _state.IsCurrentBookingInCleardown ? Strings.ScreenMain_CleardownFor
                : _state.CurrentBooking != null ? Strings.ScreenMain_ThisBooking : Strings.ScreenMain_NextBooking;
            BookingUser = shown?.BookedByDisplay;
            BookingTitle = shown?.Title;
            ShowBookingTitle = config.DisplayBookingTitle && !string.IsNullOrEmpty(BookingTitle);
            // The times exclude setup and cleardown, so during setup the screen shows when the
            // meeting itself starts and ends, in local short time.
            BookingTimeString = shown == null ? null : string.Format(Strings.ScreenMain_TimeFormatString,
                shown.FromUtc_ExcludingSetup.ToLocalTime().ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern),
                shown.ToUtc_ExcludingCleardown.ToLocalTime().ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern));

            // When both extend and book-now are allowed, the button reads Extend, which matches
            // OnBookNowOrExtend trying the extend first.
            ShowBookNow = _state.CanBookNow || _state.CanExtend;
            BookNowText = _state.CanExtend ? Strings.ScreenMain_ExtendButton : Strings.ScreenMain_BookNowButton;
            // Both button texts take the background colour, so they follow the state colour chosen
            // above.
            BookNowTextColor = BackgroundColor;
            ShowCheckIn = _state.CanCheckIn || _state.CanCheckOut;
            CheckInText = _state.CanCheckOut ? Strings.CheckOutButton : Strings.CheckInButton;
            CheckInTextColor = BackgroundColor;
        }

        /// <summary>
        /// Off, and any value not listed, falls to the same DimGray the page starts with.
        /// IsUnavailable uses the colour the state machine supplies.
        /// </summary>
        private Color GetColor(NotificationType type)
        {
            switch (type)
            {
                case NotificationType.Green: return Color.FromHex("#3BA55C");
                case NotificationType.Amber: return Color.FromHex("#F0A30A");
                case NotificationType.Red: return (Color)Application.Current.Resources["Red"];
                case NotificationType.IsUnavailable: return _state.IsUnavailableColour;
                default: return Color.DimGray;
            }
        }

        #region Actions

        private async Task OnBookNowOrExtend()
        {
            IsBookNowBusy = true;
            try
            {
                // When neither extend nor book-now is allowed, a press only sets and clears the
                // busy flag.
                if (_state.CanExtend)
                {
                    await Execute(new ScreenExtendCommand { Request = new ScreenExtendCommand.RequestModel { BookingId = _state.CurrentBooking.Id } }, "Screen_Extend_Error_");
                }
                else if (_state.CanBookNow)
                {
                    await BookNow();
                }
            }
            finally
            {
                // The flag is cleared in finally, so a throwing command does not leave both
                // buttons disabled.
                IsBookNowBusy = false;
            }
        }

        private async Task OnCheckInOrOut()
        {
            IsCheckInBusy = true;
            try
            {
                // Within the early check-in window the next booking is the one checked in to.
                var booking = _state.CurrentBooking ?? _state.NextBooking;
                // Check-out is tried before check-in when both are allowed, matching the button
                // text chosen in Refresh.
                if (_state.CanCheckOut)
                {
                    await Execute(new ScreenCheckOutCommand { Request = new ScreenCheckOutCommand.RequestModel { BookingId = booking.Id } }, "Screen_CheckOut_Error_");
                }
                else if (_state.CanCheckIn)
                {
                    await Execute(new ScreenCheckInCommand { Request = new ScreenCheckInCommand.RequestModel { BookingId = booking.Id } }, "Screen_CheckIn_Error_");
                }
            }
            finally
            {
                IsCheckInBusy = false;
            }
        }

        /// <summary>
        /// Books the room from the start of the current slot for one slot.
        /// </summary>
        private async Task BookNow()
        {
            int siteId, roomId;
            TimeSpan slot;
            using (var context = new DaldeVik())
            {
                // The room is the first row of the local Rooms table. The site comes from the
                // service info, else from the room's area, else it is 0. The slot defaults to 15
                // minutes when there is no service info.
                var room = context.Rooms.Include(r => r.Area).AsNoTracking().First();
                var serviceInfo = context.ServiceInfos.AsNoTracking().FirstOrDefault();
                (siteId, roomId, slot) = (serviceInfo?.SiteId ?? room.Area?.SiteId ?? 0, room.Id, TimeSpan.FromMinutes(serviceInfo?.SlotMins ?? 15));
            }

            // The booking lasts exactly one slot from fromUtc, so with the default slot its end is
            // fromUtc plus 15 minutes.
            var fromUtc = DateTime.UtcNow.RoundDown(slot);
            var command = ServiceLocator.Current.Resolve<BookingSaveCommand>();
            command.Request = new BookingSaveCommand.RequestModel
            {
                SiteId = siteId,
                FromUtc = fromUtc,
                ToUtc = fromUtc.Add(slot),
                RoomBooking = new BookingSaveCommand.RoomBookingModel { RoomId = roomId, Title = Strings.ScreenMain_BookNowButton },
            };
            await command.Execute();

            // A null response counts as a failure. The response's error summary is shown, or the
            // generic book-now error when there is none.
            if (command.Response?.Success != true)
            {
                ShowError(command.Response?.ErrorSummary ?? Strings.Screen_BookNow_Error_1);
                return;
            }
            await AfterChange();
        }

        /// <summary>
        /// Failure is a non-OK status or any error code. The message is the resource string keyed
        /// by errorKey plus the code; with no code, or no string under that key, ShowError gets
        /// null and shows the general screen error.
        /// </summary>
        private async Task Execute(AuthenticatedApiCall<ScreenCheckInCommand.ResponseModel> command, string errorKey)
        {
            await command.Execute();
            var errorCode = command.Response?.ErrorCode;
            if (command.ResponseStatusCode != HttpStatusCode.OK || errorCode != null)
            {
                ShowError(errorCode == null ? null : Strings.ResourceManager.GetString(errorKey + errorCode, Strings.Culture));
                return;
            }
            await AfterChange();
        }

        private void ShowError(string message)
        {
            // A null message selects the screen's general error snackbar instead of a text
            // snackbar.
            MessageService.Send("ShowSnackbar", message == null
                ? new ShowSnackbarPayload(ShowSnackbarPayload.ScreenGeneralError)
                : new ShowSnackbarPayload(ShowSnackbarPayload.Generic, message));
        }

        /// <summary>
        /// Polls the bookings again at once, so the screen shows the change.
        /// </summary>
        private async Task AfterChange()
        {
            // Get is sampled before the restart. The loop then waits until Get returns something
            // other than that sample, at most 50 checks 100 ms apart (about 5 seconds), and
            // Refresh runs whether or not new data came.
            var before = _apiPollingService.Get();
            _apiPollingService.Stop();
            _apiPollingService.Start();
            for (var i = 0; i < 50 && _apiPollingService.Get() == before; i++)
            {
                await Task.Delay(100);
            }
            Refresh();
        }

        private void OnFault()
        {
            // The button toggles the panel. Items load only on opening, and each opening builds
            // new items, so earlier ticks are dropped.
            ShowFaultReport = !ShowFaultReport;
            if (!ShowFaultReport) return;

            using (var context = new DaldeVik())
            {
                FaultItems = context.RoomResources.Include(r => r.ResourceType).AsNoTracking()
                    .OrderBy(r => r.ResourceType.DisplayOrder)
                    .Select(r => new FaultReportItemModel { ResourceId = r.Id, Name = r.ResourceType.Name })
                    .ToArray();
            }
        }

        private async Task OnReportFault()
        {
            // The command sends the ids of the ticked resources, with the fault-report title as
            // the description. On a non-OK status the panel stays open and the general error is
            // shown; otherwise the panel closes.
            var command = ServiceLocator.Current.Resolve<ScreenFaultCommand>();
            command.Request = new ScreenFaultCommand.RequestModel
            {
                Description = Strings.FaultReport_Title,
                ResourceIds = FaultItems.Where(i => i.IsSelected).Select(i => i.ResourceId).ToArray(),
            };
            await command.Execute();
            if (command.ResponseStatusCode != HttpStatusCode.OK)
            {
                ShowError(null);
                return;
            }
            ShowFaultReport = false;
        }

        #endregion
    }
}
