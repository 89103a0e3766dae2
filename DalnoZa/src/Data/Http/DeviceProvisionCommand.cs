/*
 * Posts a provisioning request for a device entity, identified by portal id, entity id and
 * DeviceEntityType as in DeviceDeprovisionCommand, plus a provisioning code. No response body is
 * modeled.
 */
using System;
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public class DeviceProvisionCommand : AuthenticatedApiCall
    {
        public RequestModel Request { get; set; }

        #region Request Handling

        /// <summary>
        /// An unset Request throws before any message is built.
        /// </summary>
        protected override HttpRequestMessage CreateRequestMessage()
        {
            if (Request == null)
            {
                throw new Exception("'Request' is null");
            }

            return new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/deviceprovision.ashx"))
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
            public string ProvisioningCode { get; set; }
        }

        #endregion Models
    }
}
