/*
 * Drives a screen that either provisions a device against a portal entity or deprovisions it,
 * choosing the mode once in Init from the device's IsProvisioned flag. Provisioning uses one of
 * two modes, kept mutually exclusive by the two radio-style properties. For the other-device mode,
 * the typed code is sent as is. For this device, a code is fetched from the server, then redeemed
 * for credentials that log this app in and hand off to a sync page. Every command handler is
 * guarded by the shared IsBusy aggregate, so only one operation runs at a time. Each failed
 * network step shows an alert and stops the flow.
 */
using DalnoZa.Data;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class DeviceProvisioningViewModel : BaseViewModel
    {
        private string _title;
        private ICommand _provisionCommand;
        private bool _showProvisioning;
        private bool _provisionThisDevice;
        private bool _provisionOtherDevice;
        private string _provisioningCode;
        private ICommand _provisioningCodeHelpCommand;
        private bool _isProvisionBusy;
        private bool _showProvisionSuccess;

        private ICommand _deprovisionCommand;
        private bool _showDeprovisioning;
        private bool _isDeprovisionBusy;
        private bool _showDeprovisionSuccess;

        private ICommand _closeCommand;

        private bool _isOtherBusy;

        private ICommand _provisionAfterDeprovisionCommand;

        private readonly IAlertService _alertService;
        private readonly ISettingsService _settingsService;
        private readonly IDiagnosticInfoProvider _infoProvider;
        private readonly IConfigurationProvider _configurationProvider;
        private int _portalId;
        private DevicesQuery.DeviceModel _device;

#pragma warning disable CA1822

        /// <summary>
        /// Reads the device set by Init, so it is only usable after Init has run.
        /// </summary>
        public string KioskName => _device.Name;

#pragma warning restore CA1822

        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public ICommand ProvisionCommand
        {
            get => _provisionCommand;
            private set
            {
                if (Equals(_provisionCommand, value))
                    return;

                _provisionCommand = value;
                OnPropertyChanged(nameof(ProvisionCommand));
            }
        }

        public bool ShowProvisioning
        {
            get => _showProvisioning;
            private set
            {
                if (_showProvisioning == value)
                    return;

                _showProvisioning = value;
                OnPropertyChanged(nameof(ShowProvisioning));
            }
        }

        /// <summary>
        /// Setting this also flips ProvisionOtherDevice to the opposite value. The partner's setter
        /// calls back here, but the equality guard ends the loop because the field was already
        /// stored.
        /// </summary>
        public bool ProvisionThisDevice
        {
            get => _provisionThisDevice;
            set
            {
                if (_provisionThisDevice == value)
                    return;

                // The field is stored before the change handler runs, so the re-entrant call from
                // the partner property sees the new value and returns at the guard.
                _provisionThisDevice = value;
                OnPropertyChanged(nameof(IsProvisionButtonEnabled));
                OnProvisionThisDeviceChanged();
                OnPropertyChanged(nameof(ProvisionThisDevice));
            }
        }

        /// <summary>
        /// Mirror of ProvisionThisDevice: setting either property forces the other to its opposite,
        /// so exactly one is true after any set.
        /// </summary>
        public bool ProvisionOtherDevice
        {
            get => _provisionOtherDevice;
            set
            {
                if (_provisionOtherDevice == value)
                    return;

                _provisionOtherDevice = value;
                OnPropertyChanged(nameof(IsProvisionButtonEnabled));
                OnProvisionOtherDeviceChanged();
                OnPropertyChanged(nameof(ProvisionOtherDevice));
            }
        }

        public string ProvisioningCode
        {
            get => _provisioningCode;
            set
            {
                if (string.Equals(_provisioningCode, value, StringComparison.Ordinal))
                    return;

                _provisioningCode = value;
                // The code's emptiness feeds IsProvisionButtonEnabled, so that property is
                // re-announced on every change.
                OnPropertyChanged(nameof(IsProvisionButtonEnabled));
                OnPropertyChanged(nameof(ProvisioningCode));
            }
        }

        public ICommand ProvisioningCodeHelpCommand
        {
            get => _provisioningCodeHelpCommand;
            private set
            {
                if (Equals(_provisioningCodeHelpCommand, value))
                    return;

                _provisioningCodeHelpCommand = value;
                OnPropertyChanged(nameof(ProvisioningCodeHelpCommand));
            }
        }

        /// <summary>
        /// Each of the three busy setters also raises IsBusy, because IsBusy is computed from them
        /// and has no setter of its own.
        /// </summary>
        public bool IsProvisionBusy
        {
            get => _isProvisionBusy;
            private set
            {
                if (_isProvisionBusy == value)
                    return;

                _isProvisionBusy = value;
                OnPropertyChanged(nameof(IsBusy));
                OnPropertyChanged(nameof(IsProvisionBusy));
            }
        }

        public bool ShowProvisionSuccess
        {
            get => _showProvisionSuccess;
            private set
            {
                if (_showProvisionSuccess == value)
                    return;

                _showProvisionSuccess = value;
                OnPropertyChanged(nameof(ShowProvisionSuccess));
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the button is enabled for this device regardless of
        /// the code, and for another device only with a non-blank code; for example, other device
        /// with code "   " gives false.
        /// </summary>
        public bool IsProvisionButtonEnabled => ProvisionThisDevice || ProvisionOtherDevice && !string.IsNullOrWhiteSpace(ProvisioningCode);

        public ICommand DeprovisionCommand
        {
            get => _deprovisionCommand;
            private set
            {
                if (Equals(_deprovisionCommand, value))
                    return;

                _deprovisionCommand = value;
                OnPropertyChanged(nameof(DeprovisionCommand));
            }
        }

        public bool ShowDeprovisioning
        {
            get => _showDeprovisioning;
            private set
            {
                if (_showDeprovisioning == value)
                    return;

                _showDeprovisioning = value;
                OnPropertyChanged(nameof(ShowDeprovisioning));
            }
        }

        public bool IsDeprovisionBusy
        {
            get => _isDeprovisionBusy;
            private set
            {
                if (_isDeprovisionBusy == value)
                    return;

                _isDeprovisionBusy = value;
                OnPropertyChanged(nameof(IsBusy));
                OnPropertyChanged(nameof(IsDeprovisionBusy));
            }
        }

        public bool ShowDeprovisionSuccess
        {
            get => _showDeprovisionSuccess;
            private set
            {
                if (_showDeprovisionSuccess == value)
                    return;

                _showDeprovisionSuccess = value;
                OnPropertyChanged(nameof(ShowDeprovisionSuccess));
            }
        }

        public bool IsOtherBusy
        {
            get => _isOtherBusy;
            private set
            {
                if (_isOtherBusy == value)
                    return;

                _isOtherBusy = value;
                OnPropertyChanged(nameof(IsBusy));
                OnPropertyChanged(nameof(IsOtherBusy));
            }
        }

        /// <summary>
        /// Single gate checked at the start of every command handler; any one running operation
        /// blocks all the others.
        /// </summary>
        public bool IsBusy => IsProvisionBusy || IsDeprovisionBusy || IsOtherBusy;

        public ICommand CloseCommand
        {
            get => _closeCommand;
            private set
            {
                if (Equals(_closeCommand, value))
                    return;

                _closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        public ICommand ProvisionAfterDeprovisionCommand
        {
            get => _provisionAfterDeprovisionCommand;
            private set
            {
                if (Equals(_provisionAfterDeprovisionCommand, value))
                    return;

                _provisionAfterDeprovisionCommand = value;
                OnPropertyChanged(nameof(ProvisionAfterDeprovisionCommand));
            }
        }

        public DeviceProvisioningViewModel(IAlertService alertService, 
            ISettingsService settingsService, 
            IDiagnosticInfoProvider infoProvider,
            IConfigurationProvider configurationProvider)
        {
            _alertService = alertService;
            _settingsService = settingsService;
            _infoProvider = infoProvider;
            _configurationProvider = configurationProvider;

            ProvisionCommand = new Command(() => OnDeviceProvision());
            DeprovisionCommand = new Command(() => OnDeviceDeprovision());
            ProvisioningCodeHelpCommand = new Command(() => OnProvisioningCodeHelp());
            CloseCommand = new Command(() => OnClose());
            ProvisionAfterDeprovisionCommand = new Command(() => OnProvisionAfterDeprovisionCommand());
        }

        /// <summary>
        /// Must be called before the page is used. It rejects a null argument or a null Device,
        /// then shows the deprovision view for an already provisioned device and the provision view
        /// otherwise.
        /// </summary>
        public void Init(InitObj initObj)
        {
            if (initObj == null)
            {
                throw new ArgumentNullException();
            }

            if (initObj.Device == null)
            {
                throw new ArgumentException();
            }

            _portalId = initObj.PortalId;
            _device = initObj.Device;

            if (!_device.IsProvisioned)
            {
                Title = Resources.Strings.DeviceProvisioning_ProvisionTitle;
                ShowProvisioning = true;
            }
            else
            {
                Title = Resources.Strings.DeviceProvisioning_DeprovisionTitle;
                ShowDeprovisioning = true;
            }
        }

        private void OnProvisionThisDeviceChanged()
        {
            ProvisionOtherDevice = !ProvisionThisDevice;
        }

        private void OnProvisionOtherDeviceChanged()
        {
            ProvisionThisDevice = !ProvisionOtherDevice;
        }

        /// <summary>
        /// For this device, the flow is: confirm, fetch a code from the server (which overrides
        /// anything typed), register it, then redeem and log in. For another device, it registers
        /// the typed code and shows the success view.
        /// </summary>
        private async Task OnDeviceProvision()
        {
            if (IsBusy)
                return;

            IsProvisionBusy = true;

            try
            {
                var provisioningCode = ProvisioningCode;

                // Only provisioning this device asks for confirmation, since that path goes on to
                // log this app in under new credentials.
                if (ProvisionThisDevice)
                {
                    var isConfirmed = await _alertService.DisplayAlert(
                        Resources.Strings.Dialog_ConfirmTitle,
                        Resources.Strings.DeviceProvisioning_ProvisionThisDevice_ConfirmMessage,
                        Resources.Strings.Yes,
                        Resources.Strings.No);

                    if (!isConfirmed)
                        return;
                }

                if (ProvisionThisDevice)
                {
                    provisioningCode = await RequestProvisioningCode();

                    if (string.IsNullOrWhiteSpace(provisioningCode))
                        return;
                }

                // Spaces are stripped before sending, so a code typed as "AB 12 CD" is sent as
                // "AB12CD".
                provisioningCode = provisioningCode.Replace(" ", string.Empty);

                var isDeviceProvisioned = await ProvisionDevice(provisioningCode);

                if (!isDeviceProvisioned)
                    return;

                if (ProvisionThisDevice)
                {
                    await RedeemCodeAndLogin();
                }
                else
                {
                    ShowProvisionSuccess = true;
                }
            }
            finally
            {
                // Runs on every early return as well, so a cancelled confirmation or a failed
                // request always clears the busy flag.
                IsProvisionBusy = false;
            }
        }

        /// <summary>
        /// Returns the server-issued code, or null after showing an error alert. A null status code
        /// is treated as no connection; any other failure, including an OK with an empty code, gets
        /// the generic provisioning error.
        /// </summary>
        private async Task<string> RequestProvisioningCode()
        {
            var deviceId = _settingsService.Get("deviceId");

            // The device id is created once and persisted, so that RedeemCodeAndLogin later sends
            // the same id to the same endpoint.
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = Guid.NewGuid().ToString("D");
                _settingsService.Set("deviceId", deviceId);
            }

            var requestCodeCommand = ServiceLocator.Current.Resolve<DeviceCodeCommand>();
            requestCodeCommand.Request = new DeviceCodeCommand.RequestModel
            {
                DeviceId = deviceId,
                DeviceInfo = _infoProvider.AsJson()
            };

            await requestCodeCommand.Execute();

            if (requestCodeCommand.ResponseStatusCode == HttpStatusCode.OK && 
                !string.IsNullOrEmpty(requestCodeCommand.Response?.Code))
            {
                return requestCodeCommand.Response.Code;
            }

            var message = requestCodeCommand.ResponseStatusCode == null ? 
                Resources.Strings.Dialog_ErrorMessage_Connection : 
                Resources.Strings.DeviceProvisioning_ProvisionErrorMessage;

            await _alertService.DisplayAlert(
                Resources.Strings.Dialog_ErrorTitle,
                message,
                Resources.Strings.Dialog_OkButton);

            return null;
        }

        /// <summary>
        /// Returns true only for 200 OK. Otherwise, the alert text is chosen by status: 400 gives
        /// the bad-request message, any other response gives the generic error, and no status at
        /// all keeps the connection message.
        /// </summary>
        private async Task<bool> ProvisionDevice(string provisioningCode)
        {
            var provisionCommand = ServiceLocator.Current.Resolve<DeviceProvisionCommand>();
            provisionCommand.Request = new DeviceProvisionCommand.RequestModel
            {
                PortalId = _portalId,
                EntityId = _device.EntityId,
                EntityType = _device.EntityType,
                ProvisioningCode = provisioningCode
            };

            await provisionCommand.Execute();

            if (provisionCommand.ResponseStatusCode == HttpStatusCode.OK)
                return true;

            var message = Resources.Strings.Dialog_ErrorMessage_Connection;

            if (provisionCommand.ResponseStatusCode == HttpStatusCode.BadRequest)
            {
                message = Resources.Strings.DeviceProvisioning_ProvisionBadRequestMessage;
            }
            else if (provisionCommand.ResponseStatusCode != null)
            {
                message = Resources.Strings.DeviceProvisioning_ProvisionErrorMessage;
            }
            
            await _alertService.DisplayAlert(
                Resources.Strings.Dialog_ErrorTitle, 
                message, 
                Resources.Strings.Dialog_OkButton);

            return false;
        }

        /// <summary>
        /// Calls the same device-code endpoint again with the stored device id. After the device
        /// has been provisioned, the response is expected to carry a username and password. These
        /// credentials are used to log in, persist the session, resolve the API base address and
        /// open the sync page.
        /// </summary>
        private async Task RedeemCodeAndLogin()
        {
            var deviceId = _settingsService.Get("deviceId");

            var codeCommand = ServiceLocator.Current.Resolve<DeviceCodeCommand>();
            codeCommand.Request = new DeviceCodeCommand.RequestModel
            {
                DeviceId = deviceId,
                DeviceInfo = _infoProvider.AsJson()
            };

            await codeCommand.Execute();

            // Any non-OK status or a missing username or password aborts with an alert; a null
            // status again means no connection.
            if (codeCommand.ResponseStatusCode != HttpStatusCode.OK ||
                string.IsNullOrEmpty(codeCommand.Response?.Username) || 
                string.IsNullOrEmpty(codeCommand.Response?.Password))
            {
                var message = codeCommand.ResponseStatusCode == null ?
                    Resources.Strings.Dialog_ErrorMessage_Connection :
                    Resources.Strings.DeviceProvisioning_ProvisionErrorMessage;

                await _alertService.DisplayAlert(
                    Resources.Strings.Dialog_ErrorTitle,
                    message,
                    Resources.Strings.Dialog_OkButton);
                    
                return;
            }

            var authCommand = ServiceLocator.Current.Resolve<AuthorizeOblatraCommand>();
            var authResult = await authCommand.Login(codeCommand.Response.Username, codeCommand.Response.Password, null);

            if (authResult.LoginResult != LoginResult.Success)
            {
                // A LoginResult of Error is shown as a connection problem; every other non-success
                // result gets the generic provisioning message.
                var message = authResult.LoginResult == LoginResult.Error ? 
                    Resources.Strings.Dialog_ErrorMessage_Connection :
                    Resources.Strings.DeviceProvisioning_ProvisionErrorMessage;

                await _alertService.DisplayAlert(
                    Resources.Strings.Dialog_ErrorTitle, 
                    message,
                    Resources.Strings.Dialog_OkButton);

                return;
            }

            // The configuration is read before the logout runs, and its name is saved afterwards.
            var configuration = _configurationProvider.Get();

            var logoutCommand = ServiceLocator.Current.Resolve<ILogoutCommand>();
            // SetMainPage is turned off so the logout only clears the session state; this view
            // model handles navigation itself by pushing the sync page below.
            logoutCommand.SetMainPage = false;
            // Not awaited; the settings writes that follow happen after this call returns.
            logoutCommand.Execute();

            _settingsService.Set("configuration", configuration?.Name);

            _settingsService.SetBool("isloggedin", true);
            _settingsService.Set("username", codeCommand.Response.Username);
            _settingsService.Set("auth.provider", "cb");
            // Awaited on the captured context, so the following code, including PushModalAsync,
            // continues on the UI thread.
            await _settingsService.SetSecure("auth.oblatra.password", 
                codeCommand.Response.Password);
            await _settingsService.SetSecure("auth.token", authResult.AccessToken);

            var routingQuery = ServiceLocator.Current.Resolve<RoutingQuery>();
            await routingQuery.Execute();
            // Saves null when the routing query returned no response.
            _settingsService.Set("apiBaseUri", routingQuery.Response?.Api);
            // The app mode is derived from the username alone and stored as its string form.
            var appMode = MainPageNavigator.GetAppMode(codeCommand.Response.Username);
            _settingsService.Set("appMode", appMode.ToString());

            // The sync page is shown modally and, on completion, hands over to the main page
            // navigator rather than returning here.
            var nextPage = PageFactory.Create<ForegroundSyncViewModel>(new ForegroundSyncViewModel.InitObj
            {
                OnComplete = () =>
                {
                    ServiceLocator.Current.Resolve<IMainPageNavigator>().Show();
                }
            });

            await Application.Current.MainPage.Navigation.PushModalAsync(nextPage);
        }

        /// <summary>
        /// Asks for confirmation, sends the deprovision request for the portal entity, and shows
        /// the success view only on 200 OK. A missing status shows the connection message; any
        /// other status shows the generic error.
        /// </summary>
        private async Task OnDeviceDeprovision()
        {
            if (IsBusy)
                return;

            IsDeprovisionBusy = true;

            try
            {
                var isConfirmed = await _alertService.DisplayAlert(
                    Resources.Strings.Dialog_ConfirmTitle,
                    Resources.Strings.DeviceProvisioning_DeprovisionDevice_ConfirmMessage,
                    Resources.Strings.Yes,
                    Resources.Strings.No);

                if (!isConfirmed)
                    return;

                var deprovisionCommand = ServiceLocator.Current.Resolve<DeviceDeprovisionCommand>();
                deprovisionCommand.Request = new DeviceDeprovisionCommand.RequestModel
                {
                    PortalId = _portalId,
                    EntityId = _device.EntityId,
                    EntityType = _device.EntityType,
                };

                await deprovisionCommand.Execute();

                if (deprovisionCommand.ResponseStatusCode != HttpStatusCode.OK)
                {
                    var message = deprovisionCommand.ResponseStatusCode == null ? 
                        Resources.Strings.Dialog_ErrorMessage_Connection :
                        Resources.Strings.DeviceProvisioning_ProvisionErrorMessage;

                    await _alertService.DisplayAlert(
                        Resources.Strings.Dialog_ErrorTitle, 
                        message,
                        Resources.Strings.Dialog_OkButton);

                    return;
                }

                ShowDeprovisionSuccess = true;
            }
            finally
            {
                IsDeprovisionBusy = false;
            }
        }

        /// <summary>
        /// Uses IsOtherBusy so the help page cannot open while a provision or deprovision call is
        /// in flight, and a second tap is ignored while it opens.
        /// </summary>
        private async Task OnProvisioningCodeHelp()
        {
            if (IsBusy)
                return;

            IsOtherBusy = true;

            try
            {
                await Navigator.Show<ProvisioningCodeHelpViewModel>(null);
            }
            finally
            {
                IsOtherBusy = false;
            }
        }

        /// <summary>
        /// Guarded like the other handlers, so the page cannot be closed in the middle of a running
        /// request.
        /// </summary>
        private async Task OnClose()
        {
            if (IsBusy)
                return;

            IsOtherBusy = true;

            try
            {
                await Navigator.Close();
            }
            finally
            {
                IsOtherBusy = false;
            }
        }

        /// <summary>
        /// Switches the screen from the deprovision-success view back to the provisioning form
        /// without reloading. It does this by marking the shared device model as unprovisioned and
        /// swapping the visible sections and title.
        /// </summary>
        private void OnProvisionAfterDeprovisionCommand()
        {
            if (IsBusy)
                return;

            IsOtherBusy = true;

            try
            {
                // Mutates the DeviceModel instance passed in through Init, so any other holder of
                // that instance also sees it as unprovisioned.
                _device.IsProvisioned = false;
                ShowDeprovisioning = false;
                ShowProvisioning = true;
                ShowDeprovisionSuccess = false;
                Title = Resources.Strings.DeviceProvisioning_ProvisionTitle;
            }
            finally
            {
                IsOtherBusy = false;
            }
        }

        /// <summary>
        /// Arguments for Init: the portal the device belongs to and the device to act on; Device
        /// must not be null.
        /// </summary>
        public class InitObj
        {
            public int PortalId { get; set; }
            public DevicesQuery.DeviceModel Device { get; set; }
        }
    }

}
