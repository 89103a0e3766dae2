/*
 * Binding converter that caps a width or height. It takes the available content size as a double,
 * subtracts 10 and floors the result at 0, then limits it to a maximum passed as an
 * invariant-culture string parameter, returning a double or an absolute GridLength depending on
 * the binding target.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace DalnoZa.ValueConverters
{
    public class OverFullScreenWidthHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mainContentWidth = value switch
            {
                double x => x,
                _ => throw new NotSupportedException("Expected 'value' to be a double")
            };

            // part of the content will be hidden below or beyond screen.
            // The value is slightly adjusted so the user can see that there is more.

            var origMaxWidth = parameter switch
            {
                string x => double.Parse(x, CultureInfo.InvariantCulture),
                _ => throw new NotSupportedException("Expected 'parameter' to be a string")
            };

            // Example: value 400 with parameter "300" gives min(390, 300) = 300, value 250 gives
            // 240, and value 6 gives 0.
            var actMaxWidth = Math.Min(Math.Max(0, mainContentWidth - 10), origMaxWidth);

            if (targetType == typeof(double))
                return actMaxWidth;
            else if (targetType == typeof(GridLength))
                return new GridLength(actMaxWidth, GridUnitType.Absolute);
            else
                throw new NotSupportedException("Expected 'targetType' to be double or GridLength");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
