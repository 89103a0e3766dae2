/*
 * Submits a support request to the servicenowrequest handler. The caller fills Request with the
 * user, site, category and entity details, CreateRequestMessage rejects a null Request and posts
 * it through ToStringContent, and the reply is read as this class's ResponseModel.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class ServiceNowSubmitCommand : AuthenticatedApiCall<ServiceNowSubmitCommand.ResponseModel>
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

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/servicenowrequest.ashx"))
            {
                Content = requestContent,
            };
        }

        #region Request & Response Classes

        public class RequestModel
        {
            /// <summary>
            /// A compile-time constant rather than a property, so it belongs to the type and not to
            /// each request instance.
            /// </summary>
            public const string Source_DalnoZa = "DalnoZa";

            public int UserID { get; set; }
            public string Category { get; set; }
            public string SubCategory { get; set; }
            public int SiteID { get; set; }
            public string Telephone { get; set; }
            public string Description { get; set; }
            public int EntityTypeID { get; set; }
            public int EntityID { get; set; }
            public string EntityName { get; set; }
        }

        public class ResponseModel
        {
            /// <summary>
            /// Success and Message take the place of the ErrorCode and ErrorDesc pair that the
            /// screen commands use.
            /// </summary>
            public bool Success { get; set; }
            public string Message { get; set; }
        }

        #endregion
    }
}
