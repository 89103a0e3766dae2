/*
 * Changes a user's password in two HTTP round trips. First it posts the username, old password and
 * a fixed Resource value to the login endpoint to get a token. Then it posts the new password to
 * the change endpoint, with that token sent as a bearer credential. Execute runs both steps inside
 * one background-task scope and stops after the first step if no token comes back. Each request
 * runs inside a network activity indicator and a named stopwatch. Every failure, thrown exceptions
 * included, becomes a ChangePasswordResult value instead of propagating to the caller.
 */
using DalnoZa.Utilities;
using IdentityModel.Client;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Threading.Tasks;

namespace DalnoZa.Data.Http
{
    public class ChangePasswordCommand : BaseAuthCommand, IChangePasswordCommand
    {
        /// <summary>
        /// Gives the HttpClient for both requests; GetClient is called once per request and the
        /// client is never stored in this class.
        /// </summary>
        private readonly IHttpClientProvider _clientProvider;
        private readonly INetworkActivityIndicator _activityIndicator;
        private readonly IBackgroundableTask _backgroundableTask;
        private readonly IStopwatchFactory _stopwatchFactory;

        public ChangePasswordCommand(IHttpClientProvider clientProvider, INetworkActivityIndicator activityIndicator, IBackgroundableTask backgroundableTask, IStopwatchFactory stopwatchFactory)
        {
            _clientProvider = clientProvider;
            _activityIndicator = activityIndicator;
            _backgroundableTask = backgroundableTask;
            _stopwatchFactory = stopwatchFactory;
        }

        public async Task<ChangePasswordResult> Execute(string username, string oldPassword, string newPassword)
        {
            // The background-task scope spans both the token request and the change request, and
            // is disposed on every return path, including the early Failure.
            using (_backgroundableTask.Start())
            {
                string accessToken = await GetAuthChangeAccessToken(username, oldPassword).ConfigureAwait(false);
                // A null token stands for three cases: a non-200 login response, a body without a
                // non-empty Token, or any exception during login. All three return Failure, so a
                // wrong old password looks the same as a network error.
                if (accessToken == null)
                    return ChangePasswordResult.Failure;

                return await ChangePassword(accessToken, newPassword);
            }
        }

        /// <summary>
        /// Maps the change response: 400 gives PasswordNotValid, any other non-200 status gives
        /// Failure, and 200 gives Success. Any exception, whether from building the body, sending,
        /// or the stopwatch and indicator scopes, also gives Failure.
        /// </summary>
        private async Task<ChangePasswordResult> ChangePassword(string accessToken, string newPassword)
        {
            try
            {
                JsonChangeRequest jsonChangeObject = new JsonChangeRequest
                {
                    Password = newPassword
                };
                var request = new HttpRequestMessage(HttpMethod.Post, GetUri("auth/change.ashx")) { Content = jsonChangeObject.ToStringContent() };

                // The stopwatch label is built with nameof, giving
                // "ChangePasswordCommand.ChangePassword", so renaming either member changes the
                // timing name.
                using (var m = request)
                using (_activityIndicator.Start())
                using (_stopwatchFactory.Start(nameof(ChangePasswordCommand) + "." + nameof(ChangePassword)))
                {
                    // Adds the login token as an Authorization Bearer header; the body holds only
                    // the new password and no username.
                    m.SetBearerToken(accessToken);
                    using (HttpResponseMessage responseObj = await _clientProvider.GetClient().SendAsync(m).ConfigureAwait(false))
                    {
                        // BadRequest is tested before the general OK check so that it gets its own
                        // result: 400 gives PasswordNotValid, 401 gives Failure and 200 gives
                        // Success.
                        if (responseObj.StatusCode == HttpStatusCode.BadRequest)
                        {
                            return ChangePasswordResult.PasswordNotValid;
                        }

                        if (responseObj.StatusCode != HttpStatusCode.OK)
                        {
                            return ChangePasswordResult.Failure;
                        }

                        return ChangePasswordResult.Success;
                    }
                }
            }
            catch (Exception)
            {
                return ChangePasswordResult.Failure;
            }
        }

        /// <summary>
        /// Logs in with the old password and returns the token string. It returns null on a non-200
        /// status, on a body without a non-empty Token, or on any exception.
        /// </summary>
        private async Task<string> GetAuthChangeAccessToken(string username, string oldPassword)
        {
            try
            {
                JsonAuthRequest jsonAuthObject = new JsonAuthRequest
                {
                    Username = username,
                    Password = oldPassword,
                    Resource = "https://api.resource-host.example/auth/change"  // Get a token specifically to call the /change endpoint rather than using a native login one
                };
                var request = new HttpRequestMessage(HttpMethod.Post, GetUri("auth/login.ashx")) { Content = jsonAuthObject.ToStringContent() };

                using (var m = request)
                using (_activityIndicator.Start())
                using (_stopwatchFactory.Start(nameof(ChangePasswordCommand) + "." + nameof(GetAuthChangeAccessToken)))
                {
                    using (HttpResponseMessage responseObj = await _clientProvider.GetClient().SendAsync(m).ConfigureAwait(false))
                    {
                        if (responseObj.StatusCode != HttpStatusCode.OK)
                        {
                            // Authentication failed
                            return null;
                        }

                        // The body is deserialized straight from the response stream with a
                        // default JsonSerializer instead of being read into a string first.
                        using (var stream = await responseObj.Content.ReadAsStreamAsync().ConfigureAwait(false))
                        using (var sr = new System.IO.StreamReader(stream))
                        using (var reader = new JsonTextReader(sr))
                        {
                            JsonSerializer serializer = JsonSerializer.CreateDefault();
                            JsonAuthResponse authResult = serializer.Deserialize<JsonAuthResponse>(reader);
                            // The null-conditional also covers a body that deserializes to null,
                            // such as an empty body or a literal null.
                            if (string.IsNullOrEmpty(authResult?.Token))
                                return null;

                            return authResult.Token;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Body posted to the login endpoint by GetAuthChangeAccessToken.
        /// </summary>
        public class JsonAuthRequest
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public string Resource { get; set; }
        }

        /// <summary>
        /// Only Token is read; under default serializer settings, any other fields in the login
        /// response are ignored.
        /// </summary>
        public class JsonAuthResponse
        {
            public string Token { get; set; }
        }

        /// <summary>
        /// Body of the change request, carrying only the new password.
        /// </summary>
        public class JsonChangeRequest
        {
            public string Password { get; set; }
        }
    }
}
