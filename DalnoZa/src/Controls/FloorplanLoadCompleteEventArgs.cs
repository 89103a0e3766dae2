using System;

namespace DalnoZa.Controls
{
    /// <summary>
    /// Raised by FloorplanView when loading its floor plan image has ended; ImageLoaded is false
    /// when the image could not be had.
    /// </summary>
    public class FloorplanLoadCompleteEventArgs : EventArgs
    {
        public FloorplanLoadCompleteEventArgs(bool imageLoaded)
        {
            ImageLoaded = imageLoaded;
        }

        public bool ImageLoaded { get; }
    }
}
