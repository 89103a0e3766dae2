/*
 * Holds the bindable state of one parking space in a list. Each property setter compares the new
 * value with the stored one and calls RaisePropertyChanged only when they differ, so setting the
 * same value again notifies nobody. IsAvailable tests a requested time window against the space's
 * booked AvailabilityItems. AreaKey is the value held in Area, and its equality compares all three
 * of its fields.
 */
using System;
using System.Linq;
using System.Windows.Input;
using DalnoZa.Controls;

namespace DalnoZa.Views.User
{
    public class ParkingSpaceItemViewModel : ParkingItemViewModel
    {
        ICommand _TappedCommand;

        public ICommand TappedCommand
        {
            get { return _TappedCommand; }
            set
            {
                // Equals on a command is reference equality unless the command type overrides it.
                if (Equals(_TappedCommand, value)) return;
                _TappedCommand = value;
                RaisePropertyChanged(() => TappedCommand);
            }
        }

        private int _Id;

        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value) return;
                _Id = value;
                RaisePropertyChanged(() => Id);
            }
        }
        
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set
            {
                // Ordinal comparison is case- and culture-sensitive, so "A1" and "a1" count as
                // different names. string.Equals also handles null on either side.
                if (string.Equals(_Name, value, StringComparison.Ordinal)) return;
                _Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        private bool _IsDisabledParking;

        public bool IsDisabledParking
        {
            get { return _IsDisabledParking; }
            set
            {
                if (_IsDisabledParking == value) return;
                _IsDisabledParking = value;
                RaisePropertyChanged(() => IsDisabledParking);
            }
        }

        private bool _IsElectricCharging;

        public bool IsElectricCharging
        {
            get { return _IsElectricCharging; }
            set
            {
                if (_IsElectricCharging == value) return;
                _IsElectricCharging = value;
                RaisePropertyChanged(() => IsElectricCharging);
            }
        }

        AvailabilityBookingModel[] _AvailabilityItems;

        public AvailabilityBookingModel[] AvailabilityItems
        {
            get { return _AvailabilityItems; }
            set
            {
                // Arrays compare by reference. Assigning a new array with the same contents still
                // notifies, but changing elements in place never does.
                if (Equals(_AvailabilityItems, value)) return;
                _AvailabilityItems = value;
                RaisePropertyChanged(() => AvailabilityItems);
            }
        }

        TimeSpan _AvailabilityStartTime;

        public TimeSpan AvailabilityStartTime
        {
            get { return _AvailabilityStartTime; }
            set
            {
                if (TimeSpan.Equals(_AvailabilityStartTime, value)) return;
                _AvailabilityStartTime = value;
                RaisePropertyChanged(() => AvailabilityStartTime);
            }
        }

        TimeSpan _AvailabilityEndTime;

        public TimeSpan AvailabilityEndTime
        {
            get { return _AvailabilityEndTime; }
            set
            {
                if (TimeSpan.Equals(_AvailabilityEndTime, value)) return;
                _AvailabilityEndTime = value;
                RaisePropertyChanged(() => AvailabilityEndTime);
            }
        }

        SharedAvailabilityOffset _SharedAvailabilityOffset;

        public SharedAvailabilityOffset SharedAvailabilityOffset
        {
            get { return _SharedAvailabilityOffset; }
            set
            {
                if (Equals(_SharedAvailabilityOffset, value)) return;
                _SharedAvailabilityOffset = value;
                RaisePropertyChanged(() => SharedAvailabilityOffset);
            }
        }

        /// <summary>
        /// Returns true when no availability item overlaps the window. Items are treated as
        /// half-open, so edges that touch do not clash.
        /// </summary>
        public bool IsAvailable(TimeSpan startTime, TimeSpan endTime)
        {
            // A reversed window is never available. An equal start and end passes this check and
            // is tested as a single instant.
            if (startTime > endTime)
                return false;

            // With no items at all, every valid window is free.
            if (AvailabilityItems == null || AvailabilityItems.Length == 0)
                return true;

            // This is the overlap test. With an item from 09:00 to 11:00, a request from 11:00 to
            // 12:00 is free because 11:00 > 11:00 is false. A request from 10:00 to 12:00 clashes
            // because 11:00 > 10:00 and 09:00 < 12:00.
            return !AvailabilityItems.Any(i => i.EndTime_MidnightSafe > startTime && i.StartTime < endTime);
        }

        private int _DisplayOrder;

        public int DisplayOrder
        {
            get { return _DisplayOrder; }
            set
            {
                if (_DisplayOrder == value) return;
                _DisplayOrder = value;
                RaisePropertyChanged(() => DisplayOrder);
            }
        }

        AreaKey _Area;

        public AreaKey Area
        {
            get { return _Area; }
            set
            {
                // AreaKey inherits Tuple equality, so a new key with the same id, order and name
                // counts as unchanged.
                if (Equals(_Area, value)) return;
                _Area = value;
                RaisePropertyChanged(() => Area);
            }
        }
    }

    /// <summary>
    /// Inherits Equals and GetHashCode over all three items from Tuple, so it works as a grouping
    /// or dictionary key. The properties give the items readable names.
    /// </summary>
    public class AreaKey : Tuple<int, int, string>
    {
        public int Id => Item1;
        public int DisplayOrder => Item2;
        public string Name => Item3;

        public AreaKey(int id, int displayOrder, string name) : base(id, displayOrder, name) { }
    }
}
