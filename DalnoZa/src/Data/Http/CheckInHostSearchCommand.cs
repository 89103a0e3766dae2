/*
 * Looks up hosts by name and returns their user ids and names. A UserId from Hosts is the kind of
 * value that CheckInBookingCreateCommand and CheckInApprovalRequestCommand take as HostUserId.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInHostSearchCommand : AuthenticatedApiCall<CheckInHostSearchCommand.ResponseModel>
    {
        public RequestModel Request { get; set; }

        /// <summary>
        /// String concatenation with a null Request gives "(hostname:)" instead of throwing.
        /// </summary>
        public override string DebugDescription => "(hostname:" + Request?.HostName + ")";

        #region Request Handling

        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/hostsearch.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public string HostName { get; set; }
        }

        public class ResponseModel
        {
            public HostModel[] Hosts { get; set; }
        }

        public class HostModel
        {
            public int UserId { get; set; }

            public string UserName { get; set; }
        }

        #endregion Models
    }
}
