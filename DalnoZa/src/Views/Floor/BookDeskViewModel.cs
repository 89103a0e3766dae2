/*
 * Backs the screen for booking one desk on a chosen day. Init stores the desk id and the date.
 * Each time the view appears, Refresh reads the desk, its site settings, the lookup lists and the
 * site's desk service hours from the local database, takes availability from the polling service,
 * and proposes a start and end time if none is set. The bindable properties hold the form values
 * and the flags that show, hide or require fields; most setters notify only on a real change.
 * Saving validates locally, converts the chosen local times on the stored date to UTC, sends a
 * BookingSaveCommand, and on success forces a poll and closes to the root page.
 */
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using static DalnoZa.Data.Http.AvailabilityQuery;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Utilities;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using static DalnoZa.Utilities.BookingAssistant;
using System.Windows.Input;
using System.Text;
using System.Collections.Generic;

namespace DalnoZa.Views.Floor
{
    /// <summary>
    /// Holds one desk booking form. Lookup arrays are cached on the instance once they load
    /// non-empty, and default codes are applied at most once, so repeated refreshes do not
    /// overwrite what the user typed or picked.
    /// </summary>
    public class BookDeskViewModel : BaseViewModel
    {
        private string _ViewTitle;
        /// <summary>
        /// Init sets this to the new-booking title; the setter is private, so only this class can
        /// change it.
        /// </summary>
        public string ViewTitle
        {
            get => this._ViewTitle;
            private set
            {
                if (string.Equals(this._ViewTitle, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._ViewTitle = value;
                this.OnPropertyChanged(nameof(this.ViewTitle));
            }
        }

        private string _Name;
        /// <summary>
        /// Name, Area and Site come from RefreshDesk. If the desk row is missing, they keep their
        /// previous values.
        /// </summary>
        public string Name
        {
            get => this._Name;
            private set
            {
                if (string.Equals(this._Name, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._Name = value;
                this.OnPropertyChanged(nameof(this.Name));
            }
        }

        private string _Area;
        public string Area
        {
            get => this._Area;
            private set
            {
                if (string.Equals(this._Area, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._Area = value;
                this.OnPropertyChanged(nameof(this.Area));
            }
        }

        private string _Site;
        public string Site
        {
            get => this._Site;
            private set
            {
                if (string.Equals(this._Site, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._Site = value;
                this.OnPropertyChanged(nameof(this.Site));
            }
        }

        private int _Capacity;
        public int Capacity
        {
            get => this._Capacity;
            private set
            {
                if (this._Capacity == value)
                {
                    return;
                }
                this._Capacity = value;
                this.OnPropertyChanged(nameof(this.Capacity));
            }
        }

        private string _ImageUri;
        /// <summary>
        /// The setter also raises ShowImage because that flag is derived from this value. A null or
        /// empty URI hides the image.
        /// </summary>
        public string ImageUri
        {
            get => this._ImageUri;
            private set
            {
                if (string.Equals(this._ImageUri, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._ImageUri = value;
                this.OnPropertyChanged(nameof(this.ShowImage));
                this.OnPropertyChanged(nameof(this.ImageUri));
            }
        }

        public bool ShowImage => !string.IsNullOrEmpty(this.ImageUri);

        private bool _HasDisabledAccess;
        public bool HasDisabledAccess
        {
            get => this._HasDisabledAccess;
            private set
            {
                if (this._HasDisabledAccess == value)
                {
                    return;
                }
                this._HasDisabledAccess = value;
                this.OnPropertyChanged(nameof(this.HasDisabledAccess));
            }
        }

        private bool _ShowDisabledAccess;
        /// <summary>
        /// Copied from the site setting for showing disabled-access desks; left unchanged when no
        /// site detail row is found.
        /// </summary>
        public bool ShowDisabledAccess
        {
            get => this._ShowDisabledAccess;
            private set
            {
                if (this._ShowDisabledAccess == value)
                {
                    return;
                }
                this._ShowDisabledAccess = value;
                this.OnPropertyChanged(nameof(this.ShowDisabledAccess));
            }
        }

        private bool _HasNetwork;
        public bool HasNetwork
        {
            get => this._HasNetwork;
            private set
            {
                if (this._HasNetwork == value)
                {
                    return;
                }
                this._HasNetwork = value;
                this.OnPropertyChanged(nameof(this.HasNetwork));
            }
        }

        private bool _HasPC;
        public bool HasPC
        {
            get => this._HasPC;
            private set
            {
                if (this._HasPC == value)
                {
                    return;
                }
                this._HasPC = value;
                this.OnPropertyChanged(nameof(this.HasPC));
            }
        }

        private AvailabilityBookingModel[] _AvailabilityItems;
        /// <summary>
        /// The desk's existing bookings as local start and end times, sorted by start. Equality is
        /// by reference, so assigning a newly built array always notifies even when its contents
        /// match. Null means no availability data, and that stops SetDefaultStartTimeAndDuration
        /// from suggesting times.
        /// </summary>
        public AvailabilityBookingModel[] AvailabilityItems
        {
            get => this._AvailabilityItems;
            set
            {
                if (object.Equals(this._AvailabilityItems, value))
                {
                    return;
                }
                this._AvailabilityItems = value;
                this.OnPropertyChanged(nameof(this.AvailabilityItems));
            }
        }

        private string _DisplayName;
        /// <summary>
        /// Sent as the desk booking's display name. OnSave sends an empty string when this is null.
        /// </summary>
        public string DisplayName
        {
            get => this._DisplayName;
            set
            {
                if (string.Equals(this._DisplayName, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._DisplayName = value;
                this.OnPropertyChanged(nameof(this.DisplayName));
            }
        }

        private bool _AllowEmptyTitle;
        /// <summary>
        /// Set by RefreshSettings to the inverse of the site's title-mandatory setting.
        /// </summary>
        public bool AllowEmptyTitle
        {
            get => this._AllowEmptyTitle;
            set
            {
                if (this._AllowEmptyTitle == value)
                {
                    return;
                }
                this._AllowEmptyTitle = value;
                this.OnPropertyChanged(nameof(this.AllowEmptyTitle));
            }
        }

        private TimeSpan? _StartTime;
        /// <summary>
        /// A time of day applied to _date. OnStartTimeChanged runs before StartTime is announced,
        /// so anything reacting to StartTime already sees the new StartTimeDisplay.
        /// </summary>
        public TimeSpan? StartTime
        {
            get => this._StartTime;
            set
            {
                if (this._StartTime == value)
                {
                    return;
                }
                this._StartTime = value;
                this.OnStartTimeChanged();
                this.OnPropertyChanged(nameof(this.StartTime));
            }
        }

        private string _StartTimeDisplay;
        public string StartTimeDisplay
        {
            get => this._StartTimeDisplay;
            private set
            {
                if (string.Equals(this._StartTimeDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._StartTimeDisplay = value;
                this.OnPropertyChanged(nameof(this.StartTimeDisplay));
            }
        }

        private TimeSpan? _EndTime;
        /// <summary>
        /// EndTime_MidnightSafe is raised before the display is rebuilt, because OnEndTimeChanged
        /// reads that derived value rather than EndTime itself.
        /// </summary>
        public TimeSpan? EndTime
        {
            get => this._EndTime;
            set
            {
                if (this._EndTime == value)
                {
                    return;
                }
                this._EndTime = value;
                this.OnPropertyChanged(nameof(this.EndTime_MidnightSafe));
                this.OnEndTimeChanged();
                this.OnPropertyChanged(nameof(this.EndTime));
            }
        }
        /// <summary>
        /// Maps an end of exactly 00:00 to Constants.MidnightEnd. Validate's ordering check and the
        /// request in OnSave then add that value to _date instead of the day's start. Null stays
        /// null.
        /// </summary>
        public TimeSpan? EndTime_MidnightSafe => this.EndTime == TimeSpan.Zero ? (TimeSpan?)Constants.MidnightEnd : this.EndTime;

        private string _EndTimeDisplay;
        public string EndTimeDisplay
        {
            get => this._EndTimeDisplay;
            private set
            {
                if (string.Equals(this._EndTimeDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._EndTimeDisplay = value;
                this.OnPropertyChanged(nameof(this.EndTimeDisplay));
            }
        }

        private TimeSpan? _NowTime;
        /// <summary>
        /// The current time of day when the booking date is today, otherwise null. It is refreshed
        /// on each Refresh and on every top-of-minute message.
        /// </summary>
        public TimeSpan? NowTime
        {
            get => this._NowTime;
            private set
            {
                if (this._NowTime == value)
                {
                    return;
                }
                this._NowTime = value;
                this.OnPropertyChanged(nameof(this.NowTime));
            }
        }

        /// <summary>
        /// Slot length in minutes. It starts at 15 and is replaced in RefreshServiceInfo by the
        /// site's desk slot length, or 15 again when the site has none. It is passed to the
        /// suggestion as a TimeSpan.
        /// </summary>
        private int _SlotMins = 15;
        public int SlotMins
        {
            get => this._SlotMins;
            private set
            {
                if (this._SlotMins == value)
                {
                    return;
                }
                this._SlotMins = value;
                this.OnPropertyChanged(nameof(this.SlotMins));
            }
        }

        private string _BookingType;
        /// <summary>
        /// Holds a booking type name, not an id. GetBookingTypeId maps it to an id by exact ordinal
        /// match against the cached types.
        /// </summary>
        public string BookingType
        {
            get => this._BookingType;
            set
            {
                if (string.Equals(this._BookingType, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._BookingType = value;
                this.OnPropertyChanged(nameof(this.BookingType));
            }
        }

        private bool _ShowBookingType;
        public bool ShowBookingType
        {
            get => this._ShowBookingType;
            private set
            {
                if (this._ShowBookingType == value)
                {
                    return;
                }
                this._ShowBookingType = value;
                this.OnPropertyChanged(nameof(this.ShowBookingType));
            }
        }

        private bool _AllowEmptyBookingType;
        public bool AllowEmptyBookingType
        {
            get => this._AllowEmptyBookingType;
            private set
            {
                if (this._AllowEmptyBookingType == value)
                {
                    return;
                }
                this._AllowEmptyBookingType = value;
                this.OnPropertyChanged(nameof(this.AllowEmptyBookingType));
            }
        }

        private bool _ShowColor;
        public bool ShowColor
        {
            get => this._ShowColor;
            private set
            {
                if (this._ShowColor == value)
                {
                    return;
                }
                this._ShowColor = value;
                this.OnPropertyChanged(nameof(this.ShowColor));
            }
        }

        private string _ColorHex;
        /// <summary>
        /// Hex colour value matched against Color.Value in GetSelectedColorId. Null means no colour
        /// is chosen.
        /// </summary>
        public string ColorHex
        {
            get => this._ColorHex;
            set
            {
                if (string.Equals(this._ColorHex, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._ColorHex = value;
                this.OnPropertyChanged(nameof(this.ColorHex));
            }
        }
        private string _ColorDisplay;
        /// <summary>
        /// Description of the chosen colour. SetColor clears it when the "none" item is picked.
        /// </summary>
        public string ColorDisplay
        {
            get => this._ColorDisplay;
            set
            {
                if (string.Equals(this._ColorDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._ColorDisplay = value;
                this.OnPropertyChanged(nameof(this.ColorDisplay));
            }
        }

        private string _CostCode;
        /// <summary>
        /// May be prefilled once from the user's default cost code in RefreshSettings, but only
        /// when the cost code field is shown.
        /// </summary>
        public string CostCode
        {
            get => this._CostCode;
            set
            {
                if (string.Equals(this._CostCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._CostCode = value;
                this.OnPropertyChanged(nameof(this.CostCode));
            }
        }

        private bool _ShowCostCode;
        public bool ShowCostCode
        {
            get => this._ShowCostCode;
            private set
            {
                if (this._ShowCostCode == value)
                {
                    return;
                }
                this._ShowCostCode = value;
                this.OnPropertyChanged(nameof(this.ShowCostCode));
            }
        }

        private bool _AllowEmptyCostCode;
        public bool AllowEmptyCostCode
        {
            get => this._AllowEmptyCostCode;
            private set
            {
                if (this._AllowEmptyCostCode == value)
                {
                    return;
                }
                this._AllowEmptyCostCode = value;
                this.OnPropertyChanged(nameof(this.AllowEmptyCostCode));
            }
        }

        private string _CostCodeLabel;
        /// <summary>
        /// Either the site's own cost code wording or the default label. Validate also uses it as
        /// the name of the missing field.
        /// </summary>
        public string CostCodeLabel
        {
            get => this._CostCodeLabel;
            private set
            {
                if (string.Equals(this._CostCodeLabel, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._CostCodeLabel = value;
                this.OnPropertyChanged(nameof(this.CostCodeLabel));
            }
        }

        private string _ProjectCode;
        public string ProjectCode
        {
            get => this._ProjectCode;
            set
            {
                if (string.Equals(this._ProjectCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._ProjectCode = value;
                this.OnPropertyChanged(nameof(this.ProjectCode));
            }
        }

        private bool _ShowProjectCode;
        public bool ShowProjectCode
        {
            get => this._ShowProjectCode;
            private set
            {
                if (this._ShowProjectCode == value)
                {
                    return;
                }
                this._ShowProjectCode = value;
                this.OnPropertyChanged(nameof(this.ShowProjectCode));
            }
        }

        private bool _AllowEmptyProjectCode;
        public bool AllowEmptyProjectCode
        {
            get => this._AllowEmptyProjectCode;
            private set
            {
                if (this._AllowEmptyProjectCode == value)
                {
                    return;
                }
                this._AllowEmptyProjectCode = value;
                this.OnPropertyChanged(nameof(this.AllowEmptyProjectCode));
            }
        }

        private string _Division;
        /// <summary>
        /// Holds a division name. RefreshSettings prefills it only when the user's default exactly
        /// matches a loaded division, so GetDivisionId can always resolve a prefilled value.
        /// </summary>
        public string Division
        {
            get => this._Division;
            set
            {
                if (string.Equals(this._Division, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._Division = value;
                this.OnPropertyChanged(nameof(this.Division));
            }
        }

        private bool _ShowDivision;
        public bool ShowDivision
        {
            get => this._ShowDivision;
            private set
            {
                if (this._ShowDivision == value)
                {
                    return;
                }
                this._ShowDivision = value;
                this.OnPropertyChanged(nameof(this.ShowDivision));
            }
        }

        private bool _AllowEmptyDivision;
        public bool AllowEmptyDivision
        {
            get => this._AllowEmptyDivision;
            private set
            {
                if (this._AllowEmptyDivision == value)
                {
                    return;
                }
                this._AllowEmptyDivision = value;
                this.OnPropertyChanged(nameof(this.AllowEmptyDivision));
            }
        }

        private string _Notes;
        public string Notes
        {
            get => this._Notes;
            set
            {
                if (string.Equals(this._Notes, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._Notes = value;
                this.OnPropertyChanged(nameof(this.Notes));
            }
        }

        private bool _IsPrivate;
        /// <summary>
        /// Sent with the request as entered. RefreshSettings always sets ShowIsPrivate to false
        /// when site details load.
        /// </summary>
        public bool IsPrivate
        {
            get => this._IsPrivate;
            set
            {
                if (this._IsPrivate == value)
                {
                    return;
                }
                this._IsPrivate = value;
                this.OnPropertyChanged(nameof(this.IsPrivate));
            }
        }

        private bool _ShowIsPrivate;
        public bool ShowIsPrivate
        {
            get => this._ShowIsPrivate;
            private set
            {
                if (this._ShowIsPrivate == value)
                {
                    return;
                }
                this._ShowIsPrivate = value;
                this.OnPropertyChanged(nameof(this.ShowIsPrivate));
            }
        }

        private int _SuggestedDeskBookingLength;
        /// <summary>
        /// The site's suggested desk booking length. Non-positive settings become 0 before the
        /// value is handed to BookingAssistant with the service hours and slot size.
        /// </summary>
        public int SuggestedDeskBookingLength
        {
            get => this._SuggestedDeskBookingLength;
            private set
            {
                if (this._SuggestedDeskBookingLength == value)
                {
                    return;
                }
                this._SuggestedDeskBookingLength = value;
                this.OnPropertyChanged(nameof(this.SuggestedDeskBookingLength));
            }
        }

        /// <summary>
        /// 09:00 and 18:00 are the defaults until SetDate or RefreshServiceInfo finds a service
        /// entry for the booking's weekday.
        /// </summary>
        private TimeSpan _ServiceStart = TimeSpan.FromHours(9);
        public TimeSpan ServiceStart
        {
            get => this._ServiceStart;
            private set
            {
                if (this._ServiceStart == value)
                {
                    return;
                }
                this._ServiceStart = value;
                this.OnPropertyChanged(nameof(this.ServiceStart));
            }
        }

        private TimeSpan _ServiceEnd = TimeSpan.FromHours(18);
        public TimeSpan ServiceEnd
        {
            get => this._ServiceEnd;
            private set
            {
                if (this._ServiceEnd == value)
                {
                    return;
                }
                this._ServiceEnd = value;
                this.OnPropertyChanged(nameof(this.ServiceEnd_MidnightSafe));
                this.OnPropertyChanged(nameof(this.ServiceEnd));
            }
        }
        /// <summary>
        /// Same midnight mapping as EndTime_MidnightSafe, for the end of service hours; its change
        /// is raised together with ServiceEnd.
        /// </summary>
        public TimeSpan ServiceEnd_MidnightSafe => this.ServiceEnd == TimeSpan.Zero ? Constants.MidnightEnd : this.ServiceEnd;

        private ICommand _SaveCommand;
        /// <summary>
        /// Created once in the constructor; runs OnSave.
        /// </summary>
        public ICommand SaveCommand
        {
            get => this._SaveCommand;
            private set
            {
                if (object.Equals(this._SaveCommand, value))
                {
                    return;
                }
                this._SaveCommand = value;
                this.OnPropertyChanged(nameof(this.SaveCommand));
            }
        }

        private bool _HasNfcUser;
        /// <summary>
        /// Changing this also re-raises ShowNfcMessage and ShowSaveButton, which are derived from
        /// it and IsNfcOnly.
        /// </summary>
        public bool HasNfcUser
        {
            get => this._HasNfcUser;
            private set
            {
                if (this._HasNfcUser == value)
                {
                    return;
                }
                this._HasNfcUser = value;
                this.OnPropertyChanged(nameof(this.ShowNfcMessage));
                this.OnPropertyChanged(nameof(this.ShowSaveButton));
                this.OnPropertyChanged(nameof(this.HasNfcUser));
            }
        }

        private bool _IsNfcOnly;
        public bool IsNfcOnly
        {
            get => this._IsNfcOnly;
            private set
            {
                if (this._IsNfcOnly == value)
                {
                    return;
                }
                this._IsNfcOnly = value;
                this.OnPropertyChanged(nameof(this.ShowNfcMessage));
                this.OnPropertyChanged(nameof(this.ShowSaveButton));
                this.OnPropertyChanged(nameof(this.IsNfcOnly));
            }
        }

        /// <summary>
        /// The NFC message shows only when the floor is NFC-only and no NFC user row exists. For
        /// example, NfcOnly true with no user shows the message and hides Save; any other
        /// combination shows Save.
        /// </summary>
        public bool ShowNfcMessage => this.IsNfcOnly && !this.HasNfcUser;
        public bool ShowSaveButton => !this.ShowNfcMessage;

        private ICommand _CloseCommand;
        public ICommand CloseCommand
        {
            get => this._CloseCommand;
            private set
            {
                if (object.Equals(this._CloseCommand, value))
                {
                    return;
                }
                this._CloseCommand = value;
                this.OnPropertyChanged(nameof(this.CloseCommand));
            }
        }

        private bool _IsSaveBusy;
        /// <summary>
        /// Set for the whole of a save. Each change re-raises IsBusy, which combines this flag with
        /// IsOtherBusy.
        /// </summary>
        public bool IsSaveBusy
        {
            get => this._IsSaveBusy;
            private set
            {
                if (this._IsSaveBusy == value)
                {
                    return;
                }
                this._IsSaveBusy = value;
                this.OnPropertyChanged(nameof(this.IsBusy));
                this.OnPropertyChanged(nameof(this.IsSaveBusy));
            }
        }

        private bool _IsOtherBusy;
        public bool IsOtherBusy
        {
            get => this._IsOtherBusy;
            private set
            {
                if (this._IsOtherBusy == value)
                {
                    return;
                }
                this._IsOtherBusy = value;
                this.OnPropertyChanged(nameof(this.IsBusy));
                this.OnPropertyChanged(nameof(this.IsOtherBusy));
            }
        }

        /// <summary>
        /// Both OnSave and OnClose check this first, so a save and a close cannot overlap, and
        /// repeated taps are ignored while either is running.
        /// </summary>
        public bool IsBusy => this.IsOtherBusy || this.IsSaveBusy;

        /// <summary>
        /// Always true, so OnClose always asks for confirmation before discarding.
        /// </summary>
        public bool IsDirty => true;

        private readonly IAlertService _alertService;
        private readonly ISettingsService _settingsService;
        private readonly IFloorApiPollingService _apiPollingService;
        private readonly IConfiguration _configuration;

        /// <summary>
        /// Null selects the new-booking paths: the BookingNew analytics name, one-time default
        /// codes, the already-finished check in Validate, and a null BookingId in the request.
        /// </summary>
        private int? _bookingId;
        private int? _deskId;
        private int? _siteId;
        /// <summary>
        /// Filled from the "currentPortalId" setting in the constructor, with 0 when the setting is
        /// absent. Used to build the desk image URI.
        /// </summary>
        private int? _portalId;
        /// <summary>
        /// Set before the default codes are read, so defaults are applied at most once per view
        /// model even if later refreshes load more settings.
        /// </summary>
        private bool _hasSetDefaultCodes;

        /// <summary>
        /// The booking day as local date; start and end times are added to it for validation and
        /// for the request.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// Null until RefreshServiceInfo runs with a known site. It becomes an empty array when the
        /// site has no desk service row.
        /// </summary>
        private ServiceInfoDay[] _serviceInfos;
        /// <summary>
        /// Lookup arrays loaded from the database and reused once they are non-empty. Colours and
        /// divisions are not filtered by site; booking types are.
        /// </summary>
        private Data.Sql.Color[] _colors;
        private BookingType[] _bookingTypes;
        private Division[] _divisions;

        /// <summary>
        /// Stores the services and creates both commands. Init must still be called to set the desk
        /// and date before the view appears.
        /// </summary>
        public BookDeskViewModel(ISettingsService settingsService, IAlertService alertService, IFloorApiPollingService apiPollingService, IConfigurationProvider configurationProvider)
        {
            this._settingsService = settingsService;
            this._alertService = alertService;
            this._apiPollingService = apiPollingService;
            // Configuration is read once here; later changes are not picked up by this instance.
            this._configuration = configurationProvider.Get();

            // Each command wraps an async method. The busy flags inside those methods are what
            // stop overlapping runs, not the commands.
            this.SaveCommand = new Command(async () => await this.OnSave());
            this.CloseCommand = new Command(async () => await this.OnClose());
            this._portalId = settingsService.GetInt("currentPortalId") ?? 0;
        }

        /// <summary>
        /// Sets the desk and the date. It does not load data itself; OnViewAppearing's Refresh does
        /// that, using the desk id stored here.
        /// </summary>
        public void Init(NewInitObj initObj)
        {
            this._deskId = initObj.DeskId;
            this.ViewTitle = Strings.BookDesk_Title_New;
            // SetDate runs before any refresh, so _serviceInfos is still null and the service
            // hours stay at their current values until RefreshServiceInfo runs.
            this.SetDate(initObj.DateLocal);
        }

        /// <summary>
        /// Reloads everything on every appearance. A change of NFC user triggers a full reload as
        /// well, and the minute tick only moves NowTime.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            this.MessageService.Subscribe(this, "NfcUserChanged", () => this.Refresh());
            this.MessageService.Subscribe(this, "TopOfMinuteElapsed", () => this.UpdateNowTime());
            // The refresh task is started and not awaited, so the view shows at once and fills in
            // when the background work finishes.
            _ = this.Refresh();
        }

        /// <summary>
        /// Removes both subscriptions added in OnViewAppearing, so a hidden view no longer
        /// refreshes or updates its clock.
        /// </summary>
        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            this.MessageService.Unsubscribe(this, "NfcUserChanged");
            this.MessageService.Unsubscribe(this, "TopOfMinuteElapsed");
        }

        /// <summary>
        /// For example, at 14:05 with _date set to today, NowTime becomes 14:05; for any other date
        /// it becomes null.
        /// </summary>
        private void UpdateNowTime()
        {
            DateTime now = DateTime.Now;
            this.NowTime = _date == now.Date ? now.TimeOfDay : (TimeSpan?)null;
        }

        /// <summary>
        /// Builds StartTimeDisplay from StartTime; null clears the display.
        /// </summary>
        public void OnStartTimeChanged()
        {
            if (this.StartTime == null)
            {
                this.StartTimeDisplay = null;
                return;
            }
            // Adding the time of day to the minimum date lets DateTime format it with the
            // culture's short time pattern, such as 13:30 shown as "1:30 PM" in a US culture.
            DateTime temp = new DateTime(1, 1, 1).Add(this.StartTime.Value);
            this.StartTimeDisplay = temp.ToString("t");
        }

        /// <summary>
        /// Formats the midnight-safe end, so a 00:00 end is shown from Constants.MidnightEnd
        /// instead of from the day's start.
        /// </summary>
        public void OnEndTimeChanged()
        {
            if (this.EndTime_MidnightSafe == null)
            {
                this.EndTimeDisplay = null;
                return;
            }
            DateTime temp = new DateTime(1, 1, 1).Add(this.EndTime_MidnightSafe.Value);
            this.EndTimeDisplay = temp.ToString("t");
        }

        /// <summary>
        /// Stores the day and applies that weekday's service hours if they are already loaded;
        /// otherwise it keeps the current ServiceStart and ServiceEnd.
        /// </summary>
        private void SetDate(DateTime date)
        {
            this._date = date;
            ServiceInfoDay serviceInfoForDayOfWeek = this.GetServiceInfoForDayOfWeek();
            if (serviceInfoForDayOfWeek != null)
            {
                this.ServiceStart = serviceInfoForDayOfWeek.Start;
                this.ServiceEnd = serviceInfoForDayOfWeek.End;
            }
        }

        /// <summary>
        /// Runs every load step on a thread-pool thread in a fixed order. RefreshDesk sets _siteId,
        /// which the booking type, settings, service info and availability steps need. Divisions
        /// load before settings so the default division can be checked. Service info and
        /// availability load before the default times are suggested.
        /// </summary>
        private Task Refresh() => Task.Run(() =>
        {
            // One database context is shared by all steps and disposed when they finish.
            using (DaldeVik context = new DaldeVik())
            {
                this.RefreshNfcUser(context);
                this.RefreshFloor(context);
                this.RefreshColors(context);
                this.RefreshDesk(context);
                this.RefreshBookingTypes(context);
                this.RefreshDivisions(context);
                this.RefreshSettings(context);
                this.RefreshServiceInfo(context);
                // Uses the polling service's data, not the database context.
                this.RefreshAvailability();
                this.UpdateNowTime();
                // Runs last because it needs the service hours, the slot size, the suggested
                // length and the availability loaded above.
                this.SetDefaultStartTimeAndDuration();
            }
        });

        /// <summary>
        /// Suggests a start and end only when both are still unset, so a time the user has already
        /// chosen survives later refreshes.
        /// </summary>
        private void SetDefaultStartTimeAndDuration()
        {
            if (this.StartTime != null || this.EndTime != null)
            {
                return;
            }
            // Each guard below leaves both times null until the data the suggestion needs is
            // present. A later refresh can then try again.
            if (this._serviceInfos == null)
            {
                return;
            }
            if (this.AvailabilityItems == null)
            {
                return;
            }
            if (this._siteId == null)
            {
                return;
            }

            // An empty service array, or no entry for this weekday, returns null here and skips
            // the suggestion.
            ServiceInfoDay serviceInfo = this.GetServiceInfoForDayOfWeek();
            if (serviceInfo == null)
            {
                return;
            }

            TimeSpan? minStart = null;
            DateTime now = DateTime.Now;
            // On today's date the suggestion may not start before the current time; on other days
            // there is no lower bound.
            if (now.Date == this._date)
            {
                minStart = now.TimeOfDay;
            }

            BookingSuggestion suggestion = BookingAssistant.SuggestStartAndEndTimeForDeskOrParking(serviceInfo, this.AvailabilityItems, minStart, TimeSpan.FromMinutes(this.SlotMins), this.SuggestedDeskBookingLength);
            // A null suggestion leaves both times unset, and Validate will then ask for them.
            if (suggestion != null)
            {
                this.StartTime = suggestion.StartTime;
                this.EndTime = suggestion.EndTime;
            }
        }

        /// <summary>
        /// Finds the first service entry whose weekday matches _date. It returns null when none
        /// matches or nothing is loaded.
        /// </summary>
        private ServiceInfoDay GetServiceInfoForDayOfWeek()
        {
            DayOfWeek today = this._date.DayOfWeek;
            return this._serviceInfos?.FirstOrDefault((i) => i.DayOfWeek == today);
        }

        /// <summary>
        /// Any row in NfcUsers counts as a signed-in NFC user. That decides both the Save and
        /// message visibility and whether OnSave overrides the access token.
        /// </summary>
        private void RefreshNfcUser(DaldeVik context)
        {
            NfcUser user = context.NfcUsers.AsNoTracking().FirstOrDefault();
            this.HasNfcUser = user != null;
        }

        /// <summary>
        /// With no floor row, IsNfcOnly keeps its previous value, which is false on first load.
        /// </summary>
        private void RefreshFloor(DaldeVik context)
        {
            FloorConfig floor = context.FloorConfigs.AsNoTracking().FirstOrDefault();
            if (floor == null)
            {
                return;
            }
            this.IsNfcOnly = floor.NfcOnly;
        }

        /// <summary>
        /// Loads the desk with its area and site in one query. Without a desk id, or if the desk is
        /// not found, nothing changes and _siteId stays as it was, so the site-dependent steps
        /// return early.
        /// </summary>
        private void RefreshDesk(DaldeVik context)
        {
            if (this._deskId == null)
            {
                return;
            }

            Desk desk = context.Desks
                .Include(r => r.Area).ThenInclude(a => a.Site)
                .Where(r => r.Id == this._deskId.Value)
                .AsNoTracking()
                .FirstOrDefault();

            if (desk == null)
            {
                return;
            }
            // The site id comes from the desk's area. If the area or its site is missing, it
            // becomes null and the later site-dependent steps are skipped.
            this._siteId = desk.Area?.Site?.Id;
            this.Name = desk.Name;
            this.Area = desk.Area?.Name;
            this.Site = desk.Area?.Site?.Name;
            // The configured format string receives the portal id as {0} and the desk's image path
            // as {1}. For example, "x/{0}/{1}" with 7 and "d.png" gives "x/7/d.png".
            this.ImageUri = string.IsNullOrEmpty(desk.ImageUrl) || this._portalId == null ? null : string.Format(this._configuration.DeskImageUriFormatString, this._portalId.Value, desk.ImageUrl);
            this.HasDisabledAccess = desk.HasDisabledAccess;
            this.HasNetwork = desk.HasNetwork;
            this.HasPC = desk.HasPC;
        }

        /// <summary>
        /// Copies the site's display and mandatory flags into the form, then applies the user's
        /// default codes once for a new booking.
        /// </summary>
        private void RefreshSettings(DaldeVik context)
        {
            // If the site id is set but no SiteDetail row matches it, site is null and the
            // settings below are skipped.
            SiteDetail site = this._siteId == null ? null : context.SiteDetails.Where(d => d.Id == this._siteId.Value).AsNoTracking().FirstOrDefault();
            if (site != null)
            {
                // Each mandatory setting is stored inverted as an AllowEmpty flag, which Validate
                // and the selector lists read.
                this.ShowDisabledAccess = site.SettingShowDisabledDesks;
                this.AllowEmptyTitle = !site.SettingMeetingTitleMandatory;
                this.ShowColor = site.SettingManualColorBands;
                this.ShowIsPrivate = false;
                this.ShowCostCode = site.SettingCostCodeDisplayDesks;
                this.AllowEmptyCostCode = !site.SettingCostCodeMandatoryDesks;
                this.CostCodeLabel = string.IsNullOrWhiteSpace(site.SettingCostCodeText) ? Strings.BookRoom_CostCodeLabel : site.SettingCostCodeText;
                this.ShowProjectCode = site.SettingProjectCodeDisplay;
                this.AllowEmptyProjectCode = !site.SettingProjectCodeMandatory;
                this.ShowBookingType = site.SettingBookingTypeDisplay;
                this.AllowEmptyBookingType = !site.SettingBookingTypeMandatory;
                this.ShowDivision = site.SettingDivisionDisplayDesks;
                this.AllowEmptyDivision = !site.SettingDivisionMandatoryDesks;
                // For example, a setting of 120 is kept and -5 becomes 0.
                this.SuggestedDeskBookingLength = site.Setting_DeskSuggestedBookingLength > 0 ? site.Setting_DeskSuggestedBookingLength : 0;
            }
            // Runs once for a new booking, even when the site detail was not found. In that case
            // the Show flags are still false, so all three codes end up empty.
            if (this._bookingId == null && !this._hasSetDefaultCodes)
            {
                this._hasSetDefaultCodes = true;
                var myself = context.Myself.Select(u => new { u.DefaultCostCode, u.DefaultProjectCode, u.Division }).AsNoTracking().FirstOrDefault();
                // A default code is used only when the matching field is shown. A hidden field
                // gets an empty string so no stray code is sent.
                this.ProjectCode = (this.ShowProjectCode && !string.IsNullOrWhiteSpace(myself?.DefaultProjectCode)) ? myself.DefaultProjectCode : string.Empty;
                this.CostCode = (this.ShowCostCode && !string.IsNullOrWhiteSpace(myself?.DefaultCostCode)) ? myself.DefaultCostCode : string.Empty;
                // The default division must match a loaded division name exactly (ordinal);
                // otherwise Division is left empty.
                this.Division = (this.ShowDivision && !string.IsNullOrWhiteSpace(myself?.Division) && this._divisions != null && this._divisions.Any(d => string.Equals(d.Name, myself.Division, StringComparison.Ordinal))) ? myself.Division : string.Empty;
            }
        }

        /// <summary>
        /// Loads all colours ordered by display order. An empty result is queried again on the next
        /// refresh.
        /// </summary>
        private void RefreshColors(DaldeVik context)
        {
            if (this._colors != null && this._colors.Length > 0)
            {
                return;
            }
            this._colors = context.Colors.OrderBy(c => c.DisplayOrder).AsNoTracking().ToArray();
        }

        /// <summary>
        /// Loads booking types that have no site or belong to this desk's site, ordered for
        /// display. It waits until the site id is known and is cached once non-empty.
        /// </summary>
        private void RefreshBookingTypes(DaldeVik context)
        {
            if (this._siteId == null)
            {
                return;
            }
            if (this._bookingTypes != null && this._bookingTypes.Length > 0)
            {
                return;
            }
            this._bookingTypes = context.BookingTypes
                .Where(b => b.SiteId == null || b.SiteId == this._siteId.Value)
                .OrderBy(c => c.DisplayOrder)
                .AsNoTracking()
                .ToArray();
        }

        /// <summary>
        /// All divisions ordered by name; cached once non-empty.
        /// </summary>
        private void RefreshDivisions(DaldeVik context)
        {
            if (this._divisions != null && this._divisions.Length > 0)
            {
                return;
            }
            this._divisions = context.Divisions.OrderBy(d => d.Name).AsNoTracking().ToArray();
        }

        /// <summary>
        /// Reads the first desk service row for the site. It sets the slot size and the per-weekday
        /// hours, then applies the booking day's hours to ServiceStart and ServiceEnd.
        /// </summary>
        private void RefreshServiceInfo(DaldeVik context)
        {
            if (this._siteId == null)
            {
                return;
            }

            ServiceInfo serviceInfo = context.ServiceInfos
                .Where(si => si.SiteId == this._siteId.Value && si.ServiceType == Data.Sql.ServiceType.Desk)
                .AsNoTracking()
                .FirstOrDefault();

            // With no desk service row, the slot falls back to 15 minutes.
            this.SlotMins = serviceInfo?.SlotMins ?? 15;
            // An empty array instead of null lets SetDefaultStartTimeAndDuration pass its null
            // check. The weekday lookup then returns null and no suggestion is made.
            this._serviceInfos = serviceInfo?.ToServiceInfoDays() ?? Array.Empty<ServiceInfoDay>();

            ServiceInfoDay serviceInfoForDayOfWeek = this.GetServiceInfoForDayOfWeek();
            if (serviceInfoForDayOfWeek != null)
            {
                this.ServiceStart = serviceInfoForDayOfWeek.Start;
                this.ServiceEnd = serviceInfoForDayOfWeek.End;
            }
        }

        /// <summary>
        /// Turns the polling service's desk bookings into this desk's busy intervals in local time
        /// of day.
        /// </summary>
        private void RefreshAvailability()
        {
            if (this._deskId == null)
            {
                return;
            }
            if (this._siteId == null)
            {
                return;
            }

            BookingModel[] items = this._apiPollingService.GetAvailabilities(Data.Sql.ServiceType.Desk);
            if (items == null)
            {
                // No data from the polling service clears the list, which also stops the default
                // time suggestion.
                this.AvailabilityItems = null;
                return;
            }
            IEnumerable<BookingModel> frontFloorAvailabilityItems = items.Where(b => b.EntityId == this._deskId.Value);
            // Each UTC instant is converted to local time and only its time of day is kept. For
            // example, 08:00Z–09:00Z on a device at UTC+1 becomes 09:00–10:00.
            this.AvailabilityItems = frontFloorAvailabilityItems.Select(b => new AvailabilityBookingModel() { StartTime = b.FromUtc.ToLocalTime().TimeOfDay, EndTime = b.ToUtc.ToLocalTime().TimeOfDay }).OrderBy(b => b.StartTime).ToArray();
        }

        /// <summary>
        /// Saves the booking. It needs a desk and a site, takes the save-busy flag, validates,
        /// sends the request and handles the three outcomes: no response, rejected, or accepted.
        /// </summary>
        private async Task OnSave()
        {
            if (this._deskId == null)
            {
                return;
            }
            if (this._siteId == null)
            {
                return;
            }
            if (this.IsBusy)
            {
                return;
            }
            // Set before the first await so a second tap during validation is turned away by the
            // IsBusy check.
            this.IsSaveBusy = true;

            // Chosen before validation so every analytics outcome below uses the same name.
            var eventName = this._bookingId == null ? "BookingNew" : "BookingEdit";
            if (!await this.Validate())
            {
                this.IsSaveBusy = false;
                this.AnalyticsService.TrackEvent(eventName, new (string, string)[] { ("Result", "LocalValidationFailure"), ("Service", Data.Sql.ServiceType.Desk.ToString()) });
                return;
            }

            // StartTime and EndTime are non-null here because Validate rejects either missing
            // value.
            DateTime dateTimeFrom = DateTime.SpecifyKind(this._date.Add(this.StartTime.Value), DateTimeKind.Local);
            DateTime dateTimeTo = DateTime.SpecifyKind(this._date.Add(this.EndTime_MidnightSafe.Value), DateTimeKind.Local);

            // The local wall-clock time on the booking day is converted to UTC. For example, 09:00
            // on a device at UTC+2 becomes 07:00 UTC.
            DateTime dateTimeFromUtc = dateTimeFrom.ToUniversalTime();
            DateTime dateTimeToUtc = dateTimeTo.ToUniversalTime();

            // Names are translated to ids just before sending. A name with no match is sent as a
            // null id.
            var request = new BookingSaveCommand.RequestModel
            {
                BookingId = this._bookingId,
                FromUtc = dateTimeFromUtc,
                ToUtc = dateTimeToUtc,
                SiteId = this._siteId.Value,
                BookingTypeId = this.GetBookingTypeId(),
                DivisionId = this.GetDivisionId(),
                CostCode = this.CostCode,
                ProjectCode = this.ProjectCode,
                Notes = this.Notes,
                IsPrivate = this.IsPrivate,
                Source = "CBFloor",
                DeskBooking = new BookingSaveCommand.DeskBookingModel
                {
                    DeskId = this._deskId.Value,
                    DisplayName = this.DisplayName ?? string.Empty,
                    ColorId = this.GetSelectedColorId()
                }
            };

            var command = ServiceLocator.Current.Resolve<BookingSaveCommand>();
            // With an NFC user present, the stored NFC user token replaces the command's normal
            // access token for this request.
            if (this.HasNfcUser)
            {
                string nfcUserToken = await this._settingsService.GetSecure("auth.token.nfcuser");
                command.OverrideAccessToken = nfcUserToken;
            }
            command.Request = request;
            await command.Execute();
            BookingSaveCommand.ResponseModel response = command.Response;
            // A null response is reported as a connection error. The busy flag is cleared so the
            // user can try again.
            if (response == null)
            {
                this.AnalyticsService.TrackEvent(eventName, new (string, string)[] { ("Result", "OtherFailure"), ("Service", Data.Sql.ServiceType.Desk.ToString()) });
                await this._alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_Connection, Strings.Dialog_OkButton);
                this.IsSaveBusy = false;
                return;
            }
            // A rejected save shows a generic message, followed by the server's summary when it
            // has one.
            if (!response.Success)
            {
                this.AnalyticsService.TrackEvent(eventName, new (string, string)[] { ("Result", "ServerValidationFailure"), ("Service", Data.Sql.ServiceType.Desk.ToString()) });
                string message = Strings.Dialog_Error_UnableToSaveBooking;
                if (!string.IsNullOrEmpty(response.ErrorSummary))
                {
                    message += Environment.NewLine;
                    message += this.CleanUpErrorMessage(response.ErrorSummary);
                }
                await this._alertService.DisplayAlert(Strings.Dialog_ErrorTitle, message, Strings.Dialog_OkButton);
                this.IsSaveBusy = false;
                return;
            }

            this.AnalyticsService.TrackEvent(eventName, new (string, string)[] { ("Result", "Success"), ("Service", Data.Sql.ServiceType.Desk.ToString()) });
            // Success asks the polling service to refresh at once, waits a second, sends the
            // auto-reset pulse and returns to the root page. IsSaveBusy stays true, so the form
            // cannot be used again while it closes.
            this._apiPollingService.ForceRefresh();

            await Task.Delay(1000);
            this.MessageService.Send("AutoResetPulse");
            await this.Navigator.CloseToRoot();
        }

        /// <summary>
        /// Turns the server's line-break markup into plain new lines. For example, "A,&lt;br
        /// /&gt;B&lt;br /&gt;C" becomes A, B and C on three lines. The comma form is replaced first
        /// so its comma does not remain at the end of a line.
        /// </summary>
        private string CleanUpErrorMessage(string message)
        {
            return message
                .Replace(",<br />", Environment.NewLine)
                .Replace("<br />", Environment.NewLine);
        }

        /// <summary>
        /// Returns the id of the colour whose Value exactly matches ColorHex, or null when no
        /// colour is chosen or none matches. _colors must be loaded, because Array.FindIndex throws
        /// on a null array.
        /// </summary>
        private int? GetSelectedColorId()
        {
            if (this.ColorHex == null)
            {
                return null;
            }
            int index = Array.FindIndex(this._colors, c => string.Equals(this.ColorHex, c.Value, StringComparison.Ordinal));
            if (index != -1)
            {
                return this._colors[index].Id;
            }
            return null;
        }

        /// <summary>
        /// Maps the booking type name to its id by exact ordinal match. Blank names and unknown
        /// names give null. _bookingTypes must already be loaded.
        /// </summary>
        private int? GetBookingTypeId()
        {
            if (string.IsNullOrWhiteSpace(this.BookingType))
            {
                return null;
            }
            int index = Array.FindIndex(this._bookingTypes, t => string.Equals(this.BookingType, t.Name, StringComparison.Ordinal));
            if (index != -1)
            {
                return this._bookingTypes[index].Id;
            }
            return null;
        }

        /// <summary>
        /// Same mapping as GetBookingTypeId, for divisions.
        /// </summary>
        private int? GetDivisionId()
        {
            if (string.IsNullOrWhiteSpace(this.Division))
            {
                return null;
            }
            int index = Array.FindIndex(this._divisions, t => string.Equals(this.Division, t.Name, StringComparison.Ordinal));
            if (index != -1)
            {
                return this._divisions[index].Id;
            }
            return null;
        }

        /// <summary>
        /// Shows the first problem found and returns false; it returns true when the booking can be
        /// sent. Missing mandatory fields are checked first, then the time order, then that a new
        /// booking has not already ended, then the day's service hours.
        /// </summary>
        private async Task<bool> Validate()
        {
            var notView = new List<string>();
            if (this.StartTime == null)
            {
                notView.Add(Strings.BookRoom_StartTimeLabel);
            }
            if (this.EndTime == null)
            {
                notView.Add(Strings.BookRoom_EndTimeLabel);
            }
            // A field counts as missing only when it is blank and the site makes it mandatory.
            if (string.IsNullOrWhiteSpace(this.BookingType) && !this.AllowEmptyBookingType)
            {
                notView.Add(Strings.BookRoom_BookingTypeLabel);
            }
            if (string.IsNullOrWhiteSpace(this.CostCode) && !this.AllowEmptyCostCode)
            {
                notView.Add(this.CostCodeLabel);
            }
            if (string.IsNullOrWhiteSpace(this.ProjectCode) && !this.AllowEmptyProjectCode)
            {
                notView.Add(Strings.BookRoom_ProjectCodeLabel);
            }
            if (string.IsNullOrWhiteSpace(this.Division) && !this.AllowEmptyDivision)
            {
                notView.Add(Strings.BookRoom_DivisionLabel);
            }
            // The mandatory message is followed by each missing field's label on its own line.
            if (notView.Count > 0)
            {
                StringBuilder text = new StringBuilder(Strings.Dialog_ErrorMessage_Mandatory);
                foreach (string t in notView)
                {
                    text.AppendLine();
                    text.Append(t);
                }
                await this._alertService.DisplayAlert(Strings.Dialog_ErrorTitle, text.ToString(), Strings.Dialog_OkButton);
                return false;
            }

            DateTime dateTimeFrom = DateTime.SpecifyKind(this._date.Add(this.StartTime.Value), DateTimeKind.Local);
            DateTime dateTimeTo = DateTime.SpecifyKind(this._date.Add(this.EndTime_MidnightSafe.Value), DateTimeKind.Local);
            // Uses the midnight-safe end, so 22:00 to 00:00 passes, while 10:00 to 09:00 and equal
            // times fail.
            if (dateTimeTo <= dateTimeFrom)
            {
                await this._alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime, Strings.Dialog_OkButton);
                return false;
            }
            // Applies only to new bookings; an end earlier than now is rejected.
            if (this._bookingId == null && dateTimeTo < DateTime.Now)
            {
                await this._alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_NewBookingAlreadyFinished, Strings.Dialog_OkButton);
                return false;
            }

            // If no service hours exist for the weekday, any start and end are accepted.
            ServiceInfoDay serviceInfo = this.GetServiceInfoForDayOfWeek();
            if (serviceInfo != null)
            {
                DateTime serviceInfoStart = this._date.Add(serviceInfo.Start);
                // For example, with hours 08:00–18:00, a booking of 17:30–18:15 fails because its
                // end is after the service end.
                DateTime serviceInfoEnd = this._date.Add(serviceInfo.End_MidnightSafe);
                if (dateTimeFrom < serviceInfoStart || dateTimeTo > serviceInfoEnd)
                {
                    string serviceInfoStartDisplay = this._date.Add(serviceInfo.Start).ToString("t");
                    // The message shows the raw service end, not the midnight-safe one.
                    string serviceInfoEndDisplay = this._date.Add(serviceInfo.End).ToString("t");
                    string serviceInfoMessage = string.Format(Strings.BookDesk_StartOrEndOutsideOfServiceInfo_FormatString, serviceInfoStartDisplay, serviceInfoEndDisplay);
                    // The formatted message is passed through the desk translator with the current
                    // portal id (0 when unset) before it is shown.
                    serviceInfoMessage = Utilities.CustomTranslator.Desk(this._settingsService.GetInt("currentPortalId") ?? 0, serviceInfoMessage);
                    await this._alertService.DisplayAlert(Strings.Dialog_ErrorTitle, serviceInfoMessage, Strings.Dialog_OkButton);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Closes the form after the user confirms the discard. The finally block clears the busy
        /// flag even when the user answers No or closing fails.
        /// </summary>
        private async Task OnClose()
        {
            if (this.IsBusy)
            {
                return;
            }
            this.IsOtherBusy = true;
            try
            {
                if (this.IsDirty)
                {
                    if (!await this._alertService.DisplayAlert(Strings.Dialog_DiscardTitle, Strings.Dialog_DiscardConfirmMessage, Strings.Yes, Strings.No))
                    {
                        return;
                    }
                }
                // The auto-reset pulse is sent before closing, as on a successful save.
                this.MessageService.Send("AutoResetPulse");
                await this.Navigator.Close();
            }
            finally
            {
                this.IsOtherBusy = false;
            }
        }

        /// <summary>
        /// Carries the booking day and the desk id into Init.
        /// </summary>
        public class NewInitObj
        {
            public DateTime DateLocal { get; set; }
            public int DeskId { get; set; }
        }

        /// <summary>
        /// Builds picker items from the cached booking types. When an empty choice is allowed, a
        /// null entry shown as the "none" text comes first. For example, types A and B give none,
        /// A, B. The item matching BookingType is marked selected.
        /// </summary>
        public SelectorItemModel[] GetBookingTypeSelectorItems()
        {
            string[] strings = this.AllowEmptyBookingType ? (new string[1] { null }).Concat(this._bookingTypes.Select(t => t.Name)).ToArray() : this._bookingTypes.Select(t => t.Name).ToArray();
            return strings.Select((v) => new SelectorItemModel() { Display = v ?? Strings.None_List, Value = v, IsSelected = v == this.BookingType }).ToArray();
        }

        /// <summary>
        /// A null item is ignored. A non-string Value becomes null and clears the choice.
        /// </summary>
        public void SetBookingType(SelectorItemModel selectorItem)
        {
            if (selectorItem == null)
            {
                return;
            }
            this.BookingType = selectorItem.Value as string;
        }

        /// <summary>
        /// Same shape as the booking type list, built from the cached divisions.
        /// </summary>
        public SelectorItemModel[] GetDivisionSelectorItems()
        {
            string[] strings = this.AllowEmptyDivision ? (new string[1] { null }).Concat(this._divisions.Select(t => t.Name)).ToArray() : this._divisions.Select(t => t.Name).ToArray();
            return strings.Select((v) => new SelectorItemModel() { Display = v ?? Strings.None_List, Value = v, IsSelected = v == this.Division }).ToArray();
        }

        public void SetDivision(SelectorItemModel selectorItem)
        {
            if (selectorItem == null)
            {
                return;
            }
            this.Division = selectorItem.Value as string;
        }

        /// <summary>
        /// A "none" entry always comes first and is selected when ColorHex is null or empty. Each
        /// colour item carries its hex value as both Value and ColorAsHex.
        /// </summary>
        public ColorSelectorItemModel[] GetColorSelectorItems()
        {
            var empty = new ColorSelectorItemModel() { Display = Strings.None_List, ColorAsHex = null, Value = null, IsSelected = string.IsNullOrEmpty(this.ColorHex) };
            var strings = this._colors.Select((c) => new ColorSelectorItemModel() { Display = c.Description, ColorAsHex = c.Value, Value = c.Value, IsSelected = c.Value == this.ColorHex });
            return (new[] { empty }).Concat(strings).ToArray();
        }

        /// <summary>
        /// Stores the picked hex and its description; picking "none" clears both. A null item is
        /// ignored.
        /// </summary>
        public void SetColor(ColorSelectorItemModel selectorItem)
        {
            if (selectorItem == null)
            {
                return;
            }
            this.ColorHex = selectorItem.Value as string;
            this.ColorDisplay = selectorItem.Value == null ? null : selectorItem.Display;
        }
    }
}
