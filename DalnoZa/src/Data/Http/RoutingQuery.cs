using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Asks which API address serves the signed-in user's portal.
    /// </summary>
    public class RoutingQuery : AuthenticatedApiCall<RoutingQuery.ResponseModel>
    {
        protected override HttpRequestMessage CreateRequestMessage()
        {
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/routing.ashx"));
        }

        public class ResponseModel
        {
            public string Api { get; set; }
        }
    }
}
