/*
 * Builds a GET to dalnoza2/user.ashx with the user id in the query. Once the reply is ready, it
 * copies ETagOut onto the returned model, so the model carries the ETag alongside UserId and the
 * names.
 */
using System.Net.Http;
using Newtonsoft.Json;
using DalnoZa.Data;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
    public class UserQuery : AuthenticatedApiCall<UserQuery.ResponseModel>
    {
        public int UserId { get; set; }

        public override string DebugDescription => "(user:" + UserId.ToString() + ")";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            var query = new HttpQSCollection
            {
                { "userid", UserId }
            };

            var uri = GetUri("dalnoza2/user.ashx?" + query.ToString());

            return new HttpRequestMessage(HttpMethod.Get, uri);
        }

        protected override void OnResponseReady()
        {
            // Overwrites any ETag the reply body held.
            Response.ETag = this.ETagOut;
        }

        public class ResponseModel
        {
            public int UserId { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string ETag { get; set; }
        }
    }
}
