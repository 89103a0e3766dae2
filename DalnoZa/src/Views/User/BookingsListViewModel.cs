/*
 * Shows the signed-in user's current and upcoming room, desk and parking bookings, read from the
 * local database and grouped into Today, This week, Next week and month sections. When the view
 * appears, it subscribes to the "SyncComplete" message and calls Refresh. Refresh holds a one-slot
 * lock, binds the filter, queries on a worker thread and posts the flat header-and-row list to the
 * main thread. Pull-to-refresh only starts a sync; the completion message triggers the reload.
 * Tap, filter and cancel handlers share the IsBusy flag, so only one of them runs at a time.
 */
namespace DalnoZa.Views.User
{
  using System;
  using System.Linq;
  using System.Threading;
  using System.Threading.Tasks;
  using System.Windows.Input;
  using DalnoZa.Data.Http;
  using DalnoZa.Data.Sql;
  using DalnoZa.Data.Sync;
  using DalnoZa.Resources;
  using DalnoZa.Services;
  using DalnoZa.Services.Navigation;
  using DalnoZa.Utilities;
  using DalnoZa.Views.Shared.Chips;
  using Microsoft.EntityFrameworkCore;
  using Xamarin.Forms;

  public class BookingsListViewModel : BaseViewModel
  {
    /// <summary>
    /// True from the start of a pull-to-refresh sync until the sync completion message arrives or
    /// the view disappears.
    /// </summary>
    private bool _isPullToRefreshActive;
    private ICommand _pullToRefreshCommand;
    private BookingsBaseViewModel[] _items;
    private ICommand _itemTappedCommand;
    private ICommand _filterCommand;
    /// <summary>
    /// Starts as an empty array rather than null, so BindFilter can read its Length before any
    /// filter has been applied.
    /// </summary>
    private FilterChipModel[] _filterChips = Array.Empty<FilterChipModel>();
    private bool _hasFilter;
    private readonly IConfiguration _configuration;
    private string _noBookingsMessage;
    private readonly ISettingsService _settingsService;
    private readonly IDateTimeConverter _dateTimeConverter;
    private readonly IAlertService _alertService;
    /// <summary>
    /// Shared guard for the tap, filter and cancel handlers; each returns at once while it is set.
    /// </summary>
    private bool _isBusy;
    /// <summary>
    /// Set after the first Refresh finishes and never cleared here.
    /// </summary>
    private bool _isReady;
    private ICommand _cancelBookingCommand;
    /// <summary>
    /// Null until the first BindFilter creates a default state; afterwards replaced only by the
    /// filter page's callback.
    /// </summary>
    private BookingsListFilterState _filter;
    /// <summary>
    /// Re-read on every Refresh inside the worker task; 0 when the setting is missing. It is used
    /// to build room and desk image URIs.
    /// </summary>
    private int _portalId;
    /// <summary>
    /// Id of the first Myself row, or 0 when there is none; used to describe bookings made on
    /// someone else's behalf.
    /// </summary>
    private int _currentUserId;
    /// <summary>
    /// One slot, so Refresh calls from appearing, sync completion and cancellation run one after
    /// another instead of interleaving their writes to Items.
    /// </summary>
    private readonly SemaphoreSlim _refreshLock = new SemaphoreSlim(1, 1);

    public bool IsPullToRefreshActive
    {
      get => this._isPullToRefreshActive;
      set
      {
        // Setters return early on equal values, so bindings only get a notification on a real
        // change.
        if (this._isPullToRefreshActive == value)
        {
          return;
        }

        this._isPullToRefreshActive = value;
        this.OnPropertyChanged();
      }
    }

    public ICommand PullToRefreshCommand
    {
      get => this._pullToRefreshCommand;
      private set
      {
        if (Equals(this._pullToRefreshCommand, value))
        {
          return;
        }

        this._pullToRefreshCommand = value;
        this.OnPropertyChanged();
      }
    }

