/*
 * Sends a floor search (a free-text term plus an optional area id) and describes the reply as
 * matching rooms or desks along with their bookings. The class derives from AuthenticatedApiCall
 * typed by ResponseModel and contributes the POST request through CreateRequestMessage and a short
 * log label through DebugDescription. Request must be set before the call builds its message.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class FloorSearchQuery : AuthenticatedApiCall<FloorSearchQuery.ResponseModel>
    {
        public RequestModel Request { get; set; }

        public override string DebugDescription
            => $"(area:{Request?.AreaIdFilter?.ToString()}, term:{Request?.SearchTerm})";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // Stops before sending with a plain Exception rather than posting an empty body.
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            // The path is relative and is resolved by GetUri; ToStringContent turns the whole
            // RequestModel into the body.
            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/cbfloor/search.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        public class RequestModel
        {
            public string SearchTerm { get; set; }

            public int? AreaIdFilter { get; set; }
        }

        public class ResponseModel
        {
            public EntityModel[] Entities { get; set; }   
            public BookingModel[] Bookings { get; set; }
        }

        public enum EntityTypeEnum
        {
            Room,
            Desk
        }

        public enum PersonTypeEnum
        {
            User,
            Visitor
        }

        public class EntityModel
        {
            public int EntityId { get; set; }
            public string EntityName { get; set; }
            public int EntityDisplayOrder { get; set; }
            public EntityTypeEnum EntityType { get; set; }
            public int AreaId { get; set; }
            public string AreaName { get; set; }
            public int AreaDisplayOrder { get; set; }
        }

        public class BookingModel
        {
            public int BookingId { get; set; }
            public DateTime BookingFromUtc { get; set; }
            public DateTime BookingToUtc { get; set; }
            public int PersonId { get; set; }
            public string PersonFullName { get; set; }
            public string PersonEmail { get; set; }
            public PersonTypeEnum PersonType { get; set; }
            /// <summary>
            /// Each booking carries its own EntityModel, so the booked room or desk can be read
            /// without matching against Entities.
            /// </summary>
            public EntityModel Entity { get; set; }
        }
    }
}
