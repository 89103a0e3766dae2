/*
 * Gets an access token through the ADAL library and reports it as an
 * AuthorizeActiveDirectoryResult whose AccessToken stays null when no token was obtained. Login
 * runs an interactive token request against the authority the caller passes. Refresh takes the
 * authority of the first item in ADAL's shared default cache and asks silently for a new token.
 * Both methods turn every exception into an empty result rather than throwing. Only a successful
 * Login writes "aad" under the "AzureLogin" setting.
 */
using System;
using DalnoZa.Services;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using System.Linq;
using System.Threading.Tasks;
using System.Net;

namespace DalnoZa.Data.Http
{
    public class AuthorizeActiveDirectoryCommand : IAuthorizeActiveDirectoryCommand
    {
        /// <summary>
        /// Supplies the default app client id and the return URI used by both Login and Refresh.
        /// </summary>
        private readonly IConfigurationProvider _configurationProvider;
        private readonly IAdalPlatformParametersFactory _platformFactory;
        private readonly ISettingsService _settingsService;

        public AuthorizeActiveDirectoryCommand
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
        /// Returns an empty result when the authority is null or empty, when ADAL yields no token,
        /// or on any exception.
        /// </summary>
        public async Task<AuthorizeActiveDirectoryResult> Login(string username, string authority, string clientAppClientId, bool azureLoginHint)
        {
            try
            {
                var configuration = _configurationProvider.Get();

                var appClientId = configuration.AppClientId;
                // A null or empty override falls back to the configured client id.
                if (!string.IsNullOrEmpty(clientAppClientId))
                {
                    appClientId = clientAppClientId;
                }

                var platformParameters = _platformFactory.Create();

                string extraQueryParameters = "";
                // The login hint is sent only when the username is non-empty and azureLoginHint is
                // true; for example "a b@x" becomes "login_hint=a+b%40x".
                if (!string.IsNullOrEmpty(username) & azureLoginHint == true)
                {
                    extraQueryParameters += "login_hint=";
                    extraQueryParameters += WebUtility.UrlEncode(username);
                }

                // This check runs after the platform parameters and hint are built, so an empty
                // authority still creates platform parameters but contacts no service.
                if (string.IsNullOrEmpty(authority))
                {
                    return new AuthorizeActiveDirectoryResult();
                }

                // The false argument turns off ADAL's authority validation, so any authority
                // string the caller passes is used as given.
                var authenticationContext = new AuthenticationContext(authority, false);
                var result = await authenticationContext.AcquireTokenAsync("https://api.booking.example/mobile2", appClientId, new Uri(configuration.AppReturnUri), platformParameters, UserIdentifier.AnyUser, extraQueryParameters).ConfigureAwait(false);

                // The half-second pause follows every completed acquisition, including ones that
                // return no token.
                await Task.Delay(500).ConfigureAwait(false);
                if (string.IsNullOrEmpty(result?.AccessToken))
                {

                    return new AuthorizeActiveDirectoryResult();
                }

                // The "aad" marker is written only after a non-empty token has been received.
                _settingsService.Set("AzureLogin", "aad");
                return new AuthorizeActiveDirectoryResult { AccessToken = result.AccessToken };
            }
            catch (Exception)
            {

                return new AuthorizeActiveDirectoryResult();
            }
        }

        /// <summary>
        /// Refresh takes no arguments. The authority comes from the token cache and the client id
        /// from configuration, never from the override passed to Login.
        /// </summary>
        public async Task<AuthorizeActiveDirectoryResult> Refresh()
        {
            try
            {
                // Only the first cached item is used. With an empty cache the method returns an
                // empty result without creating a context.
                var cacheItem = TokenCache.DefaultShared.ReadItems().FirstOrDefault();
                if (cacheItem == null)
                {
                    return new AuthorizeActiveDirectoryResult();
                }

                var configuration = _configurationProvider.Get();

                var authenticationContext = new AuthenticationContext(cacheItem.Authority, false);
                var result = await authenticationContext.AcquireTokenSilentAsync("https://api.booking.example/mobile2", configuration.AppClientId).ConfigureAwait(false);

                if (string.IsNullOrEmpty(result?.AccessToken))
                {
                    return new AuthorizeActiveDirectoryResult();
                }

                return new AuthorizeActiveDirectoryResult { AccessToken = result.AccessToken };
            }
            catch (AdalSilentTokenAcquisitionException)
            {
                return new AuthorizeActiveDirectoryResult();
            }
            catch (Exception)
            {
                return new AuthorizeActiveDirectoryResult();
            }
        }
    }

    /// <summary>
    /// A null AccessToken is the only sign of failure. The type carries no error detail.
    /// </summary>
    public class AuthorizeActiveDirectoryResult
    {
        public string AccessToken { get; set; }
    }
}
