/*
 * Sends a check-in for one booking. The caller fills Request, then CreateRequestMessage turns it
 * through ToStringContent into a POST to the check-in handler, and the reply is typed as this
 * class's ResponseModel. The check-out and extend commands also read their replies as this
 * ResponseModel.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class ScreenCheckInCommand : AuthenticatedApiCall<ScreenCheckInCommand.ResponseModel>
    {
        public RequestModel Request { get; set; }

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // Request must be set before calling Execute()
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            var requestContent = Request.ToStringContent();

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/cbscreen/checkin.ashx"))
            {
                Content = requestContent,
            };
        }

        #region Request & Response Classes

        public class RequestModel
        {
            public int BookingId { get; set; }
            public string NfcUserAccessToken { get; set; }
        }

        public class ResponseModel
        {
            /// <summary>
            /// Nullable, so a reply can carry no code at all, which is distinct from a code of
            /// zero.
            /// </summary>
            public int? ErrorCode { get; set; }
            public string ErrorDesc { get; set; }
        }

        #endregion
    }
}
