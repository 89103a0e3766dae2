/*
 * Posts a deprovision request for a device entity, identified by portal id, entity id and
 * DeviceEntityType, with no response body modeled. Request must be assigned first, or
 * CreateRequestMessage throws.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class DeviceDeprovisionCommand : AuthenticatedApiCall
    {
        public RequestModel Request { get; set; }

        #region Request Handling

        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/devicedeprovision.ashx"))
            {
                Content = Request.ToStringContent()
            };
        }

        #endregion Request Handling

        #region Models

        public class RequestModel
        {
            public int PortalId { get; set; }
            public int EntityId { get; set; }
            public DeviceEntityType EntityType { get; set; }
        }

        #endregion Models
    }
}
