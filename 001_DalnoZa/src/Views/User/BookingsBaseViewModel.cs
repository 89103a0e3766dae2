using System.ComponentModel;

namespace DalnoZa.Views.User
{
    public class BookingsBaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Nothing here raises this; setters woven by Fody in derived classes do.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
