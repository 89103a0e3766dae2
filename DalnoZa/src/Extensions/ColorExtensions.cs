/*
 * Formats a Color as an #AARRGGBB hex string, with alpha first.
 */
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class ColorExtensions
    {
        public static string ToHex(this Color color)
        {
            // Components in 0..1 are scaled to 0..255 and truncated, so 0.5 gives 127 (7F).
            var red = (int)(color.R * 255);
            var green = (int)(color.G * 255);
            var blue = (int)(color.B * 255);
            var alpha = (int)(color.A * 255);
            var hex = $"#{alpha:X2}{red:X2}{green:X2}{blue:X2}";

            return hex;
        }
    }
}
