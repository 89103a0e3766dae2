/*
 * Holds one search result's entity id, service type, area id, name and hint as bindable
 * properties. Each setter compares the new value with the stored one, stores it only if it
 * differs, and then raises PropertyChanged through NotifyOfPropertyChange.
 */
using DalnoZa.Data.Sql;
using PropertyChanged;
using System;
using System.ComponentModel;

namespace DalnoZa.Views.Floor
{
    public class SearchItemViewModel : INotifyPropertyChanged
    {
        private int _entityId;
        private ServiceType _serviceType;
        private int _areaId;
        private string _name;
        private string _hint;

        /// <summary>
        /// Raised only from NotifyOfPropertyChange, once for each setter call that actually changes
        /// a value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public int EntityId
        {
            get => _entityId;
            set
            {
                // Returning early on an equal value means no event fires; setting EntityId to 5
                // when it is already 5 notifies no one.
                if (_entityId == value)
                {
                    return;
                }
                _entityId = value;

                NotifyOfPropertyChange(nameof(EntityId));
            }
        }

        public ServiceType ServiceType
        {
            get => _serviceType;
            set
            {
                if (_serviceType == value)
                {
                    return;
                }
                _serviceType = value;
                NotifyOfPropertyChange(nameof(ServiceType));
            }
        }
        public int AreaId
        {
            get => _areaId;
            set
            {
                if (_areaId == value)
                {
                    return;
                }
                _areaId = value;
                NotifyOfPropertyChange(nameof(AreaId));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                // The ordinal comparison counts "a" and "A" as different, so such a change raises
                // the event, while two nulls count as equal and raise nothing.
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                NotifyOfPropertyChange(nameof(Name));
            }
        }

        public string Hint
        {
            get => _hint;
            set
            {
                if (string.Equals(_hint, value, StringComparison.Ordinal))
                {
                    return;
                }
                _hint = value;
                NotifyOfPropertyChange(nameof(Hint));
            }
        }

        protected void NotifyOfPropertyChange(string propertyName)
        {
            // The null-conditional call skips raising when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