    /// <summary>
    /// Flat list mixing group headers and booking rows, in display order. Each Refresh assigns a
    /// new array, which raises a notification.
    /// </summary>
    public BookingsBaseViewModel[] Items
    {
      get => this._items;
      private set
      {
        if (Equals(this._items, value))
        {
          return;
        }

        this._items = value;
        this.OnPropertyChanged();
      }
    }

    public ICommand ItemTappedCommand
    {
      get => this._itemTappedCommand;
      private set
      {
        if (Equals(this._itemTappedCommand, value))
        {
          return;
        }

        this._itemTappedCommand = value;
        this.OnPropertyChanged();
      }
    }

    public ICommand FilterCommand
    {
      get => this._filterCommand;
      private set
      {
        if (Equals(this._filterCommand, value))
        {
          return;
        }

        this._filterCommand = value;
        this.OnPropertyChanged();
      }
    }

    public FilterChipModel[] FilterChips
    {
      get => this._filterChips;
      private set
      {
        if (Equals(this._filterChips, value))
        {
          return;
        }

        this._filterChips = value;
        this.OnPropertyChanged();
      }
    }

    public bool HasFilter
    {
      get => this._hasFilter;
      private set
      {
        if (this._hasFilter == value)
        {
          return;
        }

        this._hasFilter = value;
        this.OnPropertyChanged();
      }
    }

    public string NoBookingsMessage
    {
      get => this._noBookingsMessage;
      private set
      {
        if (string.Equals(this._noBookingsMessage, value, StringComparison.Ordinal))
        {
          return;
        }

        this._noBookingsMessage = value;
        // ShowNoBookingsMessage is derived from this value, so it is notified as well.
        this.OnPropertyChanged(nameof(ShowNoBookingsMessage));
        this.OnPropertyChanged();
      }
    }

    public bool ShowNoBookingsMessage => !string.IsNullOrEmpty(this.NoBookingsMessage);

    public ICommand CancelBookingCommand
    {
      get => this._cancelBookingCommand;
      private set
      {
        if (Equals(this._cancelBookingCommand, value))
        {
          return;
        }

        this._cancelBookingCommand = value;
        this.OnPropertyChanged();
      }
    }

    public bool IsBusy
    {
      get => this._isBusy;
      private set
      {
        if (this._isBusy == value)
        {
          return;
        }

        this._isBusy = value;
        this.OnPropertyChanged();
      }
    }

    public bool IsReady
    {
      get => this._isReady;
      private set
      {
        if (this._isReady == value)
        {
          return;
        }

        this._isReady = value;
        this.OnPropertyChanged();
      }
    }

    public BookingsListViewModel(
      IConfigurationProvider configurationProvider,
      ISettingsService settingsService,
      IDateTimeConverter dateTimeConverter,
      IAlertService alertService)
    {
      // Command lambdas call the async handlers without awaiting them; the handlers' own IsBusy
      // checks stop a second tap from overlapping.
      this.PullToRefreshCommand = new Command(() => this.OnPullToRefresh());
      this.ItemTappedCommand = new Command<ItemTappedEventArgs>(args => this.OnItemTapped(args));
      this.FilterCommand = new Command(() => this.OnFilter());
      this.CancelBookingCommand = new Command<BookingsItemViewModel>(model => this.OnCancelBooking(model));
      // Configuration is read once here and reused for every image URI built later.
      this._configuration = configurationProvider.Get();
      this._settingsService = settingsService;
      this._dateTimeConverter = dateTimeConverter;
      this._alertService = alertService;
    }

    public override async void OnViewAppearing()
    {
      base.OnViewAppearing();

      // Subscribed before the refresh, so a sync that finishes during loading still triggers
      // another reload.
      this.MessageService.SubscribeOnSynchronizationContext(this, "SyncComplete", () => this.OnSyncComplete());

      // Loading runs in the background and IsReady is set when it ends.
      await this.Refresh();
    }

