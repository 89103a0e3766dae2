/*
 * Holds a group's name for binding; Name is a plain auto-property, so setting it raises no
 * PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalnoZa.Views.User
{
    public class DeviceGroupViewModel : INotifyPropertyChanged
    {
        #region Properties

        public string Name { get; set; }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
