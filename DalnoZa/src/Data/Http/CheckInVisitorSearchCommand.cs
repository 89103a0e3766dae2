/*
 * Searches visitors by surname and status id and returns a flat list of them. The request matches
 * the admin search, but this response carries visitors only, with no question answers. Request
 * must be set before the message is built.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInVisitorSearchCommand : AuthenticatedApiCall<CheckInVisitorSearchCommand.ResponseModel>
    {
        public RequestModel Request { get; set; }

        /// <summary>
        /// Both values are read through null-conditionals, so a null Request prints
        /// "(VisitorSurname:, VisitorStatusId:)".
        /// </summary>
        public override string DebugDescription => $"(VisitorSurname:{Request?.VisitorSurname}, VisitorStatusId:{Request?.VisitorStatusId})";

        #region Request Handling

        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/visitorsearch.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public string VisitorSurname { get; set; }
            /// <summary>
            /// VisitorStatusId is a plain int, so leaving it unset keeps it at 0.
            /// </summary>
            public int VisitorStatusId { get; set; }
        }

        public class ResponseModel
        {
            public VisitorModel[] Visitors { get; set; }
        }

        public class VisitorModel
        {
            public int BookingVisitorId { get; set; }

            public int VisitorId { get; set; }
            public string VisitorFirstname { get; set; }
            public string VisitorSurname { get; set; }
            public string VisitorCompany { get; set; }
            public string VisitorType { get; set; }
            public int VisitorTypeID { get; set; }
            public string VisitorLocation { get; set; }
            public int VisitorLocationID { get; set; }
            /// <summary>
            /// An absent DueUtc leaves DateTime's default value instead of null.
            /// </summary>
            public DateTime DueUtc { get; set; }
            public string HostName { get; set; }
            public string VisitorMobile { get; set; }
            public string VisitorVehicleReg { get; set; }
        }
        #endregion Models
    }
}
