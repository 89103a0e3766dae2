/*
 * Fetches the devices of one portal, filtered by entity type, through a GET request and returns
 * each device's id, type, name, site and provisioned flag.
 */
using System.Net.Http;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
    public class DevicesQuery : AuthenticatedApiCall<DevicesQuery.ResponseModel>
    {
        public int PortalId { get; set; }
        public DeviceEntityType EntityType { get; set; }
        public override string DebugDescription=> $"(portal:{PortalId}, type:{EntityType})";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            HttpQSCollection collection = new HttpQSCollection()
            {
                { "portalid", PortalId },
                { "type", EntityType.ToString() },
            };
            var uri = GetUri($"dalnoza2/devices.ashx?{collection}");
            return new HttpRequestMessage(HttpMethod.Get, uri);
        }

        #region Models

        public class ResponseModel
        {
            public DeviceModel[] Devices { get; set; }
        }

        public class DeviceModel 
        {
            public int EntityId { get; set; }
            public DeviceEntityType EntityType { get; set; }
            public string Name { get; set; }
            public string Site { get; set; }
            public bool IsProvisioned { get; set; }
        }

        #endregion
    }
}
