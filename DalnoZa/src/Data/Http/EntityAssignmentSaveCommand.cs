/*
 * Saves one entity assignment, with its date exceptions, by POSTing a request model to the server.
 * The reply carries only an optional error code and description.
 */
using System;
using System.Net.Http;
using DalnoZa.Data.Sql;

namespace DalnoZa.Data.Http
{
    public class EntityAssignmentSaveCommand : AuthenticatedApiCall<EntityAssignmentSaveCommand.ResponseModel>
    {
       

        public RequestModel Request { get; set;}

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // Checked before any request is built, so a missing model fails at once with a plain
            // Exception instead of sending an empty body.
            if (Request == null) { throw new Exception("'Request' is null"); }

            var request = new HttpRequestMessage(HttpMethod.Post, GetUri("dalnoza2/entityassignmentsave.ashx"));
            {
                // The body is whatever ToStringContent makes of the whole RequestModel, so
                // renaming its properties changes the payload.
                request.Content = Request.ToStringContent();
                return request;
            }
        }

        #region Models

        public class RequestModel
        {
            public EntityAssignmentModel Assignment { get; set; }
        }

        public class EntityAssignmentModel
        {
            public int? Id { get; set; }
            public int EntityId { get; set; }
            public int EntityTypeId { get; set; }
            public DateTime From_DateOnly { get; set; }
            public DateTime? To_DateOnly { get; set; }
            public EntityAssignmentExceptionModel[] Exceptions { get; set; }
        }

        public class EntityAssignmentExceptionModel
        {
            public int? Id { get; set; }
            public DateTime From_DateOnly { get; set; }
            public DateTime To_DateOnly { get; set; }
        }

        public class ResponseModel
        {
            /// <summary>
            /// Nullable, so a reply without a code leaves it null rather than zero.
            /// </summary>
            public int? ErrorCode { get; set; }
            public string ErrorDesc { get; set; }
        }
        #endregion
    }
}
