/*
 * Posts the user name as JSON to auth/portals.ashx and reads the reply into a GetPortalListResult.
 * Execute wraps the call in three scopes: one for background work, one for the network indicator
 * and one for a timing named "GetPortalListCommand". They close in reverse order once the answer
 * or null is ready.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DalnoZa.Data.Http
{
    public interface IGetPortalListCommand
    {
        Task<GetPortalListResult> Execute(string username);
    }

    /// <summary>
    /// Asks the server which portals the user can sign in to; returns null on any failure instead
    /// of throwing.
    /// </summary>
    public class GetPortalListCommand : BaseAuthCommand, IGetPortalListCommand
    {
        private readonly IHttpClientProvider _clientProvider;
        private readonly INetworkActivityIndicator _activityIndicator;
        private readonly IBackgroundableTask _backgroundableTask;
        private readonly IStopwatchFactory _stopwatchFactory;

        public GetPortalListCommand(IHttpClientProvider clientProvider, INetworkActivityIndicator activityIndicator, IBackgroundableTask backgroundableTask, IStopwatchFactory stopwatchFactory)
        {
            _clientProvider = clientProvider;
            _activityIndicator = activityIndicator;
            _backgroundableTask = backgroundableTask;
            _stopwatchFactory = stopwatchFactory;
        }

        public async Task<GetPortalListResult> Execute(string username)
        {
            // ToStringContent serializes this as {"Username":...}, and a null user name is sent as
            // null rather than rejected here.
            var jsonReq = new JsonRequest() { Username = username };

            using (_backgroundableTask.Start())
            using (_activityIndicator.Start())
            using (_stopwatchFactory.Start("GetPortalListCommand"))
            {
                try
                {
                    using (var message = new HttpRequestMessage(HttpMethod.Post, GetUri("auth/portals.ashx"))
                    {
                        Content = jsonReq.ToStringContent()
                    })
                    using (var responseObj = await _clientProvider.GetClient().SendAsync(message).ConfigureAwait(false))
                    {
                        // Any other status counts as failure and yields null, including another
                        // 2xx such as 204.
                        if (responseObj.StatusCode != HttpStatusCode.OK)
                        {
                            return null;
                        }

                        using (var stream = await responseObj.Content.ReadAsStreamAsync().ConfigureAwait(false))
                        using (var streamReader = new StreamReader(stream))
                        using (var reader = new JsonTextReader(streamReader))
                        {
                            // Reads the body as a stream instead of a whole string, and JSON
                            // property names match case-insensitively, so "portalList" fills
                            // PortalList.
                            return JsonSerializer.CreateDefault().Deserialize<GetPortalListResult>(reader);
                        }
                    }
                }
                catch (Exception)
                {
                    // Network errors, timeouts and malformed JSON all end here, so callers get
                    // null and cannot tell them apart from a non-OK status.
                    return null;
                }
            }
        }

        public class JsonRequest
        {
            public string Username { get; set; }
        }
    }

    /// <summary>
    /// PortalList is null when the user has no portal to choose; PortalResult then says why.
    /// </summary>
    public class GetPortalListResult
    {
        public PortalModel[] PortalList { get; set; }
        public PortalResult? PortalResult { get; set; }
    }

    public class PortalModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsDefault { get; set; }
    }

    public enum PortalResult
    {
        /// <summary>
        /// Numbering starts at 1, so an unnamed 0 from the server would still parse into the
        /// nullable field.
        /// </summary>
        UserDoesNotExist = 1,
        NoPortalsAssociated,
        NoUsernameProvided,
    }
}
