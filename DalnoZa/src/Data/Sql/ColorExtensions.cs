/*
 * Converts a stored Color entity to a Xamarin.Forms color, returning transparent when the entity
 * is null or its hex value is null or empty.
 */
using Microsoft.EntityFrameworkCore;

namespace DalnoZa.Data.Sql
{
    public static class ColorExtensions
    {
        public static Xamarin.Forms.Color ToFormsColor(this Color color)
        {
            if (color == null || string.IsNullOrEmpty(color.Value))
            {
                return Xamarin.Forms.Color.Transparent;
            }

            return Xamarin.Forms.Color.FromHex(color.Value);
        }
    }
}
