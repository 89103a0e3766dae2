/*
 * Asks the server which login provider and sign-in settings apply to a username and an optional
 * portal. Execute posts a JsonRequest, deserializes the reply stream into JsonResponse with
 * Newtonsoft.Json, and copies its fields into a GetLoginProviderResult, so callers never see the
 * wire model. A non-200 status, a null deserialization or any exception yields null instead of a
 * throw, so null simply means the lookup failed. The injected client provider, activity indicator,
 * background task and stopwatch factory are held for the instance's life and used on each call.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Http
{
    public class GetLoginProviderCommand : BaseAuthCommand, IGetLoginProviderCommand
    {
        private readonly IHttpClientProvider _clientProvider;
        private readonly INetworkActivityIndicator _activityIndicator;
        private readonly IBackgroundableTask _backgroundableTask;
        private readonly IStopwatchFactory _stopwatchFactory;

        public GetLoginProviderCommand(IHttpClientProvider clientProvider, INetworkActivityIndicator activityIndicator, IBackgroundableTask backgroundableTask, IStopwatchFactory stopwatchFactory)
        {
            _clientProvider = clientProvider;
            _activityIndicator = activityIndicator;
            _backgroundableTask = backgroundableTask;
            _stopwatchFactory = stopwatchFactory;
        }

        public async Task<GetLoginProviderResult> Execute(string username, int? portalId)
        {
            var jsonReq = new JsonRequest() { Username = username, PortalId = portalId };

            // These three scopes wrap the whole request and are disposed in reverse order however
            // Execute leaves, including the null returns and the catch.
            using (_backgroundableTask.Start())
            using (_activityIndicator.Start())
            using (_stopwatchFactory.Start("GetLoginProviderCommand"))
            {
                try
                {
                    // The message and its content are disposed only after the response has been
                    // fully read.
                    using (var message = new HttpRequestMessage(HttpMethod.Post, GetUri("auth/provider.ashx"))
                    {
                        Content = jsonReq.ToStringContent()
                    })

                    using (var responseObj = await _clientProvider.GetClient().SendAsync(message).ConfigureAwait(false))
                    {
                        // Only exactly 200 is accepted, so other success codes such as 204 also
                        // give null.
                        if (responseObj.StatusCode != HttpStatusCode.OK)
                        {
                            return null;
                        }

                        using (var stream = await responseObj.Content.ReadAsStreamAsync().ConfigureAwait(false))
                        using (var streamReader = new StreamReader(stream))
                        using (var reader = new JsonTextReader(streamReader))
                        {
                            // Deserialize can return null, e.g. for a body of JSON null, which the
                            // next statement turns into a null result.
                            var jsonResp = JsonSerializer.CreateDefault().Deserialize<JsonResponse>(reader);

                            // The copy goes field by field, so a property added to JsonResponse
                            // must also be added here and to GetLoginProviderResult or it is
                            // silently dropped.
                            return jsonResp != null ? new GetLoginProviderResult()
                            {
                                Authority = jsonResp.Authority,
                                Provider = jsonResp.Provider,
                                DisableMobileAnalytics = jsonResp.DisableMobileAnalytics,
                                ClientAppClientId = jsonResp.ClientAppClientId,
                                AzureLoginHint = jsonResp.AzureLoginHint,
                                ClientTenantId = jsonResp.ClientTenantId,
                                ClientCustomLoginScopes = jsonResp.ClientCustomLoginScopes
                            } : null;
                        }
                    }
                }
                catch (Exception)
                {
                    // Network errors, timeouts and parse failures are all swallowed, and callers
                    // cannot tell them apart from a non-200 reply.
                    return null;
                }
            }
        }

        public class JsonRequest
        {
            public string Username { get; set; }
            public int? PortalId { get; set; }
        }

        /// <summary>
        /// JSON fields missing from the reply leave the strings and the array null and the flags
        /// false.
        /// </summary>
        public class JsonResponse
        {
            public string Provider { get; set; }
            public string Authority { get; set; }
            public bool DisableMobileAnalytics { get; set; }
            public string ClientAppClientId { get; set; }
            public bool AzureLoginHint { get; set; }
            public string ClientTenantId { get; set; }
            public string[] ClientCustomLoginScopes { get; set; }
        }
    }

    /// <summary>
    /// This is the caller-facing copy of JsonResponse; it has the same members but is kept separate
    /// from the wire shape.
    /// </summary>
    public class GetLoginProviderResult
    {
        public string Provider { get; set; }
        public string Authority { get; set; }
        public bool DisableMobileAnalytics { get; set; }
        public string ClientAppClientId { get; set; }
        public bool AzureLoginHint { get; set; }
        public string ClientTenantId { get; set; }
        public string[] ClientCustomLoginScopes { get; set; }
    }

}
