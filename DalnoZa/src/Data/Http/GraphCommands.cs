/*
 * Gets an access token through MSAL. Login stores the requested scopes, creates an AuthService
 * from the client and tenant ids, and tries silent acquisition with the first cached account. When
 * MSAL reports that UI is required, it falls back to an interactive login in an embedded web view.
 * SignOutAsync removes every cached account, and Refresh rebuilds the scopes from the stored
 * string and acquires a token silently. Both depend on the AuthService that Login assigns, so
 * Login must have run on the same instance first. On platforms other than Android, the static
 * ParentWindow supplies the parent for interactive UI.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DalnoZa.Services;
using IdentityModel.OidcClient;
using Microsoft.Identity.Client;
using Xamarin.Essentials;
using System.Collections.Generic;

namespace DalnoZa.Data.Http
{
    public class AuthorizeGraphCommand : IAuthorizeGraphCommand
    {
        private readonly IConfigurationProvider _configurationProvider;
        private readonly IAdalPlatformParametersFactory _platformFactory;
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Static, so one value is shared by every instance. On Android it is replaced by the
        /// current activity.
        /// </summary>
        public static object ParentWindow { get; set; }

        /// <summary>
        /// Assigned only in Login and null before that. SignOutAsync and Refresh read it.
        /// </summary>
        AuthService _authService;
        /// <summary>
        /// Always appended after the custom or default scopes.
        /// </summary>
        readonly string[] Scopes = { "User.Read" };

        public AuthorizeGraphCommand
        (
            IConfigurationProvider configurationProvider,
            IAdalPlatformParametersFactory platformFactory,
            ISettingsService settingsService
        )
        {
            _configurationProvider = configurationProvider;
            _platformFactory = platformFactory;
            _settingsService = settingsService;
        }

        /// <summary>
        /// Returns an empty result on any exception outside the interactive step, including a null
        /// customScopes (String.Join throws) or an empty array (indexing [0] throws).
        /// </summary>
        public async Task<AuthorizeGraphResult> Login(string username, string authority, string clientAppClientId, string tenantId, string[] customScopes, bool azureLoginHint)
        {
            try
            {
                var configuration = _configurationProvider.Get();
                var appClientId = configuration.AppClientId;
                // Stored comma-joined so Refresh can split it back. For example, ["a","b"] is
                // stored as "a,b", and [""] is stored as "".
                await _settingsService.SetSecure("customScopes", String.Join(",", customScopes)).ConfigureAwait(false);


                if (!string.IsNullOrEmpty(clientAppClientId))
                {
                    appClientId = clientAppClientId;
                }
                // The lower-cased platform name is compared with "android" below.
                var platform = Xamarin.Essentials.DeviceInfo.Platform.ToString().ToLower();

                _authService = new AuthService(appClientId, tenantId);
                AuthorizeGraphResult result = new AuthorizeGraphResult();

                List<string> scopes;
                // An empty first element selects the single default mobile API scope. For example,
                // [""] becomes [default, "User.Read"], and ["x","y"] becomes
                // ["x","y","User.Read"].
                if (customScopes[0] == "")
                {
                    scopes = new List<string>();
                    scopes.Add("https://api.booking.example/mobile2/user_impersonation");
                }
                else
                {
                    scopes = customScopes.ToList();
                }
                scopes.AddRange(Scopes.ToList());
                string[] combinedScopes = scopes.ToArray();

                try
                {
                    //Attempt to use an existing AD account
                    var existingAccount = (await _authService.pca.GetAccountsAsync()).FirstOrDefault();
                    // With no cached account, existingAccount is null and MSAL typically throws
                    // MsalUiRequiredException, which leads to the interactive path.
                    var silentResult = await _authService.pca.AcquireTokenSilent(combinedScopes, existingAccount).ExecuteAsync();
                    // The "graph" marker is written before the result is checked, so it is set
                    // even if AccessToken is null.
                    _settingsService.Set("AzureLogin", "graph");
                    result = new AuthorizeGraphResult { AccessToken = silentResult?.AccessToken };
                }
                catch (MsalUiRequiredException)
                {
                    //Catch the first time the user logs in
                    //and when the access token expires
                    var uiParentWindow = ParentWindow;
                    // On Android, the current activity from IActivityService replaces ParentWindow
                    // as the UI parent.
                    if (platform == "android")
                    {
                        var activityService = ServiceLocator.Current.Resolve<IActivityService>();
                        uiParentWindow = activityService.GetCurrentActivity();
                    }

                    try
                    {
                        // The username is passed as the login hint only when azureLoginHint is
                        // true.
                        if (azureLoginHint == true)
                        {
                            var interactiveResult = await _authService.pca.AcquireTokenInteractive(combinedScopes).WithLoginHint(username)
                            .WithParentActivityOrWindow(uiParentWindow).WithUseEmbeddedWebView(true).ExecuteAsync();
                            // An interactive result returns at once, skipping the delay below and
                            // without writing the "AzureLogin" marker.
                            return new AuthorizeGraphResult { AccessToken = interactiveResult?.AccessToken };
                        }
                        else
                        {
                            var interactiveResult = await _authService.pca.AcquireTokenInteractive(combinedScopes)
                            .WithParentActivityOrWindow(uiParentWindow).WithUseEmbeddedWebView(true).ExecuteAsync();
                            return new AuthorizeGraphResult { AccessToken = interactiveResult?.AccessToken };
                        }

                    }
                    catch (Exception ex2)
                    {
                        // Interactive failures are sent to analytics before falling through to an
                        // empty result.
                        LogException(new Exception("Graph login error: " + ex2.ToString()));
                        result = new AuthorizeGraphResult();
                    }
                }

                // Reached only after silent success or interactive failure. Both paths then wait
                // half a second.
                await Task.Delay(500).ConfigureAwait(false);

                return result;
            }
            catch (Exception)
            {

                return new AuthorizeGraphResult();
            }
        }

        /// <summary>
        /// Removes accounts one at a time and queries the list again after each removal until it is
        /// empty. Any exception, including one raised while _authService is still null, returns
        /// false.
        /// </summary>
        public async Task<bool> SignOutAsync()
        {
            try
            {
                var accounts = await _authService.pca.GetAccountsAsync();
                while (accounts.Any())
                {
                    await _authService.pca.RemoveAsync(accounts.FirstOrDefault());
                    accounts = await _authService.pca.GetAccountsAsync();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<AuthorizeGraphResult> Refresh()
        {
            // Rebuilds the same scope list as Login from the comma-joined value stored there.
            var customScopes = (await this._settingsService.GetSecure("customScopes").ConfigureAwait(false)).Split(',');


            List<string> scopes;
            if (customScopes[0] == "")
            {
                scopes = new List<string>();
                scopes.Add("https://api.booking.example/mobile2/user_impersonation");
            }
            else
            {
                scopes = customScopes.ToList();
            }

            scopes.AddRange(Scopes.ToList());
            string[] combinedScopes = scopes.ToArray();

            try
            {
                // Tries silent acquisition only, with no interactive fallback. Any failure gives
                // an empty result.
                var existingAccount = (await _authService.pca.GetAccountsAsync()).FirstOrDefault();
                var silentResult = await _authService.pca.AcquireTokenSilent(combinedScopes, existingAccount).ExecuteAsync();
                return new AuthorizeGraphResult { AccessToken = silentResult?.AccessToken };
            }
            catch
            {
                return new AuthorizeGraphResult();

            }


        }

        /// <summary>
        /// Sends the exception to the analytics service resolved from the service locator.
        /// </summary>
        private void LogException(Exception exception)
        {
            var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
            analyticsService.TrackError(exception);
        }
    }

    /// <summary>
    /// A null AccessToken signals failure.
    /// </summary>
    public class AuthorizeGraphResult
    {
        public string AccessToken { get; set; }
    }
}
