/*
 * Holds one row of service information, a day and its description, for data binding. It raises
 * PropertyChanged only when either text actually changes. Enabled is computed from Description
 * rather than stored, so the Description setter announces both.
 */
using System;
using System.ComponentModel;

namespace DalnoZa.Views.User
{
    public class ServiceItemViewModel : INotifyPropertyChanged
    {
        string day;
        public string Day
        {
            get { return day; }
            set
            {
                // The comparison is ordinal, so texts that differ only by letter case still count
                // as a change and notify.
                if (string.Equals(day, value, StringComparison.Ordinal))
                {
                    return;
                }

                day = value;
                OnPropertyChanged("Day");
            }
        }

        string description;
        public string Description
        {
            get { return description; }
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                {
                    return;
                }

                description = value;
                // Enabled has no setter or field of its own, so its change must be raised here
                // whenever Description changes.
                OnPropertyChanged("Enabled");
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// False only when Description equals the not-enabled resource string exactly. Any other
        /// text, including null, reads as enabled.
        /// </summary>
        public bool Enabled => Description != Resources.Strings.ServiceInfo_NotEnabled;

        /// <summary>
        /// NonSerialized targets the event's backing field, so subscribers are not serialized along
        /// with the item.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising the event when no one has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
