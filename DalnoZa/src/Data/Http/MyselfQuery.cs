/*
 * Builds a GET to dalnoza2/myself.ashx for AuthenticatedApiCall to send. The reply is a profile
 * with the user's company and department links, default codes and site, and device admin flags.
 */
using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Fetches the signed-in user's own profile and keeps the ETag the call returned.
    /// </summary>
    public class MyselfQuery : AuthenticatedApiCall<MyselfQuery.ResponseModel>
    {
        protected override HttpRequestMessage CreateRequestMessage()
        {
            return new HttpRequestMessage(HttpMethod.Get, GetUri("dalnoza2/myself.ashx"));
        }

        /// <summary>
        /// Reads Response, so it relies on the body having been read into it before this override
        /// runs.
        /// </summary>
        protected override void OnResponseReady()
        {
            Response.ETag = ETagOut;
        }

        public class ResponseModel
        {
            public int UserId { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string Company { get; set; }
            public int CompanyId { get; set; }
            public string Department { get; set; }
            public int DepartmentId { get; set; }
            public string Division { get; set; }
            public string DefaultCostCode { get; set; }
            public string DefaultProjectCode { get; set; }
            public int DefaultSiteId { get; set; }
            public bool IsDeviceAdmin { get; set; }
            public bool IsGlobalDeviceAdmin { get; set; }
            /// <summary>
            /// OnResponseReady overwrites this with ETagOut, so any ETag in the body is lost.
            /// </summary>
            public string ETag { get; set; }
        }
    }
}
