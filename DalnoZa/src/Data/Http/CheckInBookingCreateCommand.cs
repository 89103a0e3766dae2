/*
 * Creates a booking for a visitor and returns the new BookingVisitorId. The input covers name,
 * company, mobile, email, host user id, type, location, nationality and citizenship. The caller
 * sets Request first. The returned id has the same name as the key that CheckInActivitySaveCommand
 * takes.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInBookingCreateCommand : AuthenticatedApiCall<CheckInBookingCreateCommand.ResponseModel>
    {
        public RequestModel Request { get; set; }

        /// <summary>
        /// Only the host id appears, as "(hostuserid:42)" for host 42, or "(hostuserid:)" when
        /// Request is null.
        /// </summary>
        public override string DebugDescription => $"(hostuserid:{Request?.HostUserId})";

        #region Request Handling

        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/bookingcreate.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public string VisitorFirstname { get; set; }
            public string VisitorSurname { get; set; }
            public string VisitorCompany { get; set; }

            /// <summary>
            /// Maps to "VisitorMobile"
            /// </summary>
            public string VisitorMobile { get; set; }

            /// <summary>
            /// Maps to "VisitorEmail"
            /// </summary>
            public string VisitorEmail { get; set; }

            public int HostUserId { get; set; }
            /// <summary>
            /// VisitorType and VisitorLocation are int ids here, while the search responses return
            /// them as strings with separate VisitorTypeID and VisitorLocationID fields.
            /// </summary>
            public int VisitorType { get; set; }
            public int VisitorLocation { get; set; }

            /// <summary>
            /// Nationality and citizenship each carry both an int id and a display string.
            /// </summary>
            public int VisitorNationalityID { get; set; }
            public string VisitorNationality { get; set; }

            public int VisitorCitizenshipID { get; set; }
            public string VisitorCitizenship { get; set; }
        }
        
        /// <summary>
        /// Only the id of the created booking visitor is read from the response.
        /// </summary>
        public class ResponseModel
        {
            public int BookingVisitorId { get; set; }
        }

        #endregion Models
    }
}
