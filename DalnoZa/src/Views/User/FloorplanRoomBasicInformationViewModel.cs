/*
 * Holds the details of one room and the actions a user can take on it from a separate view. Init
 * copies a BookRoomSelectorItemViewModel into change-notifying properties and stores the room id,
 * selected date and two callbacks. It then maps the ItemStatus to a status text and to
 * BookEnabled; for a booked room it replaces that text with the result of a server query. The
 * close, book and more-info commands share an IsBusy guard, send "AutoResetPulse" and close the
 * view through Navigator. The book and more-info commands then call their stored callback with the
 * room id. IsAvailable checks a time range for overlap against the room's availability items.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class FloorplanRoomBasicInformationViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by Init. The book and more-info commands invoke these callbacks directly, so
        /// Init must run before either command fires.
        /// </summary>
        private Func<int, Task> _onBookRoomCommand;
        private Func<int, Task> _onMoreInfoCommand;
        private int _roomId;
        /// <summary>
        /// A plain field, so changing it raises no property notification. GetItemStatusString reads
        /// the value passed to it, not this field.
        /// </summary>
        public ItemStatus RoomItemStatus;
        /// <summary>
        /// The booking date sent to the server query when the status is Booked. Init must set it
        /// before the status is mapped.
        /// </summary>
        public DateTime _selectedDate; 

        /// <summary>
        /// Bundles everything Init reads. Init dereferences RoomInfo without a check, so RoomInfo
        /// must not be null.
        /// </summary>
        public class InitObj
        {
            public BookRoomSelectorItemViewModel RoomInfo { get; set; }
            public Func<int, Task> OnBookRoomCommand { get; set; }
            public Func<int, Task> OnMoreInfoCommand { get; set; }
            public ItemStatus ItemStatus { get; set; }
            public DateTime selectedDate { get; set; }
        }
        /// <summary>
        /// Each command wraps an async handler. All three handlers return early while IsBusy is
        /// set, so only one of them runs at a time.
        /// </summary>
        public FloorplanRoomBasicInformationViewModel()
        {
            CloseCommand = new Command(async () => await OnCloseAsync());
            BookRoomCommand = new Command(async () => await OnBookSiteAsync());
            MoreInfoCommand = new Command(async () => await OnMoreInfoAsync());
        }

        private bool _hasDisabledAccess;

        public bool HasDisabledAccess
        {
            get => _hasDisabledAccess;
            private set
            {
                // Like the other setters here, this one returns on an equal value, so bindings are
                // notified only on a real change.
                if (_hasDisabledAccess == value) return;
                _hasDisabledAccess = value;
                OnPropertyChanged();
            }
        }

        private bool _hasVideoConference;

        public bool HasVideoConference
        {
            get => _hasVideoConference;
            private set
            {
                if (_hasVideoConference == value) return;
                _hasVideoConference = value;
                OnPropertyChanged();
            }
        }

        private bool _hasProjector;

        public bool HasProjector
        {
            get => _hasProjector;
            private set
            {
                if (_hasProjector == value) return;
                _hasProjector = value;
                OnPropertyChanged();
            }
        }

        private string _capacity;

        public string Capacity
        {
            get => _capacity;
            private set
            {
                if (string.Equals(_capacity, value, StringComparison.Ordinal)) return;
                _capacity = value;
                OnPropertyChanged();
            }
        }

        private bool _isBusy;

        public bool IsBusy
        {
            get => _isBusy;
            // Set by each command handler. It blocks a second tap until Navigator.Close and any
            // callback call have returned.
            private set
            {
                if (_isBusy == value) return;
                _isBusy = value;
                OnPropertyChanged();
            }
        }

        private bool _showDisabledAccess;

        public bool ShowDisabledAccess
        {
            get => _showDisabledAccess;
            private set
            {
                if (_showDisabledAccess == value) return;
                _showDisabledAccess = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Computed from ImageUri. It raises no notification of its own, so the ImageUri setter
        /// raises one for it.
        /// </summary>
        public bool ShowImage => !string.IsNullOrEmpty(ImageUri);

        private bool _bookEnabled;

        public bool BookEnabled
        {
            get => _bookEnabled;
            // Unlike the other properties, this setter is public. GetItemStatusString sets it for
            // every status it maps.
            set
            {
                if (_bookEnabled == value) return;
                _bookEnabled = value;
                OnPropertyChanged();
            }
        }

        private AvailabilityBookingModel[] _availabilityItems;

        public AvailabilityBookingModel[] AvailabilityItems
        {
            get => _availabilityItems;
            private set
            {
                // Equals on arrays compares references, so a new array with the same contents
                // still raises a notification.
                if (Equals(_availabilityItems, value))
                    return;

                _availabilityItems = value;
                OnPropertyChanged();
            }
        }

        private SharedAvailabilityOffset _availabilityOffset;

        public SharedAvailabilityOffset SharedAvailabilityOffset
        {
            get => _availabilityOffset;
            set
            {
                if (Equals(_availabilityOffset, value))
                    return;

                _availabilityOffset = value;
                OnPropertyChanged();
            }
        }

        private string _siteArea;

        public string Area
        {
            get => _siteArea;
            private set
            {
                if (string.Equals(_siteArea, value, StringComparison.Ordinal)) return;
                _siteArea = value;
                OnPropertyChanged();
            }
        }

        private string _imageUri;

        public string ImageUri
        {
            get => _imageUri;
            private set
            {
                if (string.Equals(_imageUri, value, StringComparison.Ordinal)) return;
                _imageUri = value;
                // Raised before the notification for ImageUri itself, so bindings to ShowImage
                // pick up the new image state too.
                OnPropertyChanged(nameof(ShowImage));
                OnPropertyChanged();
            }
        }

        private string _siteName;

        public string Name
        {
            get => _siteName;
            private set
            {
                if (string.Equals(_siteName, value, StringComparison.Ordinal)) return;
                _siteName = value;
                OnPropertyChanged();
            }
        }

        private string _roomState;

        public string RoomStatus
        {
            get => _roomState;
            private set
            {
                if (string.Equals(_roomState, value, StringComparison.Ordinal)) return;
                _roomState = value;
                OnPropertyChanged();
            }
        }

        private TimeSpan _availabilityEndTime;

        public TimeSpan AvailabilityEndTime
        {
            get => _availabilityEndTime;
            private set
            {
                if (TimeSpan.Equals(_availabilityEndTime, value)) return;
                _availabilityEndTime = value;
                OnPropertyChanged();
            }
        }

        private TimeSpan _availabilityStartTime;

        public TimeSpan AvailabilityStartTime
        {
            get => _availabilityStartTime;
            private set
            {
                if (TimeSpan.Equals(_availabilityStartTime, value)) return;
                _availabilityStartTime = value;
                OnPropertyChanged();
            }
        }

        public ICommand CloseCommand { get; }
        public ICommand MoreInfoCommand { get; }
        public ICommand BookRoomCommand { get; }

        /// <summary>
        /// Returns false when the range is reversed. An empty range (start equal to end) goes on to
        /// the overlap test. With no availability items, any forward range counts as available.
        /// </summary>
        public bool IsAvailable(TimeSpan startTime, TimeSpan endTime)
        {
            if (startTime > endTime)
                return false;

            if
            (
                AvailabilityItems == null ||
                !AvailabilityItems.Any()
            )
            {
                return true;
            }

            // Ranges are treated as half-open, so ranges that only touch do not collide. Example:
            // an item from 09:00 to 10:00 and a request from 10:00 to 11:00 give 10:00 > 10:00,
            // which is false, so the room is available. A request from 09:30 to 10:30 gives 10:00
            // > 09:30 and 09:00 < 10:30, an overlap, so the result is false.
            return
                !AvailabilityItems.Any(i =>
                    i.EndTime_MidnightSafe > startTime &&
                    i.StartTime < endTime
                );
        }

        public void Init(InitObj initObj)
        {
            ShowDisabledAccess = initObj.RoomInfo.ShowDisabledAccess;
            HasDisabledAccess = initObj.RoomInfo.HasDisabledAccess;
            HasVideoConference = initObj.RoomInfo.HasVideoConference;
            HasProjector = initObj.RoomInfo.HasProjector;
            Capacity = initObj.RoomInfo.Capacity;
            ImageUri = initObj.RoomInfo.ImageUri;
            Name = initObj.RoomInfo.Name;
            Area = initObj.RoomInfo.Area;
            AvailabilityItems = initObj.RoomInfo.AvailabilityItems;
            AvailabilityStartTime = initObj.RoomInfo.AvailabilityStartTime;
            AvailabilityEndTime = initObj.RoomInfo.AvailabilityEndTime;
            SharedAvailabilityOffset = initObj.RoomInfo.SharedAvailabilityOffset;
            // _roomId and _selectedDate must be assigned before GetItemStatusString runs, because
            // its Booked branch queries the server with them.
            _roomId = initObj.RoomInfo.Id;
            _onBookRoomCommand = initObj.OnBookRoomCommand;
            _onMoreInfoCommand = initObj.OnMoreInfoCommand;
            RoomItemStatus = initObj.ItemStatus;
            _selectedDate = initObj.selectedDate;
            // The returned task is not awaited. For a Booked room, Init returns while the query is
            // still running, and RoomStatus changes again when the query completes.
            GetItemStatusString(RoomItemStatus);
        }

        /// <summary>
        /// Closes the view first and then hands the room id to the more-info callback. The
        /// callback's task is not awaited, so IsBusy is cleared as soon as the callback returns
        /// that task.
        /// </summary>
        private async Task OnMoreInfoAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Sent before the view closes, on every command path.
                MessageService.Send("AutoResetPulse");
                await Navigator.Close();
                _onMoreInfoCommand.Invoke(_roomId);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Same order as the more-info command: guard, message, close, then the book callback with
        /// the room id.
        /// </summary>
        private async Task OnBookSiteAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                MessageService.Send("AutoResetPulse");
                await Navigator.Close();
                _onBookRoomCommand.Invoke(_roomId);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Only closes the view. No callback runs, so Init is not required for this command.
        /// </summary>
        private async Task OnCloseAsync()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                MessageService.Send("AutoResetPulse");
                await Navigator.Close();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Maps each status to a display text and to whether booking is allowed. For example,
        /// Unbooked gives "Free to be booked" with booking enabled. Any status not listed gives an
        /// empty text with booking enabled.
        /// </summary>
        private async Task GetItemStatusString(ItemStatus itemStatus)
        {
            if (itemStatus == ItemStatus.Covid)
            {
                RoomStatus = "Unavailable due to social distancing measures";
                BookEnabled = false;
            }
            else if (itemStatus == ItemStatus.Restricted)
            {
                RoomStatus = "Unavailable due to restrictions";
                BookEnabled = false;
            }
            else if (itemStatus == ItemStatus.AssignedToMe || itemStatus == ItemStatus.BookedForMe)
            {
                RoomStatus = "This is your booking";
                BookEnabled = true;
            }
            else if (itemStatus == ItemStatus.Assigned)
            {
                RoomStatus = "Currently assigned to another person";
                BookEnabled = false;
            }
            else if (itemStatus == ItemStatus.Private || itemStatus == ItemStatus.Unavailable)
            {
                RoomStatus = "Currently unavailable";
                BookEnabled = false;
            }
            else if (itemStatus == ItemStatus.Unbooked)
            {
                RoomStatus = "Free to be booked";
                BookEnabled = true;
            }
            else if (itemStatus == ItemStatus.Booked)
            {
                // A placeholder shown while the query runs. The BookedFor text from the response
                // then replaces it. The finally block enables booking even when the query throws,
                // and that exception surfaces only in the unawaited task.
                RoomStatus = "Booked by others during the day";
                try
                {
                   RoomStatus = (await GetBookedFor(_selectedDate, EntityType.Room, _roomId)).BookedFor;
                }
                finally
                {
                    BookEnabled = true;
                }
            }
            else
            {
                RoomStatus = "";
                BookEnabled = true;
            }
        }

        /// <summary>
        /// Resolves the query through ServiceLocator, fills in the date, the entity type as its
        /// integer value and the id, runs it, and returns its Response. ConfigureAwait(false)
        /// applies only inside this method; a caller that awaits normally resumes on its own
        /// captured context.
        /// </summary>
        public async Task<EntityBookedForQuery.ResponseModel> GetBookedFor(DateTime selectedDate, EntityType EntityType, int EntityId)
        {
            EntityBookedForQuery query = ServiceLocator.Current.Resolve<EntityBookedForQuery>();
            query.bookingDate = selectedDate;
            query.EntityTypeId = (int)EntityType;
            query.EntityId = EntityId;
            await query.Execute().ConfigureAwait(false);
            return query.Response;
        }
    }
}
