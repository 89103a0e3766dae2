using System;
using System.Windows.Input;
using PropertyChanged;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// One entry of the side menu. Tapping it runs TappedCommand with the entry itself; an entry
    /// with no ViewModelType (logout) navigates nowhere.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class MenuItemViewModel
    {
        public string Name { get; set; }
        public string Icon { get; set; }
        public Type ViewModelType { get; set; }
        public ICommand TappedCommand { get; set; }
        public bool IsVisible { get; set; }
        public bool IsSelected { get; set; }
    }
}
