using DalnoZa.Services;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using Xamarin.Forms;

namespace DalnoZa.Views.Screen
{
    /// <summary>
    /// Backs the about dialog: version, device identity, environment and diagnostics. It closes
    /// itself after thirty seconds on screen.
    /// </summary>
    public class AboutViewModel : BaseViewModel
    {
        public System.Windows.Input.ICommand CloseCommand { get; private set; }

        public bool IsBusy { get; private set; }
        public string Version { get; private set; }
        public bool IsUpdateAvailable { get; private set; }

        public bool ShowUpdateInfo { get; private set; }
        public string UpdateInfo { get; private set; }
        public System.Windows.Input.ICommand ToggleUpdateInfoCommand { get; private set; }

        public string Environment { get; private set; }
        public bool ShowEnvironment => !string.IsNullOrEmpty(Environment);
        public string DeviceName { get; private set; }
        public string DeviceId { get; private set; }

        public bool ShowDiagnosticInfo { get; private set; }
        public string DiagnosticInfo { get; private set; }
        public System.Windows.Input.ICommand ToggleDiagnosticInfoCommand { get; private set; }

        readonly TimeSpan ThirtySeconds = TimeSpan.FromSeconds(30);
        /// <summary>
        /// A period of -1 ms disables repeating, so the timer fires only once.
        /// </summary>
        readonly TimeSpan RepeatDisabled = TimeSpan.FromMilliseconds(-1);

        private readonly IDiagnosticInfoProvider _infoProvider;
        private readonly ISettingsService _settingsService;
        private System.Threading.Timer _timer;

        public AboutViewModel(IDiagnosticInfoProvider infoProvider , ISettingsService settingsService)
        {
            _infoProvider = infoProvider;
            _settingsService = settingsService;

            CloseCommand = new Command(() => { OnClose(); });
            ToggleDiagnosticInfoCommand = new Command(OnToggleDiagnosticInfo);
            ToggleUpdateInfoCommand = new Command(OnToggleUpdateDetails);
        }

        public void Init()
        {
            Refresh();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Each appearance restarts the full thirty-second countdown. Disappearing cancels it,
            // so a hidden page is not closed.
            InitCloseTimer();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            CancelCloseTimer();
        }

        private void InitCloseTimer()
        {
            // Disposes any earlier timer, so two countdowns never run at once.
            _timer?.Dispose();
            _timer = new System.Threading.Timer(obj =>
            {
                // The timer callback runs on a pool thread, so navigation is marshalled to the
                // main thread.
                Device.BeginInvokeOnMainThread(() => { OnClose(); });
            }, null, ThirtySeconds, RepeatDisabled);
        }

        private void CancelCloseTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }

        private System.Threading.Tasks.Task Refresh()
        {
            // Runs off the UI thread because it reads the local database.
            return System.Threading.Tasks.Task.Run(() =>
            {
                var version = Xamarin.Essentials.AppInfo.VersionString;

                var environment = _settingsService.Get("configuration");
                // Production counts as no environment, which hides the environment row and its
                // separator.
                if(environment == "production") { environment = null; }

                Environment = environment;

                using(var ctx = new Data.Sql.DaldeVik())
                {
                    var config = ctx.ScreenConfigs.AsNoTracking().FirstOrDefault();
                    DeviceName = config?.Name;
                    DeviceId = config?.Id;
                    // True only when a config row exists with checks enabled and a stored update
                    // has a higher build. For example, running build 41 with stored builds 40 and
                    // 42 gives true.
                    IsUpdateAvailable = config?.CheckForUpdates==true && ctx.DeviceUpdates.Any(u => u.Build > Xamarin.Essentials.AppInfo.Version.Build);
                }

                Version = IsUpdateAvailable ? version + " " + Resources.Strings.About_UpdateAvailable : version;
            });
        }

        private void OnToggleDiagnosticInfo()
        {
            // Details are gathered fresh on every show and cleared on hide.
            ShowDiagnosticInfo = !ShowDiagnosticInfo;
            if(ShowDiagnosticInfo)
            {
                var sb = new System.Text.StringBuilder();
                _infoProvider.Append(sb);
                DiagnosticInfo = sb.ToString();
            }
            else
            {
                DiagnosticInfo = string.Empty;
            }
        }

        private void OnToggleUpdateDetails()
        {
            // Tapping does nothing unless Refresh found an update.
            if(!IsUpdateAvailable) { return;}

            ShowUpdateInfo = !ShowUpdateInfo;
            if(ShowUpdateInfo)
            {
                using(var ctx = new Data.Sql.DaldeVik())
                {
                    var updates = ctx.DeviceUpdates.Where(u => u.Build > Xamarin.Essentials.AppInfo.Version.Build).OrderBy(u=>u.Build).AsNoTracking().ToList();
                    var sb = new System.Text.StringBuilder();
                    // Newer builds in ascending order, one line per non-empty description.
                    foreach(var str in updates.Where(u => !string.IsNullOrEmpty(u.Description)).Select(u => u.Description))
                    {
                        sb.AppendLine(str);
                    }

                    UpdateInfo = sb.ToString();
                }
            }
            else
            {
                UpdateInfo = string.Empty;
            }
        }

        private async System.Threading.Tasks.Task OnClose()
        {
            if(IsBusy) { return; }
            IsBusy = true;

            try
            {
                // Stops the countdown, so a manual close is not followed by a second one from the
                // timer.
                CancelCloseTimer();
                await Navigator.CloseToRoot();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
