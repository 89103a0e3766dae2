/*
 * Posts a device id and device info, and gets back a code with an expiry time along with a
 * username and password. Request must be set first, or CreateRequestMessage throws.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class DeviceCodeCommand : AuthenticatedApiCall<DeviceCodeCommand.ResponseModel>
    {
        public RequestModel Request { get; set; }

        #region Request Handling

        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/devicecode.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public string DeviceId { get; set; }
            public string DeviceInfo { get; set; }
        }

        public class ResponseModel
        {
            public string Code { get; set; }
            /// <summary>
            /// ExpiresAtUtc is a non-nullable DateTime, so an absent field keeps DateTime's default
            /// value.
            /// </summary>
            public DateTime ExpiresAtUtc { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
        }

        #endregion Models
    }
}
