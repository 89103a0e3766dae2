/*
 * Runs the app in a check-in kiosk mode. On start it keeps the screen on, starts the auto-reset
 * service, makes sure a reception password exists, builds the check-in colors from the first
 * stored check-in config, and starts a sync if the last one is more than six hours old. On sleep
 * the screen setting and auto-reset are released. Resume restarts them but does not rebuild the
 * colors or check the sync.
 */
using System;
using System.Linq;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using DalnoZa.Views.Shared.Snackbars;
using Microsoft.EntityFrameworkCore;
using Xamarin.Essentials;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace DalnoZa.Services
{
    public class CheckIn2AppService : AppService
    {
        private readonly ISettingsService _settingsService;
        private static readonly TimeSpan SyncInterval = TimeSpan.FromHours(6);

        public CheckIn2AppService(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        public override void OnStart()
        {
            // Runs the main-thread check before any UI or resource change.
            base.OnStart();

            DeviceDisplay.KeepScreenOn = true;

            SnackbarController.Animation = SnackbarAnimation.FromTop;
            ServiceLocator.Current.Resolve<ICheckInAutoResetService>().Start();

            SetDefaultReceptionPasswordIfNotSet();
            // Reads the local database before SyncIfRequired, so the colors reflect the config
            // from before any sync that this start triggers.
            SetThemeFromConfig();

            SyncIfRequired();
        }

        private void SetDefaultReceptionPasswordIfNotSet()
        {
            // Blocks the calling thread until the secure read finishes; a value is written only
            // when none is stored.
            if (_settingsService.GetSecure("receptionPassword").GetAwaiter().GetResult() == null)
            {
                _settingsService.SetSecure("receptionPassword", "password");
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            DeviceDisplay.KeepScreenOn = true;
            ServiceLocator.Current.Resolve<ICheckInAutoResetService>().Start();
        }

        public override void OnSleep()
        {
            base.OnSleep();

            DeviceDisplay.KeepScreenOn = false;
            ServiceLocator.Current.Resolve<ICheckInAutoResetService>().Stop();
        }

        private void SetThemeFromConfig()
        {
            var resources = Application.Current.Resources;

            resources["CheckInVersionLabel"] = $"SyvaVel {AppInfo.VersionString}";

            using (var dbContext = new DaldeVik())
            {
                var config = dbContext.CheckInConfigs.AsNoTracking().FirstOrDefault();

                if (config != null)
                {
                    // A null or empty hex falls back to the shared Pelorous resource; otherwise
                    // the stored hex string is parsed.
                    resources["CheckInBackgroundColor"] = string.IsNullOrEmpty(config.BackgroundColor)
                        ? resources["Pelorous"]
                        : Color.FromHex(config.BackgroundColor);

                    resources["CheckInTextColor"] = string.IsNullOrEmpty(config.TextColor)
                        ? Color.White
                        : Color.FromHex(config.TextColor);
                }
                else
                {
                    resources["CheckInBackgroundColor"] = resources["Pelorous"];
                    resources["CheckInTextColor"] = Color.White;
                }

                // These copy the two computed colors, so they must come after the branch above.
                // The title and button text take the background color, while the button background
                // takes the text color, which inverts the main scheme.
                resources["CheckInTitleColor"] = resources["CheckInBackgroundColor"];
                resources["CheckInButtonTextColor"] = resources["CheckInBackgroundColor"];
                resources["CheckInButtonBackgroundColor"] = resources["CheckInTextColor"];
                // Dialog colors come from fixed named resources and ignore the config.
                resources["CheckInDialogBackgroundColor"] = resources["White"];
                resources["CheckInDialogTitleColor"] = resources["NightRider"];
                resources["CheckInDialogTextColor"] = resources["NightRider"];
                resources["CheckInDialogSeperatorColor"] = resources["DimGray"];
                resources["CheckInDialogItemSelected"] = resources["Pelorous"];
                resources["CheckInPlaceHolderColor"] = resources["DimGray"];
                resources["CheckInCloseColor"] = resources["DimGray"];
            }
        }

        private void SyncIfRequired()
        {
            var lastSyncUtc = _settingsService.GetDateTime("lastSyncUtc");

            // Example: a last sync at 08:00 UTC plus six hours gives 14:00, so at 13:00 the method
            // returns and at 15:00 it proceeds. A missing timestamp always leads to a sync.
            if (lastSyncUtc != null &&
                lastSyncUtc.Value.Add(SyncInterval) > DateTime.UtcNow)
            {
                return;
            }

            var syncManager = ServiceLocator.Current.Resolve<ISyncManager>();

            // Does not start a second run while a sync is already in progress.
            if (syncManager.IsRunning) return;

            syncManager.Start();
        }
    }
}
