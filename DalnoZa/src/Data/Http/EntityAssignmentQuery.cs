/*
 * Loads the user assignments for one entity, given by entity type id and entity id, with a GET
 * request. The reply holds the assignments, their date exceptions and an entity tag. After the
 * body is read, OnResponseReady copies the call's tag onto the response, so a caller holding the
 * model also holds the tag that identifies it.
 */
using System;
using System.Net.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
    public class EntityAssignmentQuery : AuthenticatedApiCall<EntityAssignmentQuery.ResponseModel>
    {
        public int EntityTypeId { get; set; }
        public int EntityId { get; set; }

        public override string DebugDescription => $"(entitytype:{EntityTypeId}, entity:{EntityId})";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            HttpQSCollection collection = new HttpQSCollection()
            {
                { "entityTypeId", EntityTypeId.ToString("D") },
                { "entityId", EntityId.ToString("D") }
            };
            var uri = GetUri($"dalnoza2/EntityAssignments.ashx?{collection}");
            return new HttpRequestMessage(HttpMethod.Get, uri);
        }

        protected override void OnResponseReady()
        {
            // Replaces any ETag that came in the body with the tag from this reply, so
            // Response.ETag always matches the data just received.
            Response.ETag = ETagOut;
        }

        #region Models

        public class ResponseModel
        {
            public EntityAssignmentModel[] Assignments { get; set; }
            public EntityAssignmentExceptionModel[] Exceptions { get; set; }
            public string ETag { get; set; }
        }

        public class EntityAssignmentModel
        {
            public int? Id { get; set; }
            public int EntityId { get; set; }
            public int EntityTypeId { get; set; }
            public int UserId { get; set; }
            public string UserFirstName { get; set; }
            public string UserSurname { get; set; }
            /// <summary>
            /// An assignment must have a start date but its end may be null, while the exceptions
            /// below always carry both ends.
            /// </summary>
            public DateTime From_DateOnly { get; set; }
            public DateTime? To_DateOnly { get; set; }
        }

        public class EntityAssignmentExceptionModel
        {
            public int Id { get; set; }
            /// <summary>
            /// Ties the exception to an assignment through that assignment's Id.
            /// </summary>
            public int EntityAssignmentId { get; set; }
            public DateTime From_DateOnly { get; set; }
            public DateTime To_DateOnly { get; set; }
        }
        #endregion
    }
}
