using System;
using System.Linq;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;

namespace DalnoZa.Utilities
{
    /// <summary>
    /// Display text for names, booking times, time zone offsets and a site's booking notice rules.
    /// </summary>
    public static class StringFormatter
    {
        /// <summary>
        /// The first letters of the first and last name, upper case; null when neither name has one.
        /// </summary>
        public static string GetAvatarInitials(string firstName, string lastName)
        {
            var initials = string.Concat(new[] { firstName, lastName }
                .Where(n => !string.IsNullOrWhiteSpace(n))
                .Select(n => n.Trim()[0]));
            return initials.Length == 0 ? null : initials.ToUpper();
        }

        /// <summary>
        /// The names that are set, joined by a space; null when neither is.
        /// </summary>
        public static string GetFullName(string firstName, string lastName)
        {
            var fullName = string.Join(" ", new[] { firstName, lastName }
                .Where(n => !string.IsNullOrWhiteSpace(n))
                .Select(n => n.Trim()));
            return fullName.Length == 0 ? null : fullName;
        }

        public static string GetDisplayTimeForBooking(TimeSpan startTime, TimeSpan endTime)
        {
            return GetDisplayTimeForBooking(DateTime.Today.Add(startTime), DateTime.Today.Add(endTime));
        }

        public static string GetDisplayTimeForBooking(DateTime startTime, DateTime endTime)
        {
            return string.Format(Strings.ServiceInfo_StartTimeEndTimeFormatString,
                startTime.ToString(Strings.Booking_TimeFormatString),
                endTime.ToString(Strings.Booking_TimeFormatString));
        }

        /// <summary>
        /// How far the device's clock is ahead of the site's, e.g. "+1h"; null when they agree.
        /// </summary>
        public static string GetShortSiteTimeZoneOffset(DateTime siteTime, DateTime localTime)
        {
            return GetOffset(localTime - siteTime, Strings.Duration_HoursFormatString, Strings.Duration_MinutesFormatString);
        }

        /// <summary>
        /// As GetShortSiteTimeZoneOffset, in words, e.g. "+1 hours".
        /// </summary>
        public static string GetLongSiteTimeZoneOffset(DateTime siteTime, DateTime localTime)
        {
            return GetOffset(localTime - siteTime, Strings.Duration_HoursShortFormatString, Strings.Duration_MinutesShortFormatString);
        }

        private static string GetOffset(TimeSpan offset, string hoursFormat, string minutesFormat)
        {
            if (offset == TimeSpan.Zero)
            {
                return null;
            }

            var sign = offset < TimeSpan.Zero ? "-" : "+";
            var duration = offset.Duration();
            var parts = new[]
            {
                duration.Hours + duration.Days * 24 > 0 ? string.Format(hoursFormat, duration.Hours + duration.Days * 24) : null,
                duration.Minutes > 0 ? string.Format(minutesFormat, duration.Minutes) : null,
            };
            return sign + string.Join(" ", parts.Where(p => p != null));
        }

        /// <summary>
        /// Who else the booking involves: the person it was made for when the current user made it,
        /// or the person who made it for the current user. Null otherwise.
        /// </summary>
        public static string GetBookedOnBehalfOf(Booking booking, int? currentUserId)
        {
            if (booking.CreatedByUserId == currentUserId)
            {
                var forName = booking.BookedOnBehalfOfUser != null
                    ? GetFullName(booking.BookedOnBehalfOfUser.FirstName, booking.BookedOnBehalfOfUser.LastName)
                    : booking.BookedOnBehalfOfVisitor != null
                        ? GetFullName(booking.BookedOnBehalfOfVisitor.FirstName, booking.BookedOnBehalfOfVisitor.LastName)
                        : null;
                return forName == null ? null : string.Format(Strings.BookedOnBehalfOfFormatString_ByYou, forName);
            }

            if (booking.BookedOnBehalfOfUserId == currentUserId && booking.CreatedByUser != null)
            {
                var byName = GetFullName(booking.CreatedByUser.FirstName, booking.CreatedByUser.LastName);
                return byName == null ? null : string.Format(Strings.BookedOnBehalfOfFormatString_ForYou, byName);
            }

            return null;
        }

        /// <summary>
        /// The vehicle of a parking booking: make and model, then the registration.
        /// </summary>
        public static string GetParkingDetail(ParkingSpaceBooking booking)
        {
            var detail = string.Join(" ", new[] { booking.VehicleMake, booking.VehicleModel, booking.VehicleReg }
                .Where(p => !string.IsNullOrWhiteSpace(p))
                .Select(p => p.Trim()));
            return detail.Length == 0 ? null : detail;
        }

