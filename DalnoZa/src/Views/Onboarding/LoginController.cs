using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.User;
using Xamarin.Forms;

namespace DalnoZa.Views.Onboarding
{
    /// <summary>
    /// Runs one sign-in flow in a navigation stack of its own: the username page first, then the
    /// page or provider the username's portal signs in with. When a token is in hand it asks the
    /// service which API address serves the user and hands the gathered details to the owner; a
    /// flow left through Back reaches the owner with no access token.
    /// </summary>
    public class LoginController : ILoginController
    {
        private readonly Func<ILoginController, Task> _onComplete;
        private INavigator _navigator;
        private string _clientAppClientId;
        private bool _azureLoginHint;
        private string _clientTenantId;
        private string[] _clientCustomLoginScopes;

        private LoginController(Func<ILoginController, Task> onComplete)
        {
            _onComplete = onComplete;
        }

        public string Username { get; private set; }
        public string Provider { get; private set; }
        public string Authority { get; private set; }
        public string ApiRoute { get; private set; }
        public int? PortalId { get; private set; }

        public string AccessToken { get; private set; }
        public string RefreshToken { get; private set; }
        public string IdentityToken { get; private set; }
        public string OblatraPassword { get; private set; }

        public string NfcTagId { get; private set; }

        public bool DeviceCodeFlowEnabled { get; private set; }
        public bool AllowConfigurationSwitching { get; private set; }
        public bool AllowBackOnLoginProvider { get; private set; }

        /// <summary>
        /// The app's own sign-in: the last username is offered, a configuration indicator may be
        /// typed after it, and a device may be provisioned by code.
        /// </summary>
        public static LoginController ForApplicationLogin(Func<ILoginController, Task> onComplete, string defaultUsername)
        {
            return new LoginController(onComplete)
            {
                Username = defaultUsername,
                DeviceCodeFlowEnabled = true,
                AllowConfigurationSwitching = true
            };
        }

        /// <summary>
        /// A badge owner signs in on a floor kiosk so the badge can be registered to them; they
        /// may go back, which cancels.
        /// </summary>
        public static LoginController ForNfcRegister(Func<ILoginController, Task> onComplete, string nfcTagId)
        {
            return new LoginController(onComplete)
            {
                NfcTagId = nfcTagId,
                AllowBackOnLoginProvider = true
            };
        }

        public Page CreateStartPage()
        {
            var startPage = PageFactory.Create<GetLoginProviderViewModel>(new GetLoginProviderViewModel.InitObj
            {
                Controller = this,
                NFCRegistration = NfcTagId != null
            });
            var navigationPage = new ThemedNavigationPage(startPage);
            _navigator = new NavigationPageNavigator(navigationPage);
            PageFactory.SetNavigator(startPage, _navigator);
            return navigationPage;
        }

        public async Task LoginProvider_Success(string provider, string authority, string username, string clientAppClientId, bool azureLoginHint, int? portalId, string clientTenantId, string[] clientCustomLoginScopes)
        {
            Provider = provider;
            Authority = authority;
            Username = username;
            PortalId = portalId;
            _clientAppClientId = clientAppClientId;
            _azureLoginHint = azureLoginHint;
            _clientTenantId = clientTenantId;
            _clientCustomLoginScopes = clientCustomLoginScopes;

            // The service's own accounts sign in with a password on the next page.
            if (provider == "cb")
            {
                await _navigator.Show(typeof(OblatraLoginViewModel), new OblatraLoginViewModel.InitObj { Controller = this });
                return;
            }

            if (!await SignInWithProvider())
            {
                await ServiceLocator.Current.Resolve<IAlertService>().DisplayAlert(Strings.SsoAccountError_ProviderErrorTitle,
                    Strings.SsoAccountError_ProviderError, Strings.Dialog_OkButton);
                return;
            }

            // An account the service does not know gets the page that lets the user try again.
            if (!await Complete())
            {
                await _navigator.Show(typeof(SsoUnknownAccountViewModel), new SsoUnknownAccountViewModel.InitObj { Controller = this });
            }
        }

