/*
 * Holds one quick-add menu entry: its text, icon, a view model type and a tap command.
 */
using System;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    public class QuickAddMenuItemViewModel : INotifyPropertyChanged
    {
        public string Description { get; set; }
        public string Icon { get; set; }
        public Type ViewModelType { get; set; }
        public System.Windows.Input.ICommand TappedCommand { get; set; }

        /// <summary>
        /// Declared to satisfy INotifyPropertyChanged; no code in this class raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
