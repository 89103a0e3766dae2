/*
 * Sends AreaId and ServiceType as a query string to dalnoza2/cbfloor/occupancy.ashx and returns
 * the occupied entity IDs along with the reply's ETag.
 */
using System.Net.Http;
using DalnoZa.Data.Sql;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Fetches which desks or rooms of one area are occupied now, for the floor display.
    /// </summary>
    public class OccupancyQuery : AuthenticatedApiCall<OccupancyQuery.ResponseModel>
    {
        public int AreaId { get; set; }
        public ServiceType ServiceType { get; set; }

        public override string DebugDescription => $"(area:{AreaId}, service:{ServiceType})";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // Both values go through HttpQSCollection. AreaId 12 becomes "areaid=12", and
            // ToString("D") writes the enum's number, so a member worth 2 gives "serviceid=2".
            var qs = new HttpQSCollection
            {
                { "areaid", AreaId },
                { "serviceid", ServiceType.ToString("D") },
            };
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/cbfloor/occupancy.ashx?" + qs));
        }

        protected override void OnResponseReady()
        {
            // Copies ETagOut so the tag travels with the occupancy list.
            Response.ETag = ETagOut;
        }

        public class ResponseModel
        {
            public OccupancyModel[] Occupancies { get; set; }
            public string ETag { get; set; }
        }

        public class OccupancyModel
        {
            public int EntityId { get; set; }
        }
    }
}
