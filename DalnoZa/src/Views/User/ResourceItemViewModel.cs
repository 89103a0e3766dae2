/*
 * Holds a resource's type, detail and display order for binding. Display combines the type and
 * detail into one string. Setting either part raises a change notice for Display as well as for
 * the part itself, so bound text refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalnoZa.Views.User
{
    public class ResourceItemViewModel : INotifyPropertyChanged
    {
        public string ResourceType { get => resourceType; set => SetProperty(ref resourceType, value, onChanged: () => OnPropertyChanged(nameof(Display))); }
        string resourceType;

        public string ResourceDetail { get => resourceDetail; set => SetProperty(ref resourceDetail, value, onChanged: () => OnPropertyChanged(nameof(Display))); }
        string resourceDetail;

        public string Display
        {
            // Joins the parts only when both are non-empty. For example, type "Desk" with detail
            // "A12" gives "Desk - A12", type "Desk" with an empty detail gives "Desk", and both
            // null or empty gives an empty string.
            get
            {
                if (!(string.IsNullOrEmpty(ResourceType) || string.IsNullOrEmpty(ResourceDetail)))
                    return $"{ResourceType} - {ResourceDetail}";
                else if (!string.IsNullOrEmpty(ResourceType))
                    return ResourceType;
                else if (!string.IsNullOrEmpty(ResourceDetail))
                    return ResourceDetail;
                else
                    return string.Empty;
            }
        }

        public int DisplayOrder { get => displayOrder; set => SetProperty(ref displayOrder, value); }
        int displayOrder;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns false and raises nothing when the value equals the stored one. Otherwise it
        /// stores the value, then runs onChanged, so Display is notified before the property
        /// itself.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "", Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
