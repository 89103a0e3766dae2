/*
 * Holds one printer's display and addressing values for binding (Model, Location, UUID and
 * PrintUrl) plus the command a row uses to select it. Every setter returns early when the value is
 * unchanged; otherwise it raises the change under the caller's property name.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    public class PrinterItemViewModel : ContentPage
    {
        private string _model;
        private string _location;
        private string _uuid;
        private string _printUrl;
        private ICommand _selectCommand;

        public string Model
        {
            get => _model;
            set
            {
                // string.Equals here is ordinal and case-sensitive, so a change of case alone
                // counts as a change, and two nulls count as equal.
                if (string.Equals(_model, value))
                {
                    return;
                }

                _model = value;
                OnPropertyChanged();
            }
        }

        public string Location
        {
            get => _location;
            set
            {
                if (string.Equals(_location, value))
                {
                    return;
                }

                _location = value;
                OnPropertyChanged();
            }
        }

        public string UUID
        {
            get => _uuid;
            set
            {
                if (string.Equals(_uuid, value))
                {
                    return;
                }

                _uuid = value;
                OnPropertyChanged();
            }
        }

        public string PrintUrl
        {
            get => _printUrl;
            set
            {
                if (string.Equals(_printUrl, value))
                {
                    return;
                }

                _printUrl = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The discovery view model sets this to its shared SelectPrinterCommand, so every item's
        /// row reaches the same handler.
        /// </summary>
        public ICommand SelectCommand
        {
            get => _selectCommand;
            set
            {
                if (Equals(_selectCommand, value))
                {
                    return;
                }

                _selectCommand = value;
                OnPropertyChanged();
            }
        }
    }
}
