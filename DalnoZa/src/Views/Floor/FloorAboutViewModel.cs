/*
 * Backs an about screen showing the app version, the device name and id from the first floor
 * configuration row, a non-production environment label, and two expandable panels for pending
 * update notes and diagnostic text. Each time the view appears, Refresh reads settings, AppInfo
 * and the database on a background task and pushes the results into bindable properties, whose
 * private setters raise change notifications only when the value differs. The two toggle commands
 * flip a visibility flag and then build or clear the matching text. The update toggle does nothing
 * until Refresh has set IsUpdateAvailable. The close command sends a reset message and navigates
 * back to the root, with IsBusy blocking repeat taps meanwhile.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Xamarin.Forms;
using Xamarin.Essentials;
using DalnoZa.Resources;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace DalnoZa.Views.Floor
{
    public class FloorAboutViewModel : BaseViewModel
    {
        private ICommand _closeCommand;
        private bool _isBusy;
        private string _version;
        private bool _isUpdateAvailable;
        private bool _showUpdateInfo;
        private string _updateInfo;
        private ICommand _toggleUpdateInfoCommand;
        private string _environment;
        private string _deviceName;
        private string _deviceId;
        private bool _showDiagnosticInfo;
        private string _diagnosticInfo;
        private ICommand _toggleDiagnosticInfoCommand;
        private readonly IDiagnosticInfoProvider _infoProvider;
        private readonly ISettingsService _settingsService;

        public ICommand CloseCommand
        {
            get => _closeCommand;
            private set { if (Equals(_closeCommand, value)) return; _closeCommand = value; OnPropertyChanged(); }
        }

        public bool IsBusy
        {
            get => _isBusy;
            private set { if (_isBusy == value) return; _isBusy = value; OnPropertyChanged(); }
        }

        public string Version
        {
            get => _version;
            private set { if (string.Equals(_version, value, StringComparison.Ordinal)) return; _version = value; OnPropertyChanged(); }
        }

        public bool IsUpdateAvailable
        {
            get => _isUpdateAvailable;
            private set { if (_isUpdateAvailable == value) return; _isUpdateAvailable = value; OnPropertyChanged(); }
        }

        public bool ShowUpdateInfo
        {
            get => _showUpdateInfo;
            private set { if (_showUpdateInfo == value) return; _showUpdateInfo = value; OnPropertyChanged(); }
        }

        public string UpdateInfo
        {
            get => _updateInfo;
            private set { if (string.Equals(_updateInfo, value, StringComparison.Ordinal)) return; _updateInfo = value; OnPropertyChanged(); }
        }

        public ICommand ToggleUpdateInfoCommand
        {
            get => _toggleUpdateInfoCommand;
            private set { if (Equals(_toggleUpdateInfoCommand, value)) return; _toggleUpdateInfoCommand = value; OnPropertyChanged(); }
        }

        public string Environment
        {
            get => _environment;
            // ShowEnvironment is computed from Environment, so it is notified here too; without
            // this, the label's visibility would not follow changes to the environment text.
            private set { if (string.Equals(_environment, value, StringComparison.Ordinal)) return; _environment = value; OnPropertyChanged(nameof(ShowEnvironment)); OnPropertyChanged(); }
        }

        public bool ShowEnvironment => !(string.IsNullOrEmpty(Environment));

        public string DeviceName
        {
            get => _deviceName;
            private set { if (string.Equals(_deviceName, value, StringComparison.Ordinal)) return; _deviceName = value; OnPropertyChanged(); }
        }

        public string DeviceId
        {
            get => _deviceId;
            private set { if (string.Equals(_deviceId, value, StringComparison.Ordinal)) return; _deviceId = value; OnPropertyChanged(); }
        }

        public bool ShowDiagnosticInfo
        {
            get => _showDiagnosticInfo;
            private set { if (_showDiagnosticInfo == value) return; _showDiagnosticInfo = value; OnPropertyChanged(); }
        }

        public string DiagnosticInfo
        {
            get => _diagnosticInfo;
            private set { if (string.Equals(_diagnosticInfo, value, StringComparison.Ordinal)) return; _diagnosticInfo = value; OnPropertyChanged(); }
        }

        public ICommand ToggleDiagnosticInfoCommand
        {
            get => _toggleDiagnosticInfoCommand;
            private set { if (Equals(_toggleDiagnosticInfoCommand, value)) return; _toggleDiagnosticInfoCommand = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// The commands are created once here and never replaced. Data is loaded later, in
        /// OnViewAppearing, not in the constructor.
        /// </summary>
        public FloorAboutViewModel(IDiagnosticInfoProvider infoProvider, ISettingsService settingsService)
        {
            _infoProvider = infoProvider;
            _settingsService = settingsService;

            CloseCommand = new Command(() => OnClose());
            ToggleDiagnosticInfoCommand = new Command(() => OnToggleDiagnosticInfo());
            ToggleUpdateInfoCommand = new Command(() => OnToggleUpdateDetails());
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The returned task is not awaited, so the view appears right away and the properties
            // fill in once the background work finishes.
            Refresh();
        }

        private Task Refresh()
        {
            return Task.Run(() =>
            {
                var version = AppInfo.VersionString;

                var environment = _settingsService.Get("configuration");
                // The match is exact and case-sensitive. Only "production" becomes null, which
                // hides the label through ShowEnvironment, while a value such as "staging" is
                // shown as is.
                if (environment == "production") environment = null;

                Environment = environment;

                using (var db = new DaldeVik())
                {
                    // Only the first configuration row is read. With no rows, the name and id
                    // become null and the update check below is false.
                    var config = db.FloorConfigs.AsNoTracking().FirstOrDefault();
                    DeviceName = config?.Name;
                    DeviceId = config?.Id;

                    // An update counts only when the configuration enables checks and some stored
                    // update has a higher build than the running app; for example, app build 5
                    // with stored builds 4 and 6 gives true.
                    IsUpdateAvailable = (config?.CheckForUpdates ?? false) && db.DeviceUpdates.Any(u => u.Build > AppInfo.Version.Build);
                }

                // For example, version "1.2.0" with an update becomes "1.2.0" plus a space and the
                // localized update-available text.
                Version = IsUpdateAvailable ? version + " " + Strings.About_UpdateAvailable : version;
            });
        }

        private void OnToggleDiagnosticInfo()
        {
            // The text is rebuilt from the provider on every show and cleared on hide, so each
            // opening reflects current diagnostics.
            ShowDiagnosticInfo = !ShowDiagnosticInfo;
            if (ShowDiagnosticInfo)
            {
                var text = new StringBuilder();
                _infoProvider.Append(text);
                DiagnosticInfo = text.ToString();
            }
            else
            {
                DiagnosticInfo = string.Empty;
            }
        }

        private void OnToggleUpdateDetails()
        {
            // Guards against opening empty details when Refresh found no newer build or has not
            // finished yet.
            if (!IsUpdateAvailable)
                return;

            ShowUpdateInfo = !ShowUpdateInfo;
            if (ShowUpdateInfo)
            {
                using (var db = new DaldeVik())
                {
                    // Uses the same build comparison as Refresh, sorted ascending so notes read
                    // oldest to newest.
                    var updates = db.DeviceUpdates.Where(u => u.Build > AppInfo.Version.Build)
                        .OrderBy(u => u.Build).AsNoTracking().ToList();

                    var text = new StringBuilder();
                    // Updates without a description are skipped, so app build 5 with builds 7 "B",
                    // 6 "A" and 8 "" yields "A" then "B", one per line.
                    foreach (var description in updates.Where(u => !String.IsNullOrEmpty(u.Description))
                        .Select(u => u.Description))
                    {
                        text.AppendLine(description);
                    }

                    UpdateInfo = text.ToString();
                }
            }
            else
            {
                UpdateInfo = string.Empty;
            }
        }

        private async Task OnClose()
        {
            // A tap while a close is already in progress is ignored, since the command does not
            // await this task.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // The reset message goes out before navigation starts.
                MessageService.Send("AutoResetPulse");
                await Navigator.CloseToRoot();
            }
            finally
            {
                // Runs even if navigation throws, so the screen never stays stuck in the busy
                // state.
                IsBusy = false;
            }
        }
    }
}
