using System;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// One day of a ServiceInfo's opening hours.
    /// </summary>
    public class ServiceInfoDay
    {
        public ServiceInfoDay(DayOfWeek dayOfWeek, bool enabled, TimeSpan start, TimeSpan end)
        {
            DayOfWeek = dayOfWeek;
            Enabled = enabled;
            Start = start;
            End = end;
        }

        public DayOfWeek DayOfWeek { get; }
        public bool Enabled { get; }
        public TimeSpan Start { get; }
        public TimeSpan End { get; }

        /// <summary>
        /// An end of midnight (00:00) closes at the end of the day, so it reads as 24:00.
        /// </summary>
        public TimeSpan End_MidnightSafe => End == TimeSpan.Zero ? TimeSpan.FromDays(1) : End;
    }
}
