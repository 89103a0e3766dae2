using System;

namespace DalnoZa.Utilities
{
    /// <summary>
    /// The times of day BookingAssistant suggests for a new booking.
    /// </summary>
    public class BookingSuggestion
    {
        public TimeSpan StartTime { get; set; }

        public TimeSpan EndTime { get; set; }
    }
}
