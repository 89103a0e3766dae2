/*
 * Bindable view model that carries only the display name of a list group.
 */
using PropertyChanged;
using System.ComponentModel;

namespace DalnoZa.Views.Shared.Lists
{
    public class ListGroupViewModel : INotifyPropertyChanged
    {
        public string Name { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
