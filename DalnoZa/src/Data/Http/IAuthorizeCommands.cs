/*
 * Contracts for signing in with each kind of identity provider, each pairing a login with a
 * refresh, plus finding a user's login provider and changing a password.
 */
using System.Threading.Tasks;

namespace DalnoZa.Data.Http
{
    public interface IAuthorizeOblatraCommand
    {
        Task<AuthorizeOblatraResult> Login(string username, string password, int? portalId = null);
        /// <summary>
        /// Refresh takes the user name and password again, so a caller must still hold the password
        /// after login.
        /// </summary>
        Task<AuthorizeOblatraResult> Refresh(string username, string password);
    }

    public interface IAuthorizeActiveDirectoryCommand
    {
        Task<AuthorizeActiveDirectoryResult> Login(string username, string authority, string clientAppClientId, bool azureLoginHint);
        Task<AuthorizeActiveDirectoryResult> Refresh();
    }

    public interface IAuthorizeGraphCommand
    {
        Task<AuthorizeGraphResult> Login(string username, string authority, string clientAppClientId, string tenantId, string[] customScopes, bool azureLoginHint);
        Task<AuthorizeGraphResult> Refresh();
        /// <summary>
        /// Of the two Azure kinds, only Graph declares a sign-out; OpenID logs out with the
        /// identity token instead.
        /// </summary>
        Task<bool> SignOutAsync();
    }

    public interface IAuthorizeOpenIdCommand
    {
        Task<AuthorizeOpenIdResult> Login(string username, string configUri);
        Task<AuthorizeOpenIdResult> Refresh(string refreshToken, string configUri);
        Task Logout(string identityToken, string configUri);
    }

    public interface IGetLoginProviderCommand
    {
        Task<GetLoginProviderResult> Execute(string username, int? portalId);
    }

    public interface IChangePasswordCommand
    {
        Task<ChangePasswordResult> Execute(string username, string oldPassword, string newPassword);
    }
}
