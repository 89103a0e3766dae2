/*
 * Holds one discovered printer for display in the picker list and reports changes through
 * INotifyPropertyChanged. Every setter returns early when the value is unchanged, so
 * PropertyChanged fires only on real changes, with the property name filled in by
 * CallerMemberName.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DalnoZa.Views.CheckIn
{
    public class PrinterItemViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Model 
        {
            get => _model;
            set 
            {
                // string.Equals and the == used by the other setters both compare ordinally, so
                // null equals null and a difference only in case still counts as a change.
                if(string.Equals(_model, value))
                    return;

                _model = value;
                RaisePropertyChanged();
            }
        }
        string _model;

        public string Location 
        {
            get => _location;
            set 
            {
                if (_location == value)
                    return;

                _location = value;
                RaisePropertyChanged();
            }
        }
        string _location;

        public string UUID 
        {
            get => _uuid;
            set 
            {
                if (_uuid == value)
                    return;

                _uuid = value;
                RaisePropertyChanged();
            }
        }
        string _uuid;

        public string PrintUrl 
        {
            get => _printUrl;
            set 
            {
                if (_printUrl == value)
                    return;

                _printUrl = value;
                RaisePropertyChanged();
            }
        }
        string _printUrl;

        /// <summary>
        /// Set by the discovery view model, which makes it true only on the item that is the
        /// current selection.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set 
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged();
            }
        }
        bool _isSelected;

        public ICommand SelectCommand 
        {
            get => _selectCommand;
            set 
            {
                if(Equals(_selectCommand, value))
                    return;

                _selectCommand = value;
                RaisePropertyChanged();
            }
        }
        ICommand _selectCommand;

        /// <summary>
        /// CallerMemberName supplies the name of the calling property, so setters call this with no
        /// argument.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
