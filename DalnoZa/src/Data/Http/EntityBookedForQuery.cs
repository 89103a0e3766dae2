/*
 * Asks the server who an entity is booked for on one date. It sends the date, entity type id and
 * entity id in a GET query and reads back a single BookedFor string.
 */
using System;
using System.Globalization;
using System.Net.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
    public class EntityBookedForQuery : AuthenticatedApiCall<EntityBookedForQuery.ResponseModel>
    {
        public DateTime bookingDate { get; set; }
        public int EntityTypeId { get; set; }
        public int EntityId { get; set; }

        public override string DebugDescription => $"(bookingDate:{bookingDate.ToString("dd-MMM-yyyy")},entitytype:{EntityTypeId}, entity:{EntityId})";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            HttpQSCollection collection = new HttpQSCollection()
            {
                { "bookingDate", bookingDate.ToString("dd MMM yyyy", CultureInfo.InvariantCulture) },
                { "entityTypeId", EntityTypeId.ToString("D") },
                { "entityId", EntityId.ToString("D") }
            };
            var uri = GetUri($"dalnoza2/EntityBookedFor.ashx?{collection}");
            return new HttpRequestMessage(HttpMethod.Get, uri);
        }

        #region Models

        public class ResponseModel
        {
            public string BookedFor { get; set; }
        }
        #endregion
    }
}
