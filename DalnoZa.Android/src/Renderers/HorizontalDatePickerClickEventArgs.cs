/*
 * Event data for a tap on the date strip: the tapped date and its index in the adapter's date
 * array.
 */
using System;

namespace DalnoZa.Android.Renderers
{
    public class HorizontalDatePickerClickEventArgs : EventArgs
    {
        public DateTime Date { get; private set; }
        public int Position { get; private set; }

        public HorizontalDatePickerClickEventArgs(DateTime date, int position)
        {
            Date = date;
            Position = position;
        }
    }
}
