/*
 * Holds app-wide constants: two service endpoint addresses, a span of exactly 24 hours for the end
 * of a day, and the allocation type codes.
 */
using System;

namespace DalnoZa
{
    public static class Constants
    {
        public const string ResourceDalnoZa = "https://api.oblatra.com/dalnoza2";
        public const string ResourceAuthChange = "https://api.oblatra.com/auth/change";
        /// <summary>
        /// 24 hours, one full day, which a TimeSpan can hold even though a time of day stops at
        /// 23:59.
        /// </summary>
        public static readonly TimeSpan MidnightEnd = new TimeSpan(24, 0, 0);

        /// <summary>
        /// What DayAllocation.AllocationTypeID says a day allocation is for.
        /// </summary>
        public enum AssessmentAllocation
        {
            Company = 1,
            Department = 2,
            Teams = 3
        }
    }
}
