/*
 * Bindable list color entry holding an id, name, hex color and selection flag, plus a fill color
 * derived from the hex color.
 */
using PropertyChanged;
using System.ComponentModel;

namespace DalnoZa.Views.Shared.Lists
{
    public class ListColorViewModel : INotifyPropertyChanged
    {
        public const string Clear = "#00000000";

        public int Id { get; set; }
        public string Name { get; set; }
        public string ColorAsHex { get; set; }
        /// <summary>
        /// A null or empty ColorAsHex falls back to Clear, so the fill always has a usable value.
        /// </summary>
        public string FillColorAsHex => string.IsNullOrEmpty(ColorAsHex) ? Clear : ColorAsHex;
        public bool IsSelected { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
