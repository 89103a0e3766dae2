/*
 * Asks the server to extend one booking. Request holds only the booking id, CreateRequestMessage
 * refuses to run without it, and ToStringContent turns it into a POST to the extend handler.
 * Unlike check-in and check-out, no user token is sent, and the reply is read as
 * ScreenCheckInCommand.ResponseModel.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class ScreenExtendCommand : AuthenticatedApiCall<ScreenCheckInCommand.ResponseModel>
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

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/cbscreen/extend.ashx"))
            {
                Content = requestContent,
            };
        }

        #region Request & Response Classes

        public class RequestModel
        {
            public int BookingId { get; set; }
        }

        public class ResponseModel
        {
            public int? ErrorCode { get; set; }
            public string ErrorDesc { get; set; }
        }

        #endregion
    }
}
