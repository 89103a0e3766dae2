/*
 * Fetches a screen's configuration with an authenticated GET to the config handler and exposes it
 * as ResponseModel, a tree of settings, opening hours, resources, the booked entity,
 * unavailability periods and companies. No request body is built, so unlike the command classes
 * there is nothing to set before the call. Once the reply is ready, OnResponseReady stamps it with
 * ETagOut from the call, so callers keep the tag together with the data it belongs to.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class ScreenConfigQuery : AuthenticatedApiCall<ScreenConfigQuery.ResponseModel>
    {
        #region Request & Response Classes

        /// <summary>
        /// Nullable ints hold optional settings, so a missing value can be told apart from 0; for
        /// example, AutoCheckOutNoShowMins can be null rather than 0.
        /// </summary>
        public class ResponseModel
        {
            public int SiteId { get; set; }
            public string DeviceId { get; set; }
            public string Name { get; set; }
            public int Service { get; set; }
            public string LogoFileName { get; set; }
            public bool UseCustomLogo { get; set; }
            public bool DisplayTodaysBookings { get; set; }
            public bool DisplayBookingTitle { get; set; }
            public LedActivationType LedActiviationType { get; set; }
            /// <summary>
            /// Nullable like EntityModel.EarlyCheckInMins, so either of the two may be null while
            /// the other has a value.
            /// </summary>
            [Obsolete("After next API deployment, use EntityModel.EarlyCheckInMins instead.")]
            public int? EarlyCheckInMins { get; set; }
            public bool AmberNotCheckedInEnabled { get; set; }
            public int? AmberMinsBeforeMeetingStart { get; set; }
            public int? AmberMinsBeforeMeetingFinish { get; set; }
            public int? AutoCheckOutNoShowMins { get; set; }
            public bool NfcEnabled { get; set; }
            public bool CheckForUpdates { get; set; }
            public int PollingRateSecs { get; set; }
            public bool FaultReportingEnabled { get; set; }

            public ServiceInfoModel ServiceInfo { get; set; }
            public ResourceModel[] Resources { get; set; }
            public EntityModel Entity { get; set; }
            public UnavailabilityModel[] UnavailablityItems { get; set; }
            public CompanyModel[] Companies { get; set; }
            public string CustomColour_IsUnavailable_Hex { get; set; }
            public int? ScreenExtendDelaySeconds { get; set; }

            /// <summary>
            /// Not set by this class; only ETag is filled in after the reply arrives.
            /// </summary>
            public bool IsSynced { get; set; }
            public string ETag { get; set; }
        }

        public class ResourceModel
        {
            public int Id { get; set; }
            public int ResourceTypeId { get; set; }
            public string Detail { get; set; }
        }

        /// <summary>
        /// Each weekday has an open flag plus start and end times as TimeSpan values, while
        /// SlotMins is a single value for the whole week rather than one per day.
        /// </summary>
        public class ServiceInfoModel
        {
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
        }

        public class EntityModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int Capacity { get; set; }
            public int AreaId { get; set; }
            public string AreaName { get; set; }
            public int? EarlyCheckInMins { get; set; }
        }

        public class UnavailabilityModel
        {
            public int Id { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// Both bounds are typed DateTime, so they carry a time part as well as a date.
            /// </summary>
            public DateTime FromLocal_DateOnly { get; set; }
            public DateTime ToLocal_DateOnly { get; set; }
        }

        public class CompanyModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string LogoName { get; set; }
        }

        #endregion

        #region Net Code

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // A GET with no content; GetUri resolves the relative path.
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/cbscreen/config.ashx"));
        }

        protected override void OnResponseReady()
        {
            // Overwrites any ETag that came in the body with ETagOut, and reads Response directly,
            // so it would throw if Response were null at this point.
            Response.ETag = ETagOut;
        }

        #endregion
    }
}
