/*
 * Lifecycle for the screen app. On start and resume it keeps the display awake and starts the
 * screen API polling service and the top-of-minute timer. On sleep it lets the display turn off
 * and stops both. The Android keyboard mode is set to Pan at start and returned to Resize on
 * dispose.
 */
using DalnoZa.Data.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace DalnoZa.Services
{
    public class ScreenAppService : AppService
    {
        public override void OnStart()
        {
            base.OnStart();
            DeviceDisplay.KeepScreenOn = true;
            SetAndroidScreenResizeMode(WindowSoftInputModeAdjust.Pan);
            ServiceLocator.Current.Resolve<IScreenApiPollingService>().Start();
            ServiceLocator.Current.Resolve<ITopOfMinuteTimer>().Start();
        }
        
        public override void OnResume()
        {
            base.OnResume();
            DeviceDisplay.KeepScreenOn = true;
            // Restarts what OnSleep stopped.
            ServiceLocator.Current.Resolve<IScreenApiPollingService>().Start();
            ServiceLocator.Current.Resolve<ITopOfMinuteTimer>().Start();
        }
        
        public override void OnSleep()
        {
            base.OnSleep();
            DeviceDisplay.KeepScreenOn = false;
            ServiceLocator.Current.Resolve<IScreenApiPollingService>().Stop();
            ServiceLocator.Current.Resolve<ITopOfMinuteTimer>().Stop();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            SetAndroidScreenResizeMode(WindowSoftInputModeAdjust.Resize);
        }

        private void SetAndroidScreenResizeMode(WindowSoftInputModeAdjust mode)
        {
            // The Android setting is skipped until Xamarin.Forms is initialized.
            if (!IsFormsInitialized()) return;
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.UseWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>(), mode);
        }

        private bool IsFormsInitialized()
        {
            try
            {
                // An exception from this check also counts as not initialized.
                return Device.PlatformServices != null;
            }
            catch
            {
                return false;
            }
        }




    }
}
