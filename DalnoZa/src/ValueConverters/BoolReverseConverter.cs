/*
 * Binding converter that inverts a bool: true becomes false and false becomes true, while a null
 * or non-bool value becomes null; converting back is not supported.
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.ValueConverters
{
    public class BoolReverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var flag = value as Nullable<bool>;
            return flag.HasValue ? !flag.Value : (bool?)null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
