using SkiaSharp;

namespace DalnoZa.Controls
{
    /// <summary>
    /// Where one touch was at the last manipulation step and where it is now.
    /// </summary>
    public class TouchManipulationInfo
    {
        public SKPoint PreviousPoint { get; set; }

        public SKPoint NewPoint { get; set; }

        public bool HasEverMoved { get; set; }
    }
}
