/*
 * Holds a search group's name for data binding, and raises PropertyChanged only when the stored
 * value actually changes.
 */
using System;
using System.ComponentModel;

namespace DalnoZa.Views.Floor
{
    public class SearchGroupViewModel : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return name; }
            set
            {
                // The ordinal comparison counts a case-only edit as a change, while two nulls
                // compare equal and raise nothing.
                if (string.Equals(name, value, StringComparison.Ordinal)) { return; }
                name = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }
        private String name;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy stops an unsubscribe on another thread from nulling the delegate
            // between the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, eventArgs);
            }
        }
    }
}