    public override void OnViewDisappearing()
    {
      base.OnViewDisappearing();

      // While hidden, no completion message is received, so the spinner is cleared here instead of
      // in OnSyncComplete.
      this.MessageService.Unsubscribe(this, "SyncComplete");
      this.IsPullToRefreshActive = false;
    }

    private async Task Refresh()
    {
      await this._refreshLock.WaitAsync();
      try
      {
        // Runs on the calling thread before Task.Run because it sets bound properties directly.
        this.BindFilter();

        // Database work runs off the UI thread. Bound properties set inside are posted to the
        // main thread.
        await Task.Run(() =>
        {
          this._portalId = this._settingsService.GetInt("currentPortalId") ?? 0;
          using DaldeVik context = new DaldeVik();

          // Must precede RefreshBookings, because each row's "booked on behalf of" text compares
          // against _currentUserId.
          this.RefreshUserProperties(context);

          this.RefreshBookings(context);
        });

        this.IsReady = true;
      }
      finally
      {
        // Released in finally, so a failed query does not block every later refresh.
        this._refreshLock.Release();
      }
    }

    private void RefreshUserProperties(DaldeVik context)
    {
      this._currentUserId = context.Myself.Include(m => m.User).AsNoTracking().FirstOrDefault()?.Id ?? 0;
    }

