/*
 * Builds a GET to dalnoza2/portals.ashx and reads back the portals as ID and name pairs.
 */
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Lists the portals whose devices the signed-in administrator may manage.
    /// </summary>
    public class PortalsQuery : AuthenticatedApiCall<PortalsQuery.ResponseModel>
    {
        protected override HttpRequestMessage CreateRequestMessage()
        {
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/portals.ashx"));
        }

        public class ResponseModel
        {
            public PortalModel[] Portals { get; set; }
        }

        /// <summary>
        /// Its own PortalModel, distinct from the same-named classes in PortalQuery and
        /// GetPortalListCommand.
        /// </summary>
        public class PortalModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }
    }
}
