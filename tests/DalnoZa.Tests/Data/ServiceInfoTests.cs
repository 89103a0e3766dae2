/*
 * Checks two calculations on ServiceInfo. The first is the last date a maximum notice period
 * reaches from a given day. The second is the seven-day schedule built from its per-day flags and
 * times.
 */
using System;
using DalnoZa.Data.Sql;
using Xunit;

namespace DalnoZa.Tests.Data
{
    public class ServiceInfoTests
    {
        /// <summary>
        /// The last day of a 31-day month, so adding a month has to clamp to the end of a shorter
        /// month.
        /// </summary>
        private static readonly DateTime Today = new DateTime(2026, 1, 31);

        [Fact]
        public void MaximumNoticeCountsFromTheGivenDay()
        {
            // With no period set, the result is null.
            Assert.Null(new ServiceInfo().GetMaxNoticePeriodFromDate(Today));
            // One month from the 31st lands on the 28th of a 28-day month. Two weeks simply add 14
            // days.
            Assert.Equal(new DateTime(2026, 2, 28), new ServiceInfo { MaxNoticePeriod = PeriodType.Months, MaxNoticeValue = 1 }.GetMaxNoticePeriodFromDate(Today));
            Assert.Equal(new DateTime(2026, 2, 14), new ServiceInfo { MaxNoticePeriod = PeriodType.Weeks, MaxNoticeValue = 2 }.GetMaxNoticePeriodFromDate(Today));

            // The custom period wins over the plain one and adds months, then weeks and days.
            var custom = new ServiceInfo
            {
                MaxNoticePeriod = PeriodType.Days,
                MaxNoticeValue = 1,
                UseCustomMaxNoticePeriod = true,
                CustomMaxNoticePeriodMonths = 1,
                CustomMaxNoticePeriodWeeks = 1,
                CustomMaxNoticePeriodDays = 2,
            };
            // Traced: one month gives the 28th, one week gives the 7th of the next month, and two
            // days give the 9th. The plain one-day period is ignored.
            Assert.Equal(new DateTime(2026, 3, 9), custom.GetMaxNoticePeriodFromDate(Today));
        }

        [Fact]
        public void DaysRunFromMondayAndMidnightEndsTheDay()
        {
            var info = new ServiceInfo { Sunday = true, SundayStart = TimeSpan.FromHours(8), SundayEnd = TimeSpan.Zero };

            var days = info.ToServiceInfoDays();

            Assert.Equal(DayOfWeek.Monday, days[0].DayOfWeek);
            Assert.Equal(DayOfWeek.Sunday, days[6].DayOfWeek);
            Assert.True(days[6].Enabled);
            // An end of zero after an eight-hour start is read as midnight at the end of the day,
            // giving 24 hours.
            Assert.Equal(TimeSpan.FromHours(24), days[6].End_MidnightSafe);
            // The Monday flag was never set, so the first day stays disabled.
            Assert.False(days[0].Enabled);
        }
    }
}