        public static string GetServiceInfoAvailableTime(ServiceInfoDay info)
        {
            if (!info.Enabled)
            {
                return Strings.ServiceInfo_NotEnabled;
            }

            return GetDisplayTimeForBooking(info.Start, info.End);
        }

        /// <summary>
        /// How long before a booking it must be made, for the service; null when there is no
        /// minimum notice.
        /// </summary>
        public static string GetMinimumNoticeMessage(ServiceInfo serviceInfo)
        {
            var days = serviceInfo.MinNoticeDays ?? 0;
            var time = serviceInfo.MinNoticeTime ?? TimeSpan.Zero;
            if (days == 0 && time == TimeSpan.Zero)
            {
                return null;
            }

            var parts = new[]
            {
                days > 0 ? string.Format(days == 1 ? Strings.PeriodType_Days_Single : Strings.PeriodType_Days_Multiple, days) : null,
                time.Hours > 0 ? string.Format(Strings.Duration_HoursShortFormatString, time.Hours) : null,
                time.Minutes > 0 ? string.Format(Strings.Duration_MinutesShortFormatString, time.Minutes) : null,
            };
            var notice = string.Join(" ", parts.Where(p => p != null));

            switch (serviceInfo.ServiceType)
            {
                case ServiceType.Room: return string.Format(Strings.ServiceInfo_MinimumNoticeFormatString_Room, notice);
                case ServiceType.ParkingSpace: return string.Format(Strings.ServiceInfo_MinimumNoticeFormatString_ParkingSpace, notice);
                default: return string.Format(Strings.ServiceInfo_MinimumNoticeFormatString_Desk, notice);
            }
        }

        /// <summary>
        /// How far ahead the service can be booked, when a plain maximum notice period is set; null
        /// otherwise (a custom period has its own message).
        /// </summary>
        public static string GetMaximumNoticeMessage(ServiceInfo serviceInfo)
        {
            if (serviceInfo.UseCustomMaxNoticePeriod || serviceInfo.MaxNoticePeriod == null || serviceInfo.MaxNoticeValue == null)
            {
                return null;
            }

            var value = serviceInfo.MaxNoticeValue.Value;
            string period;
            switch (serviceInfo.MaxNoticePeriod.Value)
            {
                case PeriodType.Weeks: period = string.Format(value == 1 ? Strings.PeriodType_Weeks_Single : Strings.PeriodType_Weeks_Multiple, value); break;
                case PeriodType.Months: period = string.Format(value == 1 ? Strings.PeriodType_Months_Single : Strings.PeriodType_Months_Multiple, value); break;
                default: period = string.Format(value == 1 ? Strings.PeriodType_Days_Single : Strings.PeriodType_Days_Multiple, value); break;
            }

            switch (serviceInfo.ServiceType)
            {
                case ServiceType.Room: return string.Format(Strings.ServiceInfo_MaximumNoticeFormatString_Room, period);
                case ServiceType.ParkingSpace: return string.Format(Strings.ServiceInfo_MaximumNoticeFormatString_ParkingSpace, period);
                default: return string.Format(Strings.ServiceInfo_MaximumNoticeFormatString_Desk, period);
            }
        }

        /// <summary>
        /// The custom maximum notice period as a number of days from today; null when no custom
        /// period is used.
        /// </summary>
        public static string GetCustomMaximumNoticeMessage(ServiceInfo serviceInfo)
        {
            if (!serviceInfo.UseCustomMaxNoticePeriod)
            {
                return null;
            }

            string service;
            switch (serviceInfo.ServiceType)
            {
                case ServiceType.Room: service = Strings.ServiceType_Room_Capitalized; break;
                case ServiceType.ParkingSpace: service = Strings.ServiceType_ParkingSpace_Capitalized; break;
                default: service = Strings.ServiceType_Desk_Capitalized; break;
            }

            var days = (serviceInfo.GetMaxNoticePeriodFromDate(DateTime.Today).Value - DateTime.Today).Days;
            return days == 0
                ? string.Format(Strings.ServiceInfo_CustomMaximumNotice_Unlimited, service)
                : string.Format(Strings.ServiceInfo_CustomMaximumNotice_Limited, service, days);
        }
    }
}
