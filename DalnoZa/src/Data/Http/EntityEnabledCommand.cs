/*
 * Asks the server whether an entity is enabled by POSTing the entity name and id, and reads back a
 * single flag.
 */
using System;
using System.Net.Http;
using DalnoZa.Data.Sql;

namespace DalnoZa.Data.Http
{
    public class EntityEnabledCommand : AuthenticatedApiCall<EntityEnabledCommand.ResponseModel>
    {
        public RequestModel Request { get; set;}

        #region Overrides

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // Fails before any request is built if no model was set.
            if (Request == null) { throw new Exception("'Request' is null"); }

            var request = new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/EntityEnabled.ashx"));
            {
                request.Content = Request.ToStringContent();
                return request;
            }
        }

        #endregion
        #region Models

        public class RequestModel
        {
            public string Entity { get; set; }
            public int EntityID { get; set; }
        }

        public class ResponseModel
        {
            public bool Enabled { get; set; }
        }

        #endregion
    }
}
