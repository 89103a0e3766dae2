using System.ComponentModel;

namespace DalnoZa.Views.User
{
    public class BookingsBaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised through OnPropertyChanged, by setters woven by Fody in derived classes or written
        /// out in them.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
