/*
 * Holds the bindable state of one desk entry in a booking selector: its commands, identity, image,
 * area, name, equipment flags, availability window, booked slots and day-length selections. Each
 * property setter compares the new value with the stored field, returns early if they are equal,
 * and otherwise stores it and raises PropertyChanged through the private overload, which fills in
 * the caller's name. IsAvailable reads AvailabilityItems to decide whether a requested time range
 * overlaps any booked slot.
 */
using DalnoZa.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    // INotifyPropertyChanged is used because you can't update the properties of objects within an
    // ObservableCollection - the firing of the CollectionChanged event is required to notify Xamarin
    // about changes to the collection. See https://stackoverflow.com/a/14713151 for a nice explanation.
    public class BookDeskSelectorItemViewModel : INotifyPropertyChanged
    {
        public ICommand InformationTappedCommand
        {
            get => _informationTappedCommand;
            set
            {
                // The static Equals returns true when both values are null, so assigning null over
                // null raises no notification; otherwise it defers to the command's own Equals.
                if (Equals(_informationTappedCommand, value))
                    return;
                _informationTappedCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand TappedCommand
        {
            get => _tappedCommand;
            set
            {
                if (Equals(_tappedCommand, value))
                    return;
                _tappedCommand = value;
                OnPropertyChanged();
            }
        }

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged();
            }
        }

        public string ImageUri
        {
            get => _imageUri;
            set
            {
                // string.Equals is ordinal and case-sensitive, and treats null and empty as
                // different, so switching between them still raises both notifications even though
                // ShowImage stays false.
                if (string.Equals(_imageUri, value))
                    return;
                _imageUri = value;
                // ShowImage is computed and has no setter of its own, so this setter raises its
                // change; the field is already updated, so a binding that re-reads ShowImage here
                // sees the new value.
                OnPropertyChanged(nameof(ShowImage));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True for any non-empty string, including whitespace only; false for null or empty.
        /// </summary>
        public bool ShowImage => !string.IsNullOrEmpty(ImageUri);

        public string Area
        {
            get => _area;
            set
            {
                if (string.Equals(_area, value))
                    return;
                _area = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value))
                    return;
                _name = value;
                OnPropertyChanged();
            }
        }

        public bool HasDisabledAccess
        {
            get => _disabledAccess;
            set
            {
                if (_disabledAccess == value)
                    return;
                _disabledAccess = value;
                OnPropertyChanged();
            }
        }

        public bool ShowDisabledAccess
        {
            get => _showDisabledAccess;
            set
            {
                if (_showDisabledAccess == value)
                    return;
                _showDisabledAccess = value;
                OnPropertyChanged();
            }
        }

        public bool HasNetwork
        {
            get => _hasNetwork;
            set
            {
                if (_hasNetwork == value)
                    return;
                _hasNetwork = value;
                OnPropertyChanged();
            }
        }

        public bool HasPC
        {
            get => _hasPC;
            set
            {
                if (_hasPC == value)
                    return;
                _hasPC = value;
                OnPropertyChanged();
            }
        }

        public TimeSpan AvailabilityStartTime
        {
            get => _availabilityStartTime;
            set
            {
                // TimeSpan equality compares ticks, so two values that differ only below a
                // millisecond still count as a change.
                if (TimeSpan.Equals(_availabilityStartTime, value))
                    return;
                _availabilityStartTime = value;
                OnPropertyChanged();
            }
        }

        public TimeSpan AvailabilityEndTime
        {
            get => _availabilityEndTime;
            set
            {
                if (TimeSpan.Equals(_availabilityEndTime, value))
                    return;
                _availabilityEndTime = value;
                OnPropertyChanged();
            }
        }

        public SharedAvailabilityOffset SharedAvailabilityOffset
        {
            get => _sharedAvailabilityOffset;
            set
            {
                if (object.Equals(_sharedAvailabilityOffset, value))
                    return;
                _sharedAvailabilityOffset = value;
                OnPropertyChanged();
            }
        }

        public AvailabilityBookingModel[] AvailabilityItems
        {
            get => _availabilityItems;
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical
                // contents still notifies, while changing elements of the current array in place
                // raises nothing; bindings only see updates when a different array is assigned.
                if (object.Equals(_availabilityItems, value))
                    return;
                _availabilityItems = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Nothing in this class keeps IsAllDaySelected and IsHalfDaySelected exclusive; each is
        /// set and notified on its own.
        /// </summary>
        public bool IsAllDaySelected
        {
            get => _isAllDaySelected;
            set
            {
                if (_isAllDaySelected == value)
                    return;
                _isAllDaySelected = value;
                OnPropertyChanged();
            }
        }

        public bool IsHalfDaySelected
        {
            get => _isHalfDaySelected;
            set
            {
                if (_isHalfDaySelected == value)
                    return;
                _isHalfDaySelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The attribute targets the compiler-generated backing field, so subscribed handlers are
        /// left out if the object is serialized.
        /// </summary>
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;
        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters call this with no
        /// argument; ImageUri passes nameof(ShowImage) explicitly to notify for a different
        /// property.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns true when the requested range overlaps no booked item; equal start and end pass
        /// the first check and are tested like any other range.
        /// </summary>
        public bool IsAvailable(TimeSpan startTime, TimeSpan endTime)
        {
            // When selecting values in time pickers, it's possible for the end time to be before
            // start time - just treat this as unavailable.
            if (startTime > endTime)
                return false;

            // Note that an empty list means it's available
            if (AvailabilityItems == null || AvailabilityItems.Length == 0) return true;
            // Half-open overlap test: a slot conflicts only if it ends after the requested start
            // and starts before the requested end. With a booking 09:00-10:00, a request
            // 10:00-11:00 gives 10:00 > 10:00 false, so no conflict and the desk is available; a
            // request 09:30-10:30 gives 10:00 > 09:30 and 09:00 < 10:30, so it is unavailable.
            return !AvailabilityItems.Any(i => i.EndTime_MidnightSafe > startTime && i.StartTime < endTime);
        }

        private ICommand _informationTappedCommand;
        private ICommand _tappedCommand;
        private int _id;
        private string _imageUri;
        private string _area;
        private string _name;
        private bool _disabledAccess;
        private bool _showDisabledAccess;
        private bool _hasNetwork;
        private bool _hasPC;
        private TimeSpan _availabilityStartTime;
        private TimeSpan _availabilityEndTime;
        private SharedAvailabilityOffset _sharedAvailabilityOffset;
        private AvailabilityBookingModel[] _availabilityItems;
        private bool _isAllDaySelected;
        private bool _isHalfDaySelected;
    }
}
