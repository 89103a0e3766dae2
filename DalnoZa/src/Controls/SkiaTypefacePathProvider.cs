using SkiaSharp;

namespace DalnoZa.Controls
{
    /// <summary>
    /// The app's fonts as Skia typefaces for the views that draw text themselves; the platform
    /// head loads them from its assets at start. Null draws in Skia's default typeface.
    /// </summary>
    public static class SkiaTypefacePathProvider
    {
        public static SKTypeface LatoRegular { get; set; }

        public static SKTypeface LatoHeavy { get; set; }
    }
}
