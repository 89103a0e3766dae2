/*
 * Sends a check-out for one booking the same way as the check-in command. Request is required and
 * is serialised by ToStringContent into a POST to the check-out handler, and the reply is read as
 * ScreenCheckInCommand.ResponseModel.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class ScreenCheckOutCommand : AuthenticatedApiCall<ScreenCheckInCommand.ResponseModel>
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

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/cbscreen/checkout.ashx"))
            {
                Content = requestContent,
            };
        }

        #region Request & Response Classes

        public class RequestModel
        {
            public int BookingId { get; set; }
            public string NfcUserAccessToken { get; set; }
            /// <summary>
            /// Sent in the same body as the booking id and token, so the handler receives whether
            /// this check-out was flagged as automatic.
            /// </summary>
            public bool IsAutoCheckOut { get; set; }
        }

        public class ResponseModel
        {
            public int? ErrorCode { get; set; }
            public string ErrorDesc { get; set; }
        }

        #endregion
    }
}
