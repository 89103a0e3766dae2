/*
 * Represents a selectable resource type with an id and a name. Selection changes are reported
 * through a callback supplied by the caller. Changing ResourceSelected invokes IsSelectedChanged
 * before raising PropertyChanged for ResourceSelected. Setting the current value again triggers
 * neither.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalnoZa.Views.User
{
    public class ResourceTypeItemViewModel : INotifyPropertyChanged
    {
        public int Id { get => id; set => SetProperty(ref id, value); }
        int id;

        public string ResourceType { get => resourceType; set => SetProperty(ref resourceType, value); }
        string resourceType;

        public bool ResourceSelected { get => resourceSelected; set => SetProperty(ref resourceSelected, value, onChanged: OnResourceSelectedChanged); }
        bool resourceSelected;

        /// <summary>
        /// The callback carries no argument, so it does not say which item changed.
        /// </summary>
        public Action IsSelectedChanged { get => isSelectedChanged; set => SetProperty(ref isSelectedChanged, value); }
        Action isSelectedChanged;

        /// <summary>
        /// Public, so calling it directly fires the callback without any selection change.
        /// </summary>
        public void OnResourceSelectedChanged()
        {
            IsSelectedChanged?.Invoke();
        }

        public event PropertyChangedEventHandler PropertyChanged;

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
