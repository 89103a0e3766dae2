/*
 * Fetches one visitor's names with a GET to dalnoza2/visitor.ashx, passing VisitorId as visitorid.
 * Once the response is ready, it stamps ETagOut onto the returned model.
 */
using System.Net.Http;
using Newtonsoft.Json;
using DalnoZa.Data;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
    public class VisitorQuery : AuthenticatedApiCall<VisitorQuery.ResponseModel>
    {
        public int VisitorId { get; set; }

        public override string DebugDescription => "(visitor:" + VisitorId.ToString() + ")";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            var query = new HttpQSCollection
            {
                { "visitorid", VisitorId }
            };

            var uri = GetUri("dalnoza2/visitor.ashx?" + query.ToString());

            return new HttpRequestMessage(HttpMethod.Get, uri);
        }

        protected override void OnResponseReady()
        {
            // Runs after the response model exists and replaces whatever ETag the body supplied
            // with ETagOut.
            Response.ETag = this.ETagOut;
        }

        public class ResponseModel
        {
            public int VisitorId { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string ETag { get; set; }
        }
    }
}