        public Task LoginProvider_ShowRootedMode()
        {
            return _navigator.Show(typeof(RootedViewModel));
        }

        public Task LoginProvider_ShowDiagnostics(string username)
        {
            var info = new StringBuilder();
            ServiceLocator.Current.Resolve<IDiagnosticInfoProvider>().Append(info);
            return ServiceLocator.Current.Resolve<IAlertService>().DisplayAlert(Strings.ConnectionDiagnostics_Title,
                info.ToString(), Strings.Dialog_OkButton);
        }

        public Task LoginProvider_ShowDeviceCode()
        {
            return _navigator.Show(typeof(DeviceCodeViewModel), new DeviceCodeViewModel.InitObj { Controller = this });
        }

        public Task LoginProvider_Back()
        {
            AccessToken = null;
            return Device.InvokeOnMainThreadAsync(() => _onComplete(this));
        }

        public Task OblatraLogin_Success(string password, string accessToken)
        {
            OblatraPassword = password;
            AccessToken = accessToken;
            return Complete();
        }

        public Task OblatraLogin_PasswordChangeRequired(string password)
        {
            OblatraPassword = password;
            return _navigator.Show(typeof(ChangePasswordViewModel), new ChangePasswordViewModel.InitObj { Controller = this });
        }

        public Task OblatraLogin_Back()
        {
            return _navigator.Close();
        }

        public Task ChangePassword_Success(string password, string accessToken)
        {
            OblatraPassword = password;
            AccessToken = accessToken;
            return Complete();
        }

        public Task ChangePassword_Back()
        {
            return _navigator.Close();
        }

        public Task DeviceCode_Success(string username, string password, string accessToken)
        {
            Username = username;
            Provider = "cb";
            OblatraPassword = password;
            AccessToken = accessToken;
            return Complete();
        }

        public Task DeviceCode_Back()
        {
            return _navigator.Close();
        }

        public async Task<bool> SsoUnknownAccount_Verify()
        {
            return await SignInWithProvider() && await Complete();
        }

        public Task SsoUnknownAccount_Back()
        {
            return _navigator.CloseToRoot();
        }

        /// <summary>
        /// Single sign-on: "other" is an OpenID provider at the authority; any other name is Azure,
        /// through Graph when the provider is "graph" and through ADAL otherwise.
        /// </summary>
        private async Task<bool> SignInWithProvider()
        {
            if (Provider == "other")
            {
                var result = await ServiceLocator.Current.Resolve<IAuthorizeOpenIdCommand>().Login(Username, Authority);
                AccessToken = result?.AccessToken;
                RefreshToken = result?.RefreshToken;
                IdentityToken = result?.IdentityToken;
            }
            else if (Provider == "graph")
            {
                AccessToken = (await ServiceLocator.Current.Resolve<IAuthorizeGraphCommand>().Login(Username, Authority,
                    _clientAppClientId, _clientTenantId, _clientCustomLoginScopes, _azureLoginHint))?.AccessToken;
            }
            else
            {
                AccessToken = (await ServiceLocator.Current.Resolve<IAuthorizeActiveDirectoryCommand>().Login(Username, Authority,
                    _clientAppClientId, _azureLoginHint))?.AccessToken;
            }

            return !string.IsNullOrEmpty(AccessToken);
        }

        /// <summary>
        /// Asks with the new token which API address serves the user, then hands over to the owner
        /// on the main thread. False, with nothing handed over, when the service refuses the token.
        /// </summary>
        private async Task<bool> Complete()
        {
            var routingQuery = ServiceLocator.Current.Resolve<RoutingQuery>();
            routingQuery.OverrideAccessToken = AccessToken;
            routingQuery.AutoLogoutOnUnauthorized = false;
            routingQuery.AutoLogoutOnForbidden = false;
            await routingQuery.Execute();

            if (routingQuery.ResponseStatusCode == HttpStatusCode.Unauthorized || routingQuery.ResponseStatusCode == HttpStatusCode.Forbidden)
            {
                return false;
            }

            ApiRoute = routingQuery.Response?.Api;
            await Device.InvokeOnMainThreadAsync(() => _onComplete(this));
            return true;
        }
    }
}
