using PropertyChanged;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// PropertyChanged is never raised by hand here. PropertyChanged.Fody weaves the raise into
    /// each property setter because the class implements INotifyPropertyChanged. Each setter
    /// returns early on an equal value, so assigning the same value again raises no notification.
    /// </summary>
    public class BookRoomSelectorItemViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Information pressed.
        /// </summary>
        ICommand informationTappedCommand;

        /// <summary>
        /// Gets or sets the information tapped command.
        /// </summary>
        /// <value>The information tapped command.</value>
        public ICommand InformationTappedCommand
        {
            get => informationTappedCommand;
            set
            {

                // If there has been no change, do nothing.
                if (object.Equals(informationTappedCommand, value))
                {
                    // object.Equals compares commands by reference unless the command type
                    // overrides Equals. Only the same instance is skipped, and any other instance
                    // replaces it.
                    return;
                }

                // Set the value.
                informationTappedCommand = value;
            }
        }

        /// <summary>
        /// Tapped command field.
        /// </summary>
        ICommand tappedCommand;

        /// <summary>
        /// The command that executes when the item has been tapped.
        /// </summary>
        public ICommand TappedCommand
        {
            get => tappedCommand;
            set
            {

                // If there has been no change, do nothing.
                if (object.Equals(tappedCommand, value))
                {
                    return;
                }

                // Set the value.
                tappedCommand = value;
            }
        }

        /// <summary>
        /// Id field.
        /// </summary>
        int id;

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id
        {
            get => id;
            set
            {

                // If there has been no change, do nothing.
                if (id == value)
                {
                    return;
                }

                // Set the value.
                id = value;
            }
        }

        /// <summary>
        /// Image URI field.
        /// </summary>
        string imageUri;

        /// <summary>
        /// Gets or sets the image URI.
        /// </summary>
        /// <value>The image URI.</value>
        public string ImageUri
        {
            get => imageUri;
            // A change here is also reported for ShowImage through its DependsOn attribute, since
            // ShowImage has no setter of its own.
            set
            {

                // If there has been no change, do nothing.
                if (string.Equals(imageUri, value))
                {
                    // string.Equals is ordinal, and null differs from an empty string. Switching
                    // between the two counts as a change, though ShowImage is false for both. A
                    // whitespace-only value makes ShowImage true.
                    return;
                }

                // Set the value.
                imageUri = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:DalnoZa.Views.User.BookRoomSelectorItemViewModel"/> show image.
        /// </summary>
        /// <value><c>true</c> if show image; otherwise, <c>false</c>.</value>
        [DependsOn(nameof(ImageUri))]
        public bool ShowImage => !string.IsNullOrEmpty(ImageUri);

        /// <summary>
        /// Area field.
        /// </summary>
        string area;

        /// <summary>
        /// Gets or sets the area.
        /// </summary>
        /// <value>The area.</value>
        public string Area
        {
            get => area;
            set
            {

                // If there has been no change, do nothing.
                if (string.Equals(area, value))
                {
                    return;
                }

                // Set the value.
                area = value;
            }
        }

        /// <summary>
        /// Name field.
        /// </summary>
        string name;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get => name;
            set
            {

                // If there has been no change, do nothing.
                if (string.Equals(name, value))
                {
                    // The comparison is case-sensitive, so replacing "Room A" with "room a" is
                    // stored and notified.
                    return;
                }

                // Set the value.
                name = value;
            }
        }

        /// <summary>
        /// Capacity field.
        /// </summary>
        string capacity;

        /// <summary>
        /// Gets or sets the capacity.
        /// </summary>
        /// <value>The capacity.</value>
        public string Capacity
        {
            get => capacity;
            set
            {

                // If there has been no change, do nothing.
                if (string.Equals(capacity, value))
                {
                    // Capacity is held as text, so "10" and "010" count as different values.
                    return;
                }

                // Set the value.
                capacity = value;
            }
        }

        /// <summary>
        /// Has disabled access field.
        /// </summary>
        bool hasDisabledAccess;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:DalnoZa.Views.User.BookRoomSelectorItemViewModel"/> has disabled access.
        /// </summary>
        /// <value><c>true</c> if has disabled access; otherwise, <c>false</c>.</value>
        public bool HasDisabledAccess
        {
            get => hasDisabledAccess;
            set
            {

                // If there has been no change, do nothing.
                if (hasDisabledAccess == value)
                {
                    return;
                }

                // Set the value.
                hasDisabledAccess = value;
            }
        }

        /// <summary>
        /// Show disabled access field.
        /// </summary>
        bool showDisabledAccess;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:DalnoZa.Views.User.BookRoomSelectorItemViewModel"/> show disabled access.
        /// </summary>
        /// <value><c>true</c> if show disabled access; otherwise, <c>false</c>.</value>
        public bool ShowDisabledAccess
        {
            get => showDisabledAccess;
            set
            {

                // If there has been no change, do nothing.
                if (showDisabledAccess == value)
                {
                    // Nothing in this class ties this flag to HasDisabledAccess. Each one is set
                    // on its own.
                    return;
                }

                // Set the value.
                showDisabledAccess = value;
            }
        }

        /// <summary>
        /// Has projector field.
        /// </summary>
        bool hasProjector;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:DalnoZa.Views.User.BookRoomSelectorItemViewModel"/> has projector.
        /// </summary>
        /// <value><c>true</c> if has projector; otherwise, <c>false</c>.</value>
        public bool HasProjector
        {
            get => hasProjector;
            set
            {

                // If there has been no change, do nothing.
                if (hasProjector == value)
                {
                    return;
                }

                // Set the value.
                hasProjector = value;
            }
        }

        /// <summary>
        /// Has video conference field.
        /// </summary>
        bool hasVideoConference;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:DalnoZa.Views.User.BookRoomSelectorItemViewModel"/> has video conference.
        /// </summary>
        /// <value><c>true</c> if has video conference; otherwise, <c>false</c>.</value>
        public bool HasVideoConference
        {
            get => hasVideoConference;
            set
            {

                // If there has been no change, do nothing.
                if (hasVideoConference == value)
                {
                    return;
                }

                // Set the value.
                hasVideoConference = value;
            }
        }

        /// <summary>
        /// Availability items field.
        /// </summary>
        Controls.AvailabilityBookingModel[] availabilityItems;

        /// <summary>
        /// Gets or sets the availability items.
        /// </summary>
        /// <value>The availability items.</value>
        public Controls.AvailabilityBookingModel[] AvailabilityItems
        {
            get => availabilityItems;
            // Arrays compare by reference. Assigning a new array holding the same bookings counts
            // as a change. Editing elements of the current array in place raises nothing, and only
            // the next IsAvailable call sees it.
            set
            {

                // If there has been no change, do nothing.
                if (object.Equals(availabilityItems, value))
                {
                    return;
                }

                // Set the value.
                availabilityItems = value;
            }
        }

        /// <summary>
        /// Availability start time field.
        /// </summary>
        TimeSpan availabilityStartTime;

        /// <summary>
        /// Gets or sets the availability start time.
        /// </summary>
        /// <value>The availability start time.</value>
        public TimeSpan AvailabilityStartTime
        {
            get => availabilityStartTime;
            set
            {

                // If there has been no change, do nothing.
                if (TimeSpan.Equals(availabilityStartTime, value))
                {
                    // TimeSpan equality compares ticks, so one hour and sixty minutes are the same
                    // value and the assignment is skipped.
                    return;
                }

                // Set the value.
                availabilityStartTime = value;
            }
        }

        /// <summary>
        /// Availability end time field.
        /// </summary>
        TimeSpan availabilityEndTime;

        /// <summary>
        /// Gets or sets the availability end time.
        /// </summary>
        /// <value>The availability end time.</value>
        public TimeSpan AvailabilityEndTime
        {
            get => availabilityEndTime;
            set
            {

                // If there has been no change, do nothing.
                if (TimeSpan.Equals(availabilityEndTime, value))
                {
                    return;
                }

                // Set the value.
                availabilityEndTime = value;
            }
        }

        /// <summary>
        /// Shared availability offset field.
        /// </summary>
        SharedAvailabilityOffset sharedAvailabilityOffset;

        /// <summary>
        /// Gets or sets the shared availability offset.
        /// </summary>
        /// <value>The shared availability offset.</value>
        public SharedAvailabilityOffset SharedAvailabilityOffset
        {
            get => sharedAvailabilityOffset;
            set
            {

                // If there has been no change, do nothing.
                if (object.Equals(sharedAvailabilityOffset, value))
                {
                    // object.Equals treats two nulls as equal and otherwise defers to the offset
                    // type's own Equals.
                    return;
                }

                // Set the value.
                sharedAvailabilityOffset = value;
            }
        }

        /// <summary>
        /// Determines whether availability is the specified start and end time combination.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is available the specified startTime endTime; otherwise, <c>false</c>.
        /// </returns>
        /// <param name="startTime">Start time.</param>
        /// <param name="endTime">End time.</param>
        public bool IsAvailable(TimeSpan startTime, TimeSpan endTime)
        {

            // Check that the startTime is less than or equal to endTime
            if (startTime > endTime)
            {
                // A reversed range is never available. Equal start and end pass this check and go
                // on to the overlap test.
                return false;
            }

            // Check that there are any items
            if (AvailabilityItems == null || AvailabilityItems.Length == 0)
            {
                // With no bookings every range that passed the check above is free. Otherwise the
                // check below treats ranges as half-open, so touching ends do not clash. A booking
                // 09:00–10:00 against a request 10:00–11:00 gives 10:00 > 10:00 false, so the room
                // is available. Against 09:30–10:30 it gives 10:00 > 09:30 and 09:00 < 10:30,
                // which is a conflict. A zero-length request at 10:00 clashes with a booking
                // 09:00–11:00, but one at 09:00 does not.
                return true;
            }

            // Return if there is any item in the array where the endTime is greater than our
            // startTime and where our endTime is greater than the item start time - if so
            // we have a conflict so return false. Otherwise return true.
            return !AvailabilityItems.Any(i => i.EndTime_MidnightSafe > startTime &&
                                               i.StartTime < endTime);
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
