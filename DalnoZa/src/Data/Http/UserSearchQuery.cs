/*
 * Sends a search term, site, date and an optional area to dalnoza2/userSearch.ashx. It returns
 * matching desks, users and rooms, with each desk and room reduced to its Id.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using DalnoZa.Data;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
    public class UserSearchQuery : AuthenticatedApiCall<UserSearchQuery.ResponseModel>
    {
        public int UserId { get; set; }
        public string SearchTerm { get; set; }
        public int? AreaId { get; set; }
        public int SiteId { get; set; }
        public string SearchDate { get; set; }

        /// <summary>
        /// A null AreaId prints as "AreaId=" with nothing after it.
        /// </summary>
        public override string DebugDescription => $"(userSearch:UserId={UserId},SiteId={SiteId},AreaId={AreaId},SearchTerm='{SearchTerm}', SearchDate='{SearchDate}')";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            // Key casing is mixed (siteId and searchTerm versus SearchDate and AreaId), and keys
            // are sent exactly as written. SearchDate is passed through as the caller's string,
            // with no formatting here.
            var query = new HttpQSCollection
            {
                ["siteId"] = SiteId.ToString(),
                ["searchTerm"] = SearchTerm,
                ["SearchDate"] = SearchDate
            };

            // When AreaId is null, the key is left out entirely rather than sent empty.
            if (AreaId.HasValue)
                query.Add("AreaId", AreaId.Value.ToString());

            var uri = GetUri($"dalnoza2/userSearch.ashx?{ query }");

            return new HttpRequestMessage(HttpMethod.Get, uri);
        }

        public class ResponseModel
        {
            /// <summary>
            /// Evaluated left to right, stopping at the first non-empty list: if Desks has one
            /// entry, Users and Rooms are not read. Any list that is reached while null makes Any
            /// throw ArgumentNullException.
            /// </summary>
            public bool HasResults => Desks.Any() || Users.Any() || Rooms.Any();
            public IEnumerable<Desk> Desks { get; set; }
            public IEnumerable<User> Users { get; set; }
            public IEnumerable<Room> Rooms { get; set; }
        }

        public class Desk
        {
            public int Id { get; set; }
        }

        public class User
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int AreaId { get; set; }
            public int DeskId { get; set; }
            public int RoomId { get; set; }
        }

        public class Room
        {
            public int Id { get; set; }
        }
    }
}
