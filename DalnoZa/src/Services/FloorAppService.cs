/*
 * Ties the floor display's background work to the app lifecycle. Start and resume both keep the
 * screen on and start the polling, badge, auto-reset and top-of-minute timer services. Sleep lets
 * the screen turn off and stops the same four services.
 */
using DalnoZa.Data.Http;
using Xamarin.Essentials;

namespace DalnoZa.Services
{
    /// <summary>
    /// Keeps the floor display awake, polling availability, reading badges and resetting when
    /// idle, only while the app is in the foreground.
    /// </summary>
    public class FloorAppService : AppService
    {
        public override void OnStart()
        {
            base.OnStart();
            // OnStart and OnResume both reach Start. FloorAutoResetService.Start returns early
            // when its timer already exists, so a repeated start does not double its timer.
            Resume();
        }

        public override void OnResume()
        {
            base.OnResume();
            Resume();
        }

        public override void OnSleep()
        {
            base.OnSleep();
            // Lets the screen turn off again before the services stop.
            DeviceDisplay.KeepScreenOn = false;
            ServiceLocator.Current.Resolve<IFloorApiPollingService>().Stop();
            ServiceLocator.Current.Resolve<IFloorNfcUserHandler>().Stop();
            ServiceLocator.Current.Resolve<IFloorAutoResetService>().Stop();
            ServiceLocator.Current.Resolve<ITopOfMinuteTimer>().Stop();
        }

        private void Resume()
        {
            DeviceDisplay.KeepScreenOn = true;
            ServiceLocator.Current.Resolve<IFloorApiPollingService>().Start();
            ServiceLocator.Current.Resolve<IFloorNfcUserHandler>().Start();
            ServiceLocator.Current.Resolve<IFloorAutoResetService>().Start();
            ServiceLocator.Current.Resolve<ITopOfMinuteTimer>().Start();
        }
    }
}
