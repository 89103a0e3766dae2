/*
 * Posts a tag ID and a token as JSON to dalnoza2/cbfloor/nfcregister.ashx through the non-generic
 * AuthenticatedApiCall, so it declares no reply model.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Links an NFC tag to the user whose token is sent.
    /// </summary>
    public class NfcRegisterCommand : AuthenticatedApiCall
    {
        public RequestModel Request { get; set; }

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // Request must be set before sending; otherwise building the message throws a plain
            // Exception.
            if (Request == null)
                throw new Exception("'Request' is null");

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/cbfloor/nfcregister.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        public class RequestModel
        {
            public string NfcTagId { get; set; }
            public string Token { get; set; }
        }
    }
}
