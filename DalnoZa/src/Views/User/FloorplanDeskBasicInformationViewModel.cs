/*
 * Backs a desk detail popup on a floorplan. Init copies a desk's details from an InitObj into
 * bindable properties, keeps the desk id and two callbacks, and then starts mapping the item
 * status to a status message and the BookEnabled flag. For some statuses that mapping fetches more
 * detail from the server. Each command sends "AutoResetPulse", closes the popup through Navigator
 * and, for Book and MoreInfo, calls the stored callback with the desk id. IsBusy stops a second
 * tap from starting another close while one is still running.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;

namespace DalnoZa.Views.User {
  public class FloorplanDeskBasicInformationViewModel : BaseViewModel {
    #region Private Variables - Temp Store For InitObj Data

    /// <summary>
    /// Both callbacks are set only by Init, so the Book and MoreInfo commands expect Init to have
    /// run first.
    /// </summary>
    Func<int, Task> _onBookDeskCommand;
    Func<int, Task> _onMoreInfoCommand;
    /// <summary>
    /// Copied from DeskInfo.Id and passed to both callbacks and to both server queries.
    /// </summary>
    int _deskId;
    public ItemStatus DeskItemStatus;
    /// <summary>
    /// Used as the booking date when the Booked status asks the server who holds the desk.
    /// </summary>
    public DateTime _selectedDate;

    #endregion Private Variables

    #region Init Object

    /// <summary>
    /// Holds every input Init reads. DeskInfo is dereferenced without a null check, so it must be
    /// set.
    /// </summary>
    public class InitObj {
      public BookDeskSelectorItemViewModel DeskInfo { get; set; }

      public Func<int, Task> OnBookDeskCommand { get; set; }

      public Func<int, Task> OnMoreInfoCommand { get; set; }

      public ItemStatus ItemStatus { get; set; }

      public DateTime selectedDate { get; set; }
    }

    #endregion Init Object

    #region Construction

    /// <summary>
    /// Each command runs its async handler. No command has a CanExecute, so a repeated tap is
    /// blocked only by the IsBusy check inside the handler.
    /// </summary>
    public FloorplanDeskBasicInformationViewModel() {
      CloseCommand = new Command(async () => await OnCloseAsync());
      BookDeskCommand = new Command(async () => await OnBookSiteAsync());
      MoreInfoCommand = new Command(async () => await OnMoreInfoAsync());
    }

    #endregion Construction



    #region Public Properties

    /// <summary>
    /// Each setter in this region returns early when the value is unchanged, so
    /// RaisePropertyChanged fires only on a real change.
    /// </summary>
    bool _hasDisabledAccess;
    public bool HasDisabledAccess {
      get => _hasDisabledAccess;
      private set {
        if (_hasDisabledAccess == value)
          return;

        _hasDisabledAccess = value;

        RaisePropertyChanged(nameof(HasDisabledAccess));
      }
    }

    bool _hasNetwork;
    public bool HasNetwork {
      get => _hasNetwork;
      private set {
        if (_hasNetwork == value)
          return;

        _hasNetwork = value;

        RaisePropertyChanged(nameof(HasNetwork));
      }
    }

    bool _hasPC;
    public bool HasPC {
      get => _hasPC;
      private set {
        if (_hasPC == value)
          return;

        _hasPC = value;

        RaisePropertyChanged(nameof(HasPC));
      }
    }

    bool _isBusy;
    public bool IsBusy {
      get => _isBusy;
      private set {
        if (_isBusy == value)
          return;

        _isBusy = value;

        RaisePropertyChanged(nameof(IsBusy));
      }
    }

    bool _showDisabledAccess;
    public bool ShowDisabledAccess {
      get => _showDisabledAccess;
      private set {
        if (_showDisabledAccess == value)
          return;

        _showDisabledAccess = value;

        RaisePropertyChanged(nameof(ShowDisabledAccess));
      }
    }

    public bool ShowImage => !string.IsNullOrEmpty(ImageUri);

    /// <summary>
    /// The setter is public, unlike most here, and the status mapping sets it for every status.
    /// </summary>
    bool _bookEnabled;
    public bool BookEnabled {
      get => _bookEnabled;
      set {
        if (_bookEnabled == value)
          return;

        _bookEnabled = value;

        RaisePropertyChanged(nameof(BookEnabled));
      }
    }

    bool _moreInfoEnabled;
    public bool MoreInfoEnabled {
      get => _moreInfoEnabled;
      set {
        if (_moreInfoEnabled == value)
          return;

        _moreInfoEnabled = value;

        RaisePropertyChanged(nameof(MoreInfoEnabled));
      }
    }

    AvailabilityBookingModel[] _availabilityItems;
    public AvailabilityBookingModel[] AvailabilityItems {
      get => _availabilityItems;
      private set {
        // Arrays compare by reference here, so a new array with the same items still raises a
        // change.
        if (Equals(_availabilityItems, value))
          return;

        _availabilityItems = value;

        RaisePropertyChanged(nameof(AvailabilityItems));
      }
    }

    SharedAvailabilityOffset _sharedAvailabilityOffset;
    public SharedAvailabilityOffset SharedAvailabilityOffset {
      get => _sharedAvailabilityOffset;
      set {
        if (Equals(_sharedAvailabilityOffset, value))
          return;

        _sharedAvailabilityOffset = value;

        RaisePropertyChanged(nameof(SharedAvailabilityOffset));
      }
    }

    string _area;
    public string Area {
      get => _area;
      private set {
        if (string.Equals(_area, value, StringComparison.Ordinal))
          return;

        _area = value;

        RaisePropertyChanged(nameof(Area));
      }
    }

    string _imageUri;
    public string ImageUri {
      get => _imageUri;
      private set {
        if (string.Equals(_imageUri, value, StringComparison.Ordinal))
          return;

        _imageUri = value;

        // ShowImage is computed from ImageUri and has no setter, so its change is raised here
        // whenever ImageUri changes.
        RaisePropertyChanged(nameof(ShowImage));
        RaisePropertyChanged(nameof(ImageUri));
      }
    }

    string _name;
    public string Name {
      get => _name;
      private set {
        if (string.Equals(_name, value, StringComparison.Ordinal))
          return;

        _name = value;

        RaisePropertyChanged(nameof(Name));
      }
    }

    string _deskStatus;
    public string DeskStatus {
      get => _deskStatus;
      private set {
        if (string.Equals(_deskStatus, value, StringComparison.Ordinal))
          return;

        _deskStatus = value;
        RaisePropertyChanged(nameof(DeskStatus));
      }
    }

    TimeSpan _availabilityEndTime;
    public TimeSpan AvailabilityEndTime {
      get => _availabilityEndTime;
      private set {
        if (TimeSpan.Equals(_availabilityEndTime, value))
          return;

        _availabilityEndTime = value;

        RaisePropertyChanged(nameof(AvailabilityEndTime));
      }
    }

    TimeSpan _availabilityStartTime;
    public TimeSpan AvailabilityStartTime {
      get => _availabilityStartTime;
      private set {
        if (TimeSpan.Equals(_availabilityStartTime, value))
          return;

        _availabilityStartTime = value;

        RaisePropertyChanged(nameof(AvailabilityStartTime));
      }
    }

    #endregion Public Properties



    #region Public Commands

    public ICommand CloseCommand { get; }

    public ICommand MoreInfoCommand { get; }

    public ICommand BookDeskCommand { get; }

    #endregion Public Commands



    #region Public Methods

    /// <summary>
    /// Returns true if Start time and EndTime are available
    /// based on the current availability
    /// </summary>
    public bool IsAvailable(TimeSpan startTime, TimeSpan endTime) {
      // A reversed range is never available. When start equals end, the check falls through to the
      // overlap test.
      if (startTime > endTime)
        return false;

      // A desk with no availability items counts as free for any valid range.
      if (AvailabilityItems == null || !AvailabilityItems.Any())
        return true;

      // Uses half-open overlap, so touching ranges don't clash. For example, an item from 9:00 to
      // 10:00 does not block 10:00–11:00, because 10:00 > 10:00 is false. It does block
      // 9:30–10:30.
      return !AvailabilityItems.Any(i => i.EndTime_MidnightSafe > startTime && i.StartTime < endTime);
    }

    #endregion Public Methods

    /// <summary>
    /// MoreInfoEnabled is set to true before the status mapping runs, because
    /// RestrictedByAllocations turns it back off.
    /// </summary>
    public void Init(InitObj initObj) {
      ShowDisabledAccess = initObj.DeskInfo.ShowDisabledAccess;
      HasDisabledAccess = initObj.DeskInfo.HasDisabledAccess;
      HasNetwork = initObj.DeskInfo.HasNetwork;
      HasPC = initObj.DeskInfo.HasPC;
      ImageUri = initObj.DeskInfo.ImageUri;
      Name = initObj.DeskInfo.Name;
      Area = initObj.DeskInfo.Area;
      AvailabilityItems = initObj.DeskInfo.AvailabilityItems;
      AvailabilityStartTime = initObj.DeskInfo.AvailabilityStartTime;
      AvailabilityEndTime = initObj.DeskInfo.AvailabilityEndTime;
      SharedAvailabilityOffset = initObj.DeskInfo.SharedAvailabilityOffset;
      _deskId = initObj.DeskInfo.Id;
      _onBookDeskCommand = initObj.OnBookDeskCommand;
      _onMoreInfoCommand = initObj.OnMoreInfoCommand;
      DeskItemStatus = initObj.ItemStatus;
      MoreInfoEnabled = true;
      _selectedDate = initObj.selectedDate;
      // Not awaited, so Init returns while an Assigned or Booked lookup may still be running, and
      // DeskStatus is replaced when the lookup ends.
      GetItemStatusStringAsync(DeskItemStatus);
    }

    #region Private Methods

    /// <summary>
    /// Runs the close handler first. That handler sets IsBusy and clears it again, so IsBusy is
    /// false again when this method takes it.
    /// </summary>
    async Task OnMoreInfoAsync() {
      if (IsBusy)
        return;

      await OnCloseAsync();

      IsBusy = true;
      try {
        MessageService.Send("AutoResetPulse");

        await Navigator.Close();

        // The callback's task is not awaited, so IsBusy clears as soon as the callback returns its
        // task.
        _onMoreInfoCommand(_deskId);
      } finally {
        IsBusy = false;
      }
    }

    async Task OnBookSiteAsync() {
      if (IsBusy)
        return;

      IsBusy = true;
      try {
        MessageService.Send("AutoResetPulse");

        await Navigator.Close();

        _onBookDeskCommand(_deskId);
      } finally {
        IsBusy = false;
      }
    }

    async Task OnCloseAsync() {
      if (IsBusy)
        return;

      IsBusy = true;
      try {
        MessageService.Send("AutoResetPulse");

        await Navigator.Close();
      } finally {
        IsBusy = false;
      }
    }

    /// <summary>
    /// Most statuses set fixed text at once. Assigned and Booked first show placeholder text, then
    /// replace it with server data. Their finally blocks still set BookEnabled if the query throws,
    /// and the placeholder text stays in that case.
    /// </summary>
    async Task GetItemStatusStringAsync(ItemStatus itemStatus) {
      if (itemStatus == ItemStatus.Covid) {
        DeskStatus = "Unavailable due to social distancing measures";
        BookEnabled = false;

      } else if (itemStatus == ItemStatus.Restricted) {
        DeskStatus = "Unavailable due to restrictions";
        BookEnabled = false;

      } else if (itemStatus == ItemStatus.AssignedToMe || itemStatus == ItemStatus.BookedForMe) {
        DeskStatus = "This is your booking";
        BookEnabled = true;

      } else if (itemStatus == ItemStatus.Assigned) {
        DeskStatus = "Currently assigned to another person";

        try {
          var remote_ = await GetRemote(EntityType.Desk, _deskId);

          // Shows the first assignment's first name and surname.
          DeskStatus = "Currently assigned to " + remote_.Assignments[0].UserFirstName + ' ' + remote_.Assignments[0].UserSurname;
        } finally {
          BookEnabled = false;
        }

      } else if (itemStatus == ItemStatus.Private || itemStatus == ItemStatus.Unavailable) {
        DeskStatus = "Currently unavailable";
        BookEnabled = false;

      } else if (itemStatus == ItemStatus.Unbooked) {
        DeskStatus = "Free to be booked";
        BookEnabled = true;
      } else if (itemStatus == ItemStatus.Booked) {
        DeskStatus = "Booked by others during the day";
        try {
          var remote_ = await GetBookedFor(_selectedDate, EntityType.Desk, _deskId);

          // Replaces the placeholder with the text the server returns for that date.
          DeskStatus = remote_.BookedFor;
        } finally {
          BookEnabled = true;
        }
      } else if (itemStatus == ItemStatus.FullDayRestricted) {
        DeskStatus = "Restricted for the remainder of the day";
        BookEnabled = false;
      } else if (itemStatus == ItemStatus.RestrictedByAllocations) {
        DeskStatus = "Restricted due to day allocations in place";
        MoreInfoEnabled = false;
        BookEnabled = false;
      } else {

        DeskStatus = "";
        BookEnabled = true;
      }

    }

    /// <summary>
    /// Resolves a query object from the service locator, sets the entity type as its int value and
    /// the id, runs it, and returns its Response. ConfigureAwait(false) affects only this method's
    /// own continuation, so a caller that awaits it resumes on its own context.
    /// </summary>
    public async Task<EntityAssignmentQuery.ResponseModel> GetRemote(EntityType EntityType, int EntityId) {
      var query_ = ServiceLocator.Current.Resolve<EntityAssignmentQuery>();
      query_.EntityTypeId = (int)EntityType;
      query_.EntityId = EntityId;

      await query_.Execute().ConfigureAwait(false);

      return query_.Response;
    }


    /// <summary>
    /// Works like GetRemote, but also sends the booking date so the answer covers the selected day.
    /// </summary>
    public async Task<EntityBookedForQuery.ResponseModel> GetBookedFor(DateTime selectedDate, EntityType EntityType, int EntityId) {
      var query_ = ServiceLocator.Current.Resolve<EntityBookedForQuery>();
      query_.bookingDate = selectedDate;
      query_.EntityTypeId = (int)EntityType;
      query_.EntityId = EntityId;

      await query_.Execute().ConfigureAwait(false);

      return query_.Response;
    }

    #endregion Private Methods
  }
}
