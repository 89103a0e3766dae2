/*
 * App service for user mode. It starts the sync manager after the base behaviour when the app
 * starts and again on each resume, while OnSleep only defers to the base.
 */
using DalnoZa.Data.Sync;

namespace DalnoZa.Services
{
    public class UserAppService : AppService
    {
        public override void OnStart()
        {
            base.OnStart();

            ServiceLocator.Current.Resolve<ISyncManager>().Start();
        }

        public override void OnResume()
        {
            base.OnResume();

            ServiceLocator.Current.Resolve<ISyncManager>().Start();
        }

        public override void OnSleep()
        {
            base.OnSleep();
        }
    }
}
