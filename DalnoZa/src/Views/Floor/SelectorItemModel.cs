/*
 * Row models for SelectorView: text, a carried value and the selected mark, with change
 * notification added by Fody; the colour row adds a hex colour.
 */
using PropertyChanged;

namespace DalnoZa.Views.Floor
{
    [AddINotifyPropertyChangedInterface]
    public class SelectorItemModel : ISelectableItem
    {
        public string Display { get; set; }
        public object Value { get; set; }
        public bool IsSelected { get; set; }
    }

    public class ColorSelectorItemModel : SelectorItemModel
    {
        public string ColorAsHex { get; set; }
    }
}
