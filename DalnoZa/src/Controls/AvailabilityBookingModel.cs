using System;

namespace DalnoZa.Controls
{
    /// <summary>
    /// One booked period of a day, as times of day.
    /// </summary>
    public class AvailabilityBookingModel
    {
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }

        /// <summary>
        /// An EndTime of 00:00 is read as the end of the day.
        /// </summary>
        public TimeSpan EndTime_MidnightSafe => EndTime == default(TimeSpan) ? Constants.MidnightEnd : EndTime;
    }
}
