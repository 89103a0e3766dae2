/*
 * Runs a device-pairing screen: while the view is visible and the device is not yet provisioned, a
 * one-shot timer counts down and repeatedly asks the server for a pairing code, sending a
 * persisted device id and cached diagnostic info. Each new code is shown split into pairs. Once a
 * response carries credentials, the view model logs in and passes the result to the login
 * controller on the main thread. Init must run before the view appears so that the controller and
 * device id are set. The timer callback and the appear/disappear handlers share `_timer` and the
 * countdown, and a null `_timer` ends the polling loop.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DalnoZa.Views.Onboarding;

public class DeviceCodeViewModel : BaseViewModel
{
    private const int ProvisioningCallIntervalSecs = 15;
    /// <summary>
    /// A negative one millisecond period is an infinite timeout, so the timer fires once per
    /// `Change` and each tick re-arms it explicitly; this keeps callbacks from overlapping.
    /// </summary>
    private static readonly TimeSpan RepeatDisabled = TimeSpan.FromMilliseconds(-1d);
    private static readonly TimeSpan TimerInterval = TimeSpan.FromSeconds(1);

    private readonly IAuthorizeOblatraCommand _authorizeCommand;
    private readonly IConfigurationProvider _configurationProvider;
    private readonly ISettingsService _settingsService;
    private readonly IDiagnosticInfoProvider _infoProvider;
    private Timer? _timer;
    private ILoginController? _controller;
    private int _secondsUntilNextConnection;
    private string? _info;
    /// <summary>
    /// Holds the raw server code, used to detect changes; `_codeWithSpaces` holds the text that is
    /// displayed.
    /// </summary>
    private string _code;
    private string _deviceId;
    private bool _provisioned;
    private string _codeWithSpaces;
    private bool _showConnectionError;
    private bool _showLoginError;
    private string _connectingMessage = Strings.DeviceCode_CodeCountdownMessage_Zero;
    private bool _isBusy;
    private ICommand _backCommand;

    public DeviceCodeViewModel(
        IAuthorizeOblatraCommand authorizeCommand,
        IConfigurationProvider configurationProvider,
        ISettingsService settingsService,
        IDiagnosticInfoProvider infoProvider)
    {
        _authorizeCommand = authorizeCommand;
        _configurationProvider = configurationProvider;
        _settingsService = settingsService;
        _infoProvider = infoProvider;

        // The lambda starts `OnBack` and discards the returned task.
        BackCommand = new Command(() => OnBack());
    }

    public string Code
    {
        get => _codeWithSpaces;
        private set
        {
            if (string.Equals(_codeWithSpaces, value, StringComparison.Ordinal))
            {
                return;
            }

            _codeWithSpaces = value;
            // `HasCode` is derived from `Code`, so it is raised together with it.
            OnPropertyChanged(nameof(HasCode));
            OnPropertyChanged();
        }
    }

    public bool HasCode => !string.IsNullOrEmpty(Code);

    public bool ShowConnectionError
    {
        get => _showConnectionError;
        private set
        {
            if (_showConnectionError == value)
            {
                return;
            }

            _showConnectionError = value;
            OnPropertyChanged();
        }
    }

    public bool ShowLoginError
    {
        get => _showLoginError;
        private set
        {
            if (_showLoginError == value)
            {
                return;
            }

            _showLoginError = value;
            OnPropertyChanged();
        }
    }

    public string ConnectingMessage
    {
        get => _connectingMessage;
        private set
        {
            if (string.Equals(_connectingMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            _connectingMessage = value;
            OnPropertyChanged(nameof(ShowConnectingMessage));
            OnPropertyChanged();
        }
    }

    public bool ShowConnectingMessage => !string.IsNullOrEmpty(ConnectingMessage);

    public bool IsBusy
    {
        get => _isBusy;
        private set
        {
            if (_isBusy == value)
            {
                return;
            }

            _isBusy = value;
            OnPropertyChanged();
        }
    }

    public ICommand BackCommand
    {
        get => _backCommand;
        private set
        {
            if (Equals(_backCommand, value))
            {
                return;
            }

            _backCommand = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Throws if the argument or its controller is null. The device id is generated only when none
    /// is stored, so later sessions reuse the same identity.
    /// </summary>
    public void Init(InitObj? initObj)
    {
        if (initObj == null)
        {
            throw new ArgumentNullException(nameof(initObj));
        }

        if (initObj.Controller == null)
        {
            throw new ArgumentException(nameof(initObj.Controller));
        }

        _controller = initObj.Controller;
        _deviceId = _settingsService.Get("deviceId");

        if (string.IsNullOrEmpty(_deviceId))
        {
            _deviceId = Guid.NewGuid().ToString("D");
            _settingsService.Set("deviceId", _deviceId);
        }
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        // After provisioning, showing the view again does not restart polling.
        if (!_provisioned)
        {
            StartTimer();
        }
    }

    private void StartTimer()
    {
        // An already running timer is left alone, so repeated appear events don't start parallel
        // loops.
        if (_timer != null)
        {
            return;
        }

        // A countdown of zero makes the first tick call the server immediately. The timer is
        // created disarmed and then armed with a zero due time.
        _secondsUntilNextConnection = 0;
        _timer = new Timer(_ => ScheduleNextCall(), null, RepeatDisabled, RepeatDisabled);
        _timer.Change(TimeSpan.Zero, RepeatDisabled);
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();

        StopTimer();
    }

    private void StopTimer()
    {
        // `ScheduleNextCall` checks for a null `_timer`, so clearing it stops the loop. A call
        // that is already in flight still completes.
        _timer?.Dispose();
        _timer = null;
    }

    private async Task DoProvisioningCall()
    {
        // ensure UI updates (no busy spinner etc).
        ConnectingMessage = Strings.DeviceCode_CodeCountdownMessage_Zero;
        // The short delay gives the UI a chance to render the message before the network work
        // starts.
        await Task.Delay(100);

        // Diagnostic info is serialized once and reused on every poll.
        if (string.IsNullOrEmpty(_info))
        {
            _info = _infoProvider.AsJson();
        }

        var command = ServiceLocator.Current.Resolve<DeviceCodeCommand>();
        command.Request = new DeviceCodeCommand.RequestModel
        {
            DeviceId = _deviceId,
            DeviceInfo = _info,
        };

        await command.Execute().ConfigureAwait(false);
        var response = command.Response;
        // A null response shows the connection error, and any later response hides it again.
        ShowConnectionError = response == null;

        if (response?.Code != null && !string.Equals(response.Code, _code, StringComparison.Ordinal))
        {
            _code = response.Code;
            Code = GenerateCodeWithSpaces();
        }

        // No credentials yet, so poll again later. Starting from 15, the ticks show 14 down to 2,
        // then the one-second message twice, and the next call runs about 15 seconds later.
        if (string.IsNullOrEmpty(response?.Username) || string.IsNullOrEmpty(response?.Password))
        {
            _secondsUntilNextConnection = ProvisioningCallIntervalSecs;
            ScheduleNextCall();
            return;
        }

        // Set before logging in, and nothing reschedules after this point, so polling ends whether
        // the login succeeds or fails.
        _provisioned = true;

        var result = await _authorizeCommand.Login(response.Username!, response.Password!).ConfigureAwait(false);

        AnalyticsService.TrackEvent("Login", ("Provider", "cb"), ("Result", result?.ToString()),
            ("DeviceCode", bool.TrueString));

        if (result?.LoginResult == LoginResult.Success)
        {
            // The awaits use `ConfigureAwait(false)`, so this code may not be on the UI thread,
            // and the controller is invoked through the main thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _controller.DeviceCode_Success(response.Username, response.Password, result.AccessToken);
            });
        }
        else
        {
            ShowLoginError = true;
        }
    }

    private void ScheduleNextCall()
    {
        // ensure we abort if timer has been stopped.
        if (_timer == null)
        {
            return;
        }

        // The call is fire-and-forget. It re-enters this method itself when it needs to poll
        // again, so the timer is not re-armed here.
        if (_secondsUntilNextConnection == 0)
        {
            _ = DoProvisioningCall();
            return;
        }

        _secondsUntilNextConnection--;
        ConnectingMessage = _secondsUntilNextConnection > 1
            ? string.Format(Strings.DeviceCode_CodeCountdownMessage, _secondsUntilNextConnection)
            : Strings.DeviceCode_CodeCountdownMessage_One;

        // repeat using timer.
        _timer?.Change(TimerInterval, RepeatDisabled);
    }

    /// <summary>
    /// Inserts a space before each even index, working from the end so that earlier indices stay
    /// valid. For example, "ABCDEF" becomes "ABCD EF" at i=4 and then "AB CD EF" at i=2.
    /// </summary>
    private string GenerateCodeWithSpaces()
    {
        var result = _code;

        for (int i = _code.Length - 1; i > 0; i--)
        {
            if (i % 2 == 0)
            {
                result = result.Insert(i, " ");
            }
        }

        return result;
    }

    private async Task OnBack()
    {
        // Ignores repeated back taps while the controller is still handling one, and the `finally`
        // clears the flag even if the controller throws.
        if (IsBusy)
        {
            return;
        }

        IsBusy = true;

        try
        {
            await _controller.DeviceCode_Back();
        }
        finally
        {
            IsBusy = false;
        }
    }

    public class InitObj
    {
        public ILoginController Controller { get; set; } = null!;
    }
}
