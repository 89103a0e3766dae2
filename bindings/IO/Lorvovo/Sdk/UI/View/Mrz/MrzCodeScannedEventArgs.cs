/*
 * Event data for an MRZ scan, holding the FrameHandlerResult passed in at construction and
 * exposing it read-only.
 */
using System;
using IO.Lorvovo.Sdk.Camera;

namespace IO.Lorvovo.Sdk.UI.View.Mrz
{
    public class MrzCodeScannedEventArgs : EventArgs
    {
        private readonly FrameHandlerResult result;

        public MrzCodeScannedEventArgs(FrameHandlerResult result)
        {
            this.result = result;
        }

        public FrameHandlerResult Result => result;
    }
}
