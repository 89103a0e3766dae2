using System.Threading;
using System.Threading.Tasks;
using DalnoZa.Services;

namespace DalnoZa.Data.Http
{
    public interface IRefreshAccessTokenCommand
    {
        /// <summary>
        /// Gets a new access token for the signed-in user after the server refused the given one.
        /// </summary>
        Task<RefreshAccessTokenResult> Execute(string rejectedAccessToken);
    }

    /// <summary>
    /// Failure means the user must sign in again; Error means the refresh could not be tried, e.g.
    /// with no connection.
    /// </summary>
    public enum RefreshAccessTokenResult
    {
        Success,
        Failure,
        Error,
    }

    /// <summary>
    /// Asks the provider the user signed in with ("auth.provider") for a new token and stores it
    /// as "auth.token": the service's own login again with the stored password ("cb"), the OpenID
    /// provider's refresh token ("other"), else Azure AD or Graph, as the sign-in recorded in
    /// "AzureLogin". One refresh runs at a time.
    /// </summary>
    public class RefreshAccessTokenCommand : IRefreshAccessTokenCommand
    {
        private static readonly SemaphoreSlim RefreshLock = new SemaphoreSlim(1, 1);
        private readonly ISettingsService _settingsService;

        public RefreshAccessTokenCommand(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        public async Task<RefreshAccessTokenResult> Execute(string rejectedAccessToken)
        {
            await RefreshLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // A call that waited behind another refresh finds the new token already stored.
                var accessToken = await _settingsService.GetSecure("auth.token").ConfigureAwait(false);
                if (!string.IsNullOrEmpty(accessToken) && accessToken != rejectedAccessToken)
                    return RefreshAccessTokenResult.Success;

                switch (_settingsService.Get("auth.provider"))
                {
                    case "cb":
                        return await RefreshOblatra().ConfigureAwait(false);
                    case "other":
                        return await RefreshOpenId().ConfigureAwait(false);
                    default:
                        return await RefreshAzure().ConfigureAwait(false);
                }
            }
            finally
            {
                RefreshLock.Release();
            }
        }

        private async Task<RefreshAccessTokenResult> RefreshOblatra()
        {
            var password = await _settingsService.GetSecure("auth.oblatra.password").ConfigureAwait(false);
            var result = await ServiceLocator.Current.Resolve<IAuthorizeOblatraCommand>()
                .Refresh(_settingsService.Get("username"), password).ConfigureAwait(false);

            if (result.LoginResult == LoginResult.Error)
                return RefreshAccessTokenResult.Error;
            if (result.LoginResult != LoginResult.Success)
                return RefreshAccessTokenResult.Failure;

            await _settingsService.SetSecure("auth.token", result.AccessToken).ConfigureAwait(false);
            return RefreshAccessTokenResult.Success;
        }

        private async Task<RefreshAccessTokenResult> RefreshOpenId()
        {
            var refreshToken = await _settingsService.GetSecure("auth.token.refresh").ConfigureAwait(false);
            var result = await ServiceLocator.Current.Resolve<IAuthorizeOpenIdCommand>()
                .Refresh(refreshToken, _settingsService.Get("auth.authority")).ConfigureAwait(false);

            if (string.IsNullOrEmpty(result.AccessToken))
                return RefreshAccessTokenResult.Failure;

            await _settingsService.SetSecure("auth.token", result.AccessToken).ConfigureAwait(false);
            // A provider that keeps its refresh token sends none back.
            if (!string.IsNullOrEmpty(result.RefreshToken))
                await _settingsService.SetSecure("auth.token.refresh", result.RefreshToken).ConfigureAwait(false);
            if (!string.IsNullOrEmpty(result.IdentityToken))
                await _settingsService.SetSecure("auth.token.identity", result.IdentityToken).ConfigureAwait(false);
            return RefreshAccessTokenResult.Success;
        }

        private async Task<RefreshAccessTokenResult> RefreshAzure()
        {
            var accessToken = _settingsService.Get("AzureLogin") == "graph"
                ? (await ServiceLocator.Current.Resolve<IAuthorizeGraphCommand>().Refresh().ConfigureAwait(false)).AccessToken
                : (await ServiceLocator.Current.Resolve<IAuthorizeActiveDirectoryCommand>().Refresh().ConfigureAwait(false)).AccessToken;

            if (string.IsNullOrEmpty(accessToken))
                return RefreshAccessTokenResult.Failure;

            await _settingsService.SetSecure("auth.token", accessToken).ConfigureAwait(false);
            return RefreshAccessTokenResult.Success;
        }
    }
}