    private void RefreshBookings(DaldeVik context)
    {
      DateTime now = DateTime.UtcNow;
      // Includes the location chain (space, area, site) for each booking subtype, because row
      // names and time zone lookups need them after the context is gone.
      IQueryable<Booking> bookingsFromCurrentTimeQuery = context.Bookings
        .Include(b => b.Color)
        .Include(b => b.CreatedByUser)
        .Include(b => b.BookedOnBehalfOfUser)
        .Include(b => b.BookedOnBehalfOfVisitor)
        .Include(b => ((RoomBooking) b).Room)
        .ThenInclude(r => r.Area)
        .ThenInclude(a => a.Site)
        .Include(b => ((DeskBooking) b).Desk)
        .ThenInclude(r => r.Area)
        .ThenInclude(a => a.Site)
        .Include(b => ((ParkingSpaceBooking) b).ParkingSpace)
        .ThenInclude(r => r.ParkingArea)
        .ThenInclude(a => a.Site);

      // The service type filter applies only when the filter has a value; otherwise every type is
      // listed.
      if (this._filter?.ServiceType is ServiceType serviceType)
      {
        bookingsFromCurrentTimeQuery = bookingsFromCurrentTimeQuery.Where(b => b.ServiceType == serviceType);
      }

      // Comparing the end time keeps bookings that are still in progress, not only those that have
      // not started.
      Booking[] bookingsFromCurrentTime = bookingsFromCurrentTimeQuery
        .Where(b => b.ToUtc >= now)
        .AsNoTracking()
        .ToArray();

      if (bookingsFromCurrentTime.Length == 0)
      {
        // _filter is non-null here because BindFilter always runs before this method in Refresh.
        string message = this._filter.IsDefault ? Strings.BookingsList_NoBookings : Strings.BookingsList_NoBookings_Filtered;
        Device.BeginInvokeOnMainThread(() =>
        {
          this.Items = Array.Empty<BookingsBaseViewModel>();
          this.NoBookingsMessage = message;
        });
        return;
      }

      Device.BeginInvokeOnMainThread(() => this.NoBookingsMessage = string.Empty);

      // Grouping uses the device's local calendar date, not UTC.
      DateTime todayLocal = DateTime.Now.Date;

      // This week runs from tomorrow up to the next Monday. On a Sunday, tomorrow is already
      // Monday, so there is no this-week bucket. The loop finds the first Monday after today: on a
      // Wednesday, this week covers Thursday to Sunday and next week covers the following Monday
      // to Sunday; on a Monday, next week starts seven days later.
      DateTime? thisWeekStart = todayLocal.DayOfWeek == DayOfWeek.Sunday ? null : todayLocal.AddDays(1);
      DateTime nextWeekStart = todayLocal.AddDays(1);

      while (nextWeekStart.DayOfWeek != DayOfWeek.Monday)
      {
        nextWeekStart = nextWeekStart.AddDays(1);
      }

      DateTime nextWeekEndExcl = nextWeekStart.AddDays(7);

      // Bookings of an unrecognised subtype come back null and are dropped here.
      BookingsItemViewModel[] allBookings = bookingsFromCurrentTime
        .Select(m => this.CreateBookingsItemViewModel(context, m))
        .Where(m => m != null)
        .ToArray();

      // A booking that started on an earlier day but is still running is not in Today; it falls
      // into its start month's group.
      BookingsItemViewModel[] todayBookings = allBookings.Where(i => i.FromLocal.Date == todayLocal).ToArray();
      BookingsItemViewModel[] thisWeekBookings = thisWeekStart.HasValue
        ? allBookings.Where(i => i.FromLocal.Date >= thisWeekStart && i.FromLocal.Date < nextWeekStart).ToArray()
        : Array.Empty<BookingsItemViewModel>();
      BookingsItemViewModel[] nextWeekBookings = allBookings.Where(i => i.FromLocal.Date >= nextWeekStart && i.FromLocal.Date < nextWeekEndExcl).ToArray();
      // Everything not placed in a day or week bucket goes to the month groups.
      BookingsItemViewModel[] otherBookings = allBookings.Except(todayBookings).Except(thisWeekBookings).Except(nextWeekBookings).ToArray();

      // Keyed by the first day of the month. The header shows only the month name within the
      // current year and adds the year otherwise.
      var groupsByMonth = otherBookings.GroupBy(i => new DateTime(i.FromLocal.Year, i.FromLocal.Month, 1)).ToDictionary(kvp => kvp.Key, kvp => kvp.ToArray());
      var allGroups = groupsByMonth.Select(kvp => new BookingsGroupViewModel
      {
        Name = kvp.Key.ToString(kvp.Key.Year == todayLocal.Year ? "MMMM" : "MMMM yyyy"),
        StartDate = kvp.Key,
        Items = kvp.Value
      }).OrderBy(g => g.StartDate).ToList();

      if (allGroups.Count > 0)
      {
        BookingsGroupViewModel first = allGroups[0];
        // The current month's group is renamed, and its StartDate is moved to its earliest
        // booking. Kept at the 1st of the month, it would sort ahead of Today and the week groups.
        if (first.StartDate.Month == todayLocal.Month && first.StartDate.Year == todayLocal.Year)
        {
          first.Name = Strings.Date_ThisMonth;
          first.StartDate = first.Items.Min(i => i.FromLocal);
        }
      }

      if (nextWeekBookings.Length > 0)
      {
        BookingsGroupViewModel nextWeek = new BookingsGroupViewModel
        {
          Name = Strings.Date_NextWeek,
          Items = nextWeekBookings,
          StartDate = nextWeekStart
        };

        // Inserted at the front in reverse order (next week, this week, today), so the list
        // already reads Today first before the stable sort below.
        allGroups.Insert(0, nextWeek);
      }

      if (thisWeekBookings.Length > 0)
      {
        BookingsGroupViewModel thisWeek = new BookingsGroupViewModel
        {
          Name = Strings.Date_ThisWeek,
          Items = thisWeekBookings,
          StartDate = thisWeekStart.Value
        };

        allGroups.Insert(0, thisWeek);
      }

      if (todayBookings.Length > 0)
      {
        BookingsGroupViewModel today = new BookingsGroupViewModel
        {
          Name = Strings.Date_Today,
          Items = todayBookings,
          StartDate = todayLocal
        };

        allGroups.Insert(0, today);
      }

      // Each group contributes its header followed by its rows in start-time order.
      BookingsBaseViewModel[] items = allGroups.OrderBy(g => g.StartDate)
        .SelectMany(g => new BookingsBaseViewModel[] { g }.Concat(g.Items.OrderBy(i => i.FromLocal)))
        .ToArray();

      // Starts at 1 because index 0 is always a header. A row shows its day and date only when the
      // previous entry is a header or a row on another date, so repeats within a day stay blank.
      for (int i = 1; i < items.Length; i++)
      {
        if (items[i] is BookingsItemViewModel current)
        {
          BookingsItemViewModel prev = items[i - 1] as BookingsItemViewModel;
          current.ShowDayAndDateNumber = prev == null || prev.FromLocal.Date != current.FromLocal.Date;
        }
      }

      // Posted to the main thread because this method runs inside Task.Run.
      Device.BeginInvokeOnMainThread(() => this.Items = items);
    }

