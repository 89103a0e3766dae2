/*
 * Binding converter that takes the tapped item out of ItemTappedEventArgs and returns null for
 * null or any other kind of value.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DalnoZa.ValueConverters
{
    public class ItemTappedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as ItemTappedEventArgs)?.Item;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
