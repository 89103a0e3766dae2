/*
 * Holds a site's open weekdays and their start and end times, the slot length and the notice
 * limits for one service. ToServiceInfoDay copies one weekday's columns into a ServiceInfoDay, and
 * ToServiceInfoDays calls it for each day. GetMaxNoticePeriodFromDate turns the notice columns
 * into a latest date, and the custom columns win whenever UseCustomMaxNoticePeriod is set.
 */
using System;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// A site's opening hours and notice rules for one service; the key is SiteId with
    /// ServiceType (set in DaldeVik).
    /// </summary>
    public class ServiceInfo
    {
        public int SiteId { get; set; }
        public Site Site { get; set; }
        public ServiceType ServiceType { get; set; }

        public bool Monday { get; set; }
        public TimeSpan MondayStart { get; set; }
        public TimeSpan MondayEnd { get; set; }
        public bool Tuesday { get; set; }
        public TimeSpan TuesdayStart { get; set; }
        public TimeSpan TuesdayEnd { get; set; }
        public bool Wednesday { get; set; }
        public TimeSpan WednesdayStart { get; set; }
        public TimeSpan WednesdayEnd { get; set; }
        public bool Thursday { get; set; }
        public TimeSpan ThursdayStart { get; set; }
        public TimeSpan ThursdayEnd { get; set; }
        public bool Friday { get; set; }
        public TimeSpan FridayStart { get; set; }
        public TimeSpan FridayEnd { get; set; }
        public bool Saturday { get; set; }
        public TimeSpan SaturdayStart { get; set; }
        public TimeSpan SaturdayEnd { get; set; }
        public bool Sunday { get; set; }
        public TimeSpan SundayStart { get; set; }
        public TimeSpan SundayEnd { get; set; }

        public int SlotMins { get; set; }

        public TimeSpan? MinNoticeTime { get; set; }
        public int? MinNoticeDays { get; set; }
        /// <summary>
        /// Read only when UseCustomMaxNoticePeriod is false and MaxNoticeValue is non-null; Days,
        /// Weeks and Months are the values handled.
        /// </summary>
        public PeriodType? MaxNoticePeriod { get; set; }
        public int? MaxNoticeValue { get; set; }
        /// <summary>
        /// When true, the three Custom columns decide the limit, even if MaxNoticePeriod and
        /// MaxNoticeValue are also set.
        /// </summary>
        public bool UseCustomMaxNoticePeriod { get; set; }
        public int? CustomMaxNoticePeriodMonths { get; set; }
        public int? CustomMaxNoticePeriodWeeks { get; set; }
        public int? CustomMaxNoticePeriodDays { get; set; }

        public ServiceInfoDay ToServiceInfoDay(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday: return new ServiceInfoDay(dayOfWeek, Monday, MondayStart, MondayEnd);
                case DayOfWeek.Tuesday: return new ServiceInfoDay(dayOfWeek, Tuesday, TuesdayStart, TuesdayEnd);
                case DayOfWeek.Wednesday: return new ServiceInfoDay(dayOfWeek, Wednesday, WednesdayStart, WednesdayEnd);
                case DayOfWeek.Thursday: return new ServiceInfoDay(dayOfWeek, Thursday, ThursdayStart, ThursdayEnd);
                case DayOfWeek.Friday: return new ServiceInfoDay(dayOfWeek, Friday, FridayStart, FridayEnd);
                case DayOfWeek.Saturday: return new ServiceInfoDay(dayOfWeek, Saturday, SaturdayStart, SaturdayEnd);
                // Sunday, and any value outside the named days, lands here and takes Sunday's
                // columns while keeping its own value.
                default: return new ServiceInfoDay(dayOfWeek, Sunday, SundayStart, SundayEnd);
            }
        }

        /// <summary>
        /// The seven days from Monday to Sunday.
        /// </summary>
        public ServiceInfoDay[] ToServiceInfoDays()
        {
            // Index 0 is Monday and index 6 is Sunday, whereas DayOfWeek numbers Sunday as 0, so
            // (int)DayOfWeek is not a valid index into this array.
            return new[]
            {
                ToServiceInfoDay(DayOfWeek.Monday),
                ToServiceInfoDay(DayOfWeek.Tuesday),
                ToServiceInfoDay(DayOfWeek.Wednesday),
                ToServiceInfoDay(DayOfWeek.Thursday),
                ToServiceInfoDay(DayOfWeek.Friday),
                ToServiceInfoDay(DayOfWeek.Saturday),
                ToServiceInfoDay(DayOfWeek.Sunday),
            };
        }

        /// <summary>
        /// The last day that may be booked from the given date, or null when no maximum notice is
        /// set.
        /// </summary>
        public DateTime? GetMaxNoticePeriodFromDate(DateTime date)
        {
            if (UseCustomMaxNoticePeriod)
            {
                // Null parts count as 0, and months are added before weeks and days. Months 1,
                // Weeks 2 and Days 3 give one month later plus 17 days; AddMonths clamps to a
                // shorter month's last day.
                return date.AddMonths(CustomMaxNoticePeriodMonths ?? 0)
                    .AddDays(7 * (CustomMaxNoticePeriodWeeks ?? 0) + (CustomMaxNoticePeriodDays ?? 0));
            }

            // Without a custom period both parts are needed; if either is null there is no upper
            // limit.
            if (MaxNoticePeriod == null || MaxNoticeValue == null)
            {
                return null;
            }

            switch (MaxNoticePeriod.Value)
            {
                case PeriodType.Days: return date.AddDays(MaxNoticeValue.Value);
                case PeriodType.Weeks: return date.AddDays(7 * MaxNoticeValue.Value);
                case PeriodType.Months: return date.AddMonths(MaxNoticeValue.Value);
                // A PeriodType value other than Days, Weeks or Months also gives no limit.
                default: return null;
            }
        }
    }
}
