/*
 * Reports a fault from a screen by posting a description and the affected resource ids to the
 * fault handler, and Request must be set first.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Derives from the non-generic AuthenticatedApiCall, so no typed reply model is declared for
    /// this call.
    /// </summary>
    public class ScreenFaultCommand : AuthenticatedApiCall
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

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/cbscreen/fault.ashx"))
            {
                Content = requestContent,
            };
        }

        #region Request & Response Classes

        public class RequestModel
        {
            public string Description { get; set; }
            public int[] ResourceIds { get; set; }
        }

        #endregion
    }
}
