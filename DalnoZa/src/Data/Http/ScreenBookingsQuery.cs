using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Fetches today's bookings of the screen's room or desk, with the setup and cleardown time
    /// around each.
    /// </summary>
    public class ScreenBookingsQuery : AuthenticatedApiCall<ScreenBookingsQuery.ResponseModel>
    {
        protected override HttpRequestMessage CreateRequestMessage()
        {
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/cbscreen/bookings.ashx"));
        }

        protected override void OnResponseReady()
        {
            Response.ETag = ETagOut;
        }

        public class ResponseModel
        {
            public BookingModel[] Bookings { get; set; }
            public SetupCleardownModel[] SetupCleardownItems { get; set; }
            public string ETag { get; set; }
        }

        public class BookingModel
        {
            public int Id { get; set; }
            public DateTime FromUtc { get; set; }
            public DateTime ToUtc { get; set; }
            public string Title { get; set; }
            public int BookedById { get; set; }
            public string BookedByDisplay { get; set; }
            public bool CheckedIn { get; set; }
            public DateTime CreatedAtUtc { get; set; }
            public int? CompanyId { get; set; }
            public bool HasExchangeEnabled { get; set; }
            public bool HasExchangeId { get; set; }
        }

        /// <summary>
        /// Setup ends where its booking starts; cleardown starts where its booking ends.
        /// </summary>
        public class SetupCleardownModel
        {
            public int BookingId { get; set; }
            public DateTime FromUtc { get; set; }
            public DateTime ToUtc { get; set; }
        }
    }
}