    /// <summary>
    /// Returns null for any booking that is not a room, desk or parking booking, so the caller can
    /// discard it.
    /// </summary>
    private BookingsItemViewModel CreateBookingsItemViewModel(DaldeVik context, Booking model)
    {
      BookingsItemViewModel viewModel = new BookingsItemViewModel();

      int? siteId = null;

      if (model is RoomBooking roomBooking)
      {
        // Null when the room has no image; otherwise the configured format is filled with the
        // portal id and the image path. Parking rows never get an image.
        viewModel.ImageUri = string.IsNullOrEmpty(roomBooking.Room?.ImageUrl) ? null : string.Format(this._configuration.RoomImageUriFormatString, this._portalId, roomBooking.Room?.ImageUrl);
        viewModel.Detail = roomBooking.Title;
        viewModel.Name = roomBooking.Room?.Name;
        viewModel.Area = roomBooking.Room?.Area?.Name;
        viewModel.Site = roomBooking.Room?.Area?.Site?.Name;
        viewModel.Icon = "home_card_room";
        siteId = roomBooking.Room?.Area?.Site?.Id;
      }
      else if (model is DeskBooking deskBooking)
      {
        viewModel.ImageUri = string.IsNullOrEmpty(deskBooking.Desk?.ImageUrl) ? null : string.Format(this._configuration.DeskImageUriFormatString, this._portalId, deskBooking.Desk?.ImageUrl);
        viewModel.Detail = deskBooking.DisplayName;
        viewModel.Name = deskBooking.Desk?.Name;
        viewModel.Area = deskBooking.Desk?.Area?.Name;
        viewModel.Site = deskBooking.Desk?.Area?.Site?.Name;
        viewModel.Icon = "home_card_desk";
        siteId = deskBooking.Desk?.Area?.Site?.Id;
      }
      else if (model is ParkingSpaceBooking parkingBooking)
      {
        viewModel.Detail = StringFormatter.GetParkingDetail(parkingBooking);
        viewModel.Name = parkingBooking.ParkingSpace?.Name;
        viewModel.Area = parkingBooking.ParkingSpace?.ParkingArea?.Name;
        viewModel.Site = parkingBooking.ParkingSpace?.ParkingArea?.Site?.Name;
        viewModel.Icon = "home_card_parking";
        siteId = parkingBooking.ParkingSpace?.ParkingArea?.Site?.Id;
      }
      else
      {
        return null;
      }

      DateTime fromUtc = model.FromUtc;
      DateTime toUtc = model.ToUtc;
      // A booking with no resolvable site passes site id 0 to the converter.
      this._dateTimeConverter.ConvertUtcToSiteAndLocal(siteId.GetValueOrDefault(), fromUtc, out DateTime siteFrom, out DateTime localFrom);
      this._dateTimeConverter.ConvertUtcToSiteAndLocal(siteId.GetValueOrDefault(), toUtc, out DateTime siteTo, out DateTime localTo);
      DateTime now = DateTime.UtcNow;
      // A booking already in progress offers curtailing instead of cancelling. OnCancelBooking
      // later reads this text to choose the analytics event name.
      viewModel.CancelBookingText = now >= fromUtc && now <= toUtc ? Strings.Booking_CurtailButton : Strings.Booking_CancelButton;

      viewModel.Id = model.Id;
      viewModel.FromLocal = localFrom;
      viewModel.ServiceType = model.ServiceType;
      viewModel.CategoryColor = model.Color.ToFormsColor();
      viewModel.Day = localFrom.ToString("ddd");
      viewModel.DateNumber = localFrom.ToString("%d");
      viewModel.LocalTime = StringFormatter.GetDisplayTimeForBooking(localFrom, localTo);
      // Site time is left empty when it matches local time exactly, so the row shows it only for a
      // different zone.
      viewModel.SiteTime = siteFrom == localFrom && siteTo == localTo ? string.Empty : StringFormatter.GetDisplayTimeForBooking(siteFrom, siteTo);
      viewModel.SiteTimezoneOffset = StringFormatter.GetShortSiteTimeZoneOffset(siteFrom, localFrom);
      viewModel.ShowPrivateIcon = model.IsPrivate;
      viewModel.ShowRepeatIcon = model.RepeatParentId.HasValue;
      // Each row shares the list's command, so its cancel button reaches OnCancelBooking with that
      // row.
      viewModel.CancelBookingCommand = this.CancelBookingCommand;
      viewModel.BookedOnBehalfOf = StringFormatter.GetBookedOnBehalfOf(model, this._currentUserId);

      return viewModel;
    }

