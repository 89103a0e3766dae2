/*
 * Holds a resource type's id and name for binding. PropertyChanged is raised only when a setter
 * receives a value different from the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalnoZa.Views.User
{
    public class ResourceTypeViewModel : INotifyPropertyChanged
    {
        public int Id { get => id; set => SetProperty(ref id, value); }
        int id;

        public string ResourceType { get => resourceType; set => SetProperty(ref resourceType, value); }
        string resourceType;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the default equality comparer, so strings compare by value. Returns whether the
        /// value was stored and the notice raised.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
