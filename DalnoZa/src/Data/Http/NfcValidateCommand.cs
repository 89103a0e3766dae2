using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Asks whether an NFC tag belongs to a user of the floor display's portal, and for a token
    /// that user can book with.
    /// </summary>
    public class NfcValidateCommand : AuthenticatedApiCall<NfcValidateCommand.ResponseModel>
    {
        public RequestModel Request { get; set; }

        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
                throw new Exception("'Request' is null");

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/cbfloor/nfcvalidate.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        public class RequestModel
        {
            public string NfcTagId { get; set; }
        }

        /// <summary>
        /// Token is null when the tag is known but its user may not book here.
        /// </summary>
        public class ResponseModel
        {
            public bool NfcTagIdIsKnown { get; set; }
            public string NfcUserFirstName { get; set; }
            public string NfcUserSurname { get; set; }
            public string Token { get; set; }
        }
    }
}