    private void BindFilter()
    {
      // Created lazily, so the first Refresh always has a default filter to work with.
      if (this._filter == null)
      {
        this._filter = new BookingsListFilterState();
      }

      this.HasFilter = !this._filter.IsDefault;

      // Chips are cleared only when the filter is default and chips are still showing; a default
      // filter with no chips changes nothing.
      if (this._filter.IsDefault && this.FilterChips.Length > 0)
      {
        this.FilterChips = Array.Empty<FilterChipModel>();
        return;
      }

      if (!this._filter.IsDefault)
      {
        this.FilterChips = this._filter.AsChips().ToArray();
      }
    }

    // Event handlers.

    private void OnPullToRefresh()
    {
      this.IsPullToRefreshActive = true;
      // Only starts the sync; the list reloads when the "SyncComplete" message arrives.
      ServiceLocator.Current.Resolve<ISyncManager>().Start();
    }

    /// <summary>
    /// async void because it is a message callback with no caller to await it.
    /// </summary>
    private async void OnSyncComplete()
    {
      this.IsPullToRefreshActive = false;
      await this.Refresh();
    }

    private async Task OnItemTapped(ItemTappedEventArgs args)
    {
      if (this.IsBusy)
      {
        return;
      }

      this.IsBusy = true;
      try
      {
        // Taps on group headers pass the busy check but do nothing.
        if (args.Item is BookingsItemViewModel item)
        {
          await this.OnBookingTapped(item);
        }
      }
      finally
      {
        this.IsBusy = false;
      }
    }

    private async Task OnBookingTapped(BookingsItemViewModel booking)
    {
      // A row whose cancellation is in progress cannot be opened for editing.
      if (booking.IsCancelBusy)
      {
        return;
      }

      // Each service type opens its own booking page in edit mode with the booking id; any other
      // type does nothing.
      switch (booking.ServiceType)
      {
        case ServiceType.Room:
          BookRoomViewModel.EditBooking editRoomBookingObj = new BookRoomViewModel.EditBooking
          {
            BookingId = booking.Id,
          };
          await this.Navigator.Show<BookRoomViewModel>(editRoomBookingObj);
          break;

        case ServiceType.Desk:
          BookDeskViewModel.EditBooking editDeskBookingObj = new BookDeskViewModel.EditBooking
          {
            BookingId = booking.Id,
          };
          await this.Navigator.Show<BookDeskViewModel>(editDeskBookingObj);
          break;
        case ServiceType.ParkingSpace:
          BookParkingViewModel.EditBooking editParkingBookingObj = new BookParkingViewModel.EditBooking
          {
            BookingId = booking.Id,
          };
          await this.Navigator.Show<BookParkingViewModel>(editParkingBookingObj);
          break;
      }
    }

