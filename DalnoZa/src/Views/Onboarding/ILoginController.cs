using System.Threading.Tasks;

namespace DalnoZa.Views.Onboarding
{
    /// <summary>
    /// Runs one sign-in flow across the onboarding pages: each page reports its outcome here and
    /// the controller shows the next page, and at the end hands what it gathered to the flow's
    /// owner.
    /// </summary>
    public interface ILoginController
    {
        string Username { get; }
        string Provider { get; }
        string Authority { get; }
        string ApiRoute { get; }
        int? PortalId { get; }

        string AccessToken { get; }
        string RefreshToken { get; }
        string IdentityToken { get; }
        string OblatraPassword { get; }

        /// <summary>
        /// The badge being registered, in an NFC registration flow.
        /// </summary>
        string NfcTagId { get; }

        bool DeviceCodeFlowEnabled { get; }
        bool AllowConfigurationSwitching { get; }
        bool AllowBackOnLoginProvider { get; }

        Task LoginProvider_Success(string provider, string authority, string username, string clientAppClientId, bool azureLoginHint, int? portalId, string clientTenantId, string[] clientCustomLoginScopes);
        Task LoginProvider_ShowRootedMode();
        Task LoginProvider_ShowDiagnostics(string username);
        Task LoginProvider_ShowDeviceCode();
        Task LoginProvider_Back();

        Task OblatraLogin_Success(string password, string accessToken);
        Task OblatraLogin_PasswordChangeRequired(string password);
        Task OblatraLogin_Back();

        Task ChangePassword_Success(string password, string accessToken);
        Task ChangePassword_Back();

        Task DeviceCode_Success(string username, string password, string accessToken);
        Task DeviceCode_Back();

        /// <summary>
        /// Signs in again with the account the single sign-on gave; false when it is still unknown.
        /// </summary>
        Task<bool> SsoUnknownAccount_Verify();
        Task SsoUnknownAccount_Back();
    }
}
