/*
 * Logs in with a username and password by posting a request body to the relative path
 * "auth/login.ashx", resolved through the inherited GetUri. Login and Refresh send the same
 * request shape, except that Refresh omits the portal id. Both run inside background-task,
 * network-indicator and stopwatch scopes. They map a 200 carrying a token to Success with the
 * token. A non-200 with a recognized "x-reason" value maps to its own LoginResult; other non-200
 * responses map to Failure for 400 and Error otherwise. A missing token or any exception maps to
 * Error. Refresh recognizes only the "MigratedToV3" reason, and it returns Failure without a
 * request when either credential is null.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using DalnoZa.Services;
using DalnoZa.Utilities;
using Newtonsoft.Json;

namespace DalnoZa.Data.Http
{
    public class AuthorizeOblatraCommand : BaseAuthCommand, IAuthorizeOblatraCommand
    {
        /// <summary>
        /// Same collaborators as AuthenticatedApiCall, but injected through the constructor instead
        /// of resolved from the service locator.
        /// </summary>
        private readonly IHttpClientProvider _clientProvider;
        private readonly INetworkActivityIndicator _activityIndicator;
        private readonly IBackgroundableTask _backgroundableTask;
        private readonly IStopwatchFactory _stopwatchFactory;

        public AuthorizeOblatraCommand
        (
            IHttpClientProvider clientProvider,
            INetworkActivityIndicator activityIndicator,
            IBackgroundableTask backgroundableTask,
            IStopwatchFactory stopwatchFactory
        )
        {
            _clientProvider = clientProvider;
            _activityIndicator = activityIndicator;
            _backgroundableTask = backgroundableTask;
            _stopwatchFactory = stopwatchFactory;
        }


        /// <summary>
        /// Sends no bearer token. The portal id is forwarded as given and is null when the caller
        /// supplies none.
        /// </summary>
        public async Task<AuthorizeOblatraResult> Login(string username, string password, int? portalId = null)
        {
            // Resource carries the same mobile API identifier used as the resource in the Active
            // Directory commands.
            var jRequest = new JsonRequest
            {
                Username = username,
                Password = password,
                Resource = "https://api.booking.example/mobile2",
                PortalId = portalId,
            };

            using (var message = new HttpRequestMessage(HttpMethod.Post, GetUri("auth/login.ashx")))
            {

                // The body is produced by the ToStringContent extension from the request model.
                message.Content = jRequest.ToStringContent();

                // The message is built before the scopes open, so the scopes cover only sending
                // and reading the response.
                using (_backgroundableTask.Start())
                using (_activityIndicator.Start())
                using (_stopwatchFactory.Start(nameOf: "AuthorizeOblatraCommand.Login"))
                {
                    try
                    {
                        using (var responseObj = await _clientProvider.GetClient().SendAsync(message).ConfigureAwait(false))
                        {

                            if (responseObj.StatusCode != HttpStatusCode.OK)
                            {
                                // Only the first "x-reason" value is examined, ignoring case. For
                                // example, "passwordchangerequired" maps to
                                // PasswordChangeRequired.
                                if (responseObj.Headers.TryGetValues("x-reason", out var reasons) == true)
                                {
                                    var firstReason = reasons.FirstOrDefault();
                                    if (string.Equals(firstReason, "PasswordChangeRequired", System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        return new AuthorizeOblatraResult { LoginResult = LoginResult.PasswordChangeRequired };
                                    }
                                    else if (string.Equals(firstReason, "MigratedToV3", System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        return new AuthorizeOblatraResult { LoginResult = LoginResult.MigratedToV3 };
                                    }
                                    else if (string.Equals(firstReason, "UserNotEnabled", System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        return new AuthorizeOblatraResult { LoginResult = LoginResult.UserNotEnabled };
                                    }
                                    else if (string.Equals(firstReason, "PortalNotEnabled", System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        return new AuthorizeOblatraResult { LoginResult = LoginResult.PortalNotEnabled };
                                    }
                                    else if (string.Equals(firstReason, "InvalidPortal", System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        return new AuthorizeOblatraResult { LoginResult = LoginResult.InvalidPortal };
                                    }
                                }

                                // Reached with no header or an unrecognized reason. 400 gives
                                // Failure, while 401 or 500 give Error.
                                return new AuthorizeOblatraResult { LoginResult = responseObj.StatusCode == HttpStatusCode.BadRequest ? LoginResult.Failure : LoginResult.Error };
                            }

                            using (var stream = await responseObj.Content.ReadAsStreamAsync().ConfigureAwait(false))
                            {
                                using (var streamReader = new System.IO.StreamReader(stream))
                                {
                                    using (var reader = new JsonTextReader(streamReader))
                                    {
                                        var serializer = JsonSerializer.CreateDefault();

                                        // The body is streamed into JsonResponse rather than read
                                        // into a string first.
                                        var jResponse = serializer.Deserialize<JsonResponse>(reader);

                                        // A 200 whose body is null or has an empty Token counts as
                                        // Error, not Failure.
                                        if (string.IsNullOrEmpty(jResponse?.Token))
                                        {
                                            return new AuthorizeOblatraResult { LoginResult = LoginResult.Error };
                                        }

                                        return new AuthorizeOblatraResult { LoginResult = LoginResult.Success, AccessToken = jResponse.Token };
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return new AuthorizeOblatraResult { LoginResult = LoginResult.Error };
                    }
                }
            }
        }

        /// <summary>
        /// Posts the credentials to the same endpoint as Login and maps the response with a reduced
        /// set of reasons.
        /// </summary>
        public async Task<AuthorizeOblatraResult> Refresh(string username, string password)
        {
            // Null credentials return Failure before any request or scope starts. Empty strings
            // are still sent.
            if (username == null || password == null)
            {
                return new AuthorizeOblatraResult { LoginResult = LoginResult.Failure };
            }

            // PortalId is not set, so it keeps its null default.
            var jRequest = new JsonRequest
            {
                Username = username,
                Password = password,
                Resource = "https://api.booking.example/mobile2",
            };

            using (var message = new HttpRequestMessage(HttpMethod.Post, GetUri("auth/login.ashx")))
            {
                message.Content = jRequest.ToStringContent();

                using (_backgroundableTask.Start())
                using (_activityIndicator.Start())
                using (_stopwatchFactory.Start(nameOf: "AuthorizeOblatraCommand.Refresh"))
                {
                    try
                    {
                        using (var responseObj = await _clientProvider.GetClient().SendAsync(message).ConfigureAwait(false))
                        {
                            if (responseObj.StatusCode != HttpStatusCode.OK)
                            {
                                // Only "MigratedToV3" is mapped here. Other reasons fall through
                                // to the status mapping, so a 400 with "UserNotEnabled" gives
                                // Failure.
                                if (responseObj.Headers.TryGetValues("x-reason", out var reasons) == true)
                                {
                                    var firstReason = reasons.FirstOrDefault();
                                    if (string.Equals(firstReason, "MigratedToV3", System.StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        return new AuthorizeOblatraResult { LoginResult = LoginResult.MigratedToV3 };
                                    }
                                }

                                return new AuthorizeOblatraResult { LoginResult = responseObj.StatusCode == HttpStatusCode.BadRequest ? LoginResult.Failure : LoginResult.Error };
                            }

                            using (var stream = await responseObj.Content.ReadAsStreamAsync().ConfigureAwait(false))
                            {
                                using (var streamReader = new System.IO.StreamReader(stream))
                                {
                                    using (var reader = new JsonTextReader(streamReader))
                                    {
                                        var serializer = JsonSerializer.CreateDefault();

                                        var jResponse = serializer.Deserialize<JsonResponse>(reader);

                                        // Same rule as Login: a missing or empty token is reported
                                        // as Error.
                                        if (string.IsNullOrEmpty(jResponse?.Token))
                                        {
                                            return new AuthorizeOblatraResult { LoginResult = LoginResult.Error };
                                        }

                                        return new AuthorizeOblatraResult { LoginResult = LoginResult.Success, AccessToken = jResponse.Token };
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return new AuthorizeOblatraResult { LoginResult = LoginResult.Error };
                    }
                }
            }
        }

        /// <summary>
        /// Request model serialized into the POST body. PortalId is nullable so Refresh can leave
        /// it unset.
        /// </summary>
        public class JsonRequest
        {

            public string Username { get; set; }

            public string Password { get; set; }

            public string Resource { get; set; }

            public int? PortalId { get; set; }
        }

        /// <summary>
        /// Only Token is read. Newtonsoft's default settings ignore any other fields in the body.
        /// </summary>
        public class JsonResponse
        {
            public string Token { get; set; }
        }
    }

    /// <summary>
    /// AccessToken is filled only together with LoginResult.Success.
    /// </summary>
    public class AuthorizeOblatraResult
    {

        public LoginResult LoginResult { get; set; }

        public string AccessToken { get; set; }
    }
}
