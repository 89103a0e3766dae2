/*
 * Posts an approval status for one booking visitor to the admin activity-save endpoint, with no
 * response body modeled; Request must be set first.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class CheckInAdminActivitySaveCommand : AuthenticatedApiCall
    {
        public RequestModel Request { get; set; }

        #region Request Handling

        /// <summary>
        /// An unset Request throws here instead of sending an empty post.
        /// </summary>
        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/syvavel/adminactivitysave.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public int ApprovalStatusId { get; set; }
            public int BookingVisitorId { get; set; }
        }

        #endregion Models
    }
}
