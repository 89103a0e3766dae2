/*
 * Asks the server which app updates exist for a platform and build, sending both as query-string
 * parameters on a GET request and reading back a list of updates, each with a build number,
 * description and URL.
 */
using System.Globalization;
using System.Net.Http;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
    public class DeviceUpdatesQuery : AuthenticatedApiCall<DeviceUpdatesQuery.ResponseModel>
    {
        public string Platform { get; set; }
        public int Build { get; set; }
        /// <summary>
        /// The build is formatted with the invariant culture here and in the query, so it is
        /// written as plain digits whatever the device culture is.
        /// </summary>
        public override string DebugDescription => $"(platform:{Platform}, build:{Build.ToString(CultureInfo.InvariantCulture)})";

        protected override HttpRequestMessage CreateRequestMessage()
        {
            HttpQSCollection collection = new HttpQSCollection()
            {
                { "platform", Platform },
                { "app", "cbfloor" },
                { "build", Build.ToString(CultureInfo.InvariantCulture) }
            };
            var uri = GetUri($"dalnoza2/deviceupdates.ashx?{collection}");
            return new HttpRequestMessage(HttpMethod.Get, uri);
        }

        #region Models

        public class ResponseModel
        {
            public UpdateModel[] Updates { get; set; }
        }

        public class UpdateModel
        {
            public int Build { get; set; }
            public string Description { get; set; }
            public string Url { get; set; }
        }

        #endregion
    }
}