    private async Task OnFilter()
    {
      if (this.IsBusy)
      {
        return;
      }

      this.IsBusy = true;

      try
      {
        // The callback only replaces _filter; the list applies it on the next Refresh, when
        // BindFilter and the query read it.
        BookingsListFilterViewModel.InitObj filterObj = new BookingsListFilterViewModel.InitObj
        {
          CurrentFilter = this._filter,
          OnFilterChanged = f => this._filter = f
        };
        await this.Navigator.Show<BookingsListFilterViewModel>(filterObj);
      }
      finally
      {
        this.IsBusy = false;
      }
    }

    private async Task OnCancelBooking(BookingsItemViewModel model)
    {
      // Ignores the call while another handler runs, for a null row, or while this row is already
      // cancelling.
      if (this.IsBusy || model == null || model.IsCancelBusy)
      {
        return;
      }

      this.IsBusy = true;
      model.IsCancelBusy = true;

      // Curtail and delete are tracked as separate events, chosen by the text set in
      // CreateBookingsItemViewModel.
      string eventName = model.CancelBookingText == Strings.Booking_CurtailButton ? "BookingCurtail" : "BookingDelete";

      BookingCancelCommand.RequestModel request = new BookingCancelCommand.RequestModel
      {
        BookingId = model.Id
      };
      BookingCancelCommand command = ServiceLocator.Current.Resolve<BookingCancelCommand>();
      command.Request = request;
      await command.Execute();
      BookingCancelCommand.ResponseModel response = command.Response;

      // A null response is treated as a connection failure; both busy flags are cleared before the
      // alert is shown.
      if (response == null)
      {
        // No/bad response.
        this.AnalyticsService.TrackEvent(eventName, ("Result", "OtherFailure"), ("Service", model.ServiceType.ToString()));
        this.IsBusy = false;
        model.IsCancelBusy = false;
        this._alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_Connection, Strings.Dialog_OkButton);
        return;
      }

      if (!response.Success)
      {
        // Server-side validation error.
        this.AnalyticsService.TrackEvent(eventName, ("Result", "ServerValidationFailure"), ("Service", model.ServiceType.ToString()));
        string errorDetails = Strings.Dialog_CancelError;
        // The server's error summary, when present, goes on a new line under the generic cancel
        // error.
        if (!string.IsNullOrEmpty(response.ErrorSummary))
        {
          errorDetails += Environment.NewLine;
          errorDetails += response.ErrorSummary;
        }

        this.IsBusy = false;
        model.IsCancelBusy = false;
        this._alertService.DisplayAlert(Strings.Dialog_ErrorTitle, errorDetails, Strings.Dialog_OkButton);
        return;
      }

      this.AnalyticsService.TrackEvent(eventName, ("Result", "Success"), ("Service", model.ServiceType.ToString()), ("View", this.GetViewNameForAnalytics()));

      ServiceLocator.Current.Resolve<IRatingService>().InitializeAskForRatingAfterDate();

      // Removes the local copy right away so the following Refresh no longer lists it. If the row
      // is already gone, nothing is saved.
      await Task.Run(() =>
      {
        using DaldeVik change = new DaldeVik();
        Booking booking = change.Bookings.Find(model.Id);
        if (booking != null)
        {
          change.Bookings.Remove(booking);
          change.SaveChanges();
        }
      });

      // Busy flags are cleared only after the reload, so no other action can start against the
      // outdated list.
      await this.Refresh();

      this.IsBusy = false;
      model.IsCancelBusy = false;
    }
  }
}
