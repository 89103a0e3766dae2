/*
 * Event data carrying the integer position of a clicked adapter item.
 */
using System;

namespace DalnoZa.Android.Renderers
{
    public class AdapterClickEventArgs : EventArgs
    {
        public int Position { get; private set; }

        public AdapterClickEventArgs(int position)
        {
            Position = position;
        }
    }
}
