using System;
using System.IO;
using Android.App;
using Android.Content;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using DalnoZa.Tests.Start;
using DalnoZa.Views.Floor;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;
using Uri = Android.Net.Uri;

namespace DalnoZa.Tests.Core
{
    /// <summary>
    /// The app's own part of the start and of the links the device hands it, in a kiosk mode.
    /// </summary>
    [Collection("Forms")]
    public class AppTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public AppTests(DeviceFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Waits for a sync the user mode started, so no later test finds the database in use.
        /// </summary>
        internal static void SyncEnded()
        {
            for (var i = 0; i < 500 && ServiceLocator.Current.Resolve<ISyncManager>().IsRunning; i++)
                System.Threading.Thread.Sleep(20);
        }

        [Fact]
        public void FloorDisplayIgnoresAppLinksAndStartedAgainDropsItsLastSyncTime()
        {
            var appData = Path.Combine(Path.GetTempPath(), "dalnoza-device-" + Guid.NewGuid().ToString("N"));
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            DateTime? synced = null;
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("ground-floor@cbfloor", "Floor-1");
                var floor = await Device.Shown<FloorMainView>();

                // Outside the user mode a link is neither acted on nor kept for later.
                var link = Uri.Parse("https://applink.oblatra.example/desk?portal=1&site=1&id=111");
                new Instrumentation().CallActivityOnNewIntent(activity, new Intent(Intent.ActionView, link));
                Assert.Same(floor, Device.InView);
                Assert.Null(settings.Get("appLinkToAction"));
                synced = settings.GetDateTime("lastSyncUtc");
                Assert.NotNull(synced);
            }, appData);

            // Started again, it holds no time of the sign-in's sync (none, or of a sync since), so
            // its polling syncs in full at once.
            Device.Run(_server, async activity =>
            {
                Assert.NotEqual(synced, settings.GetDateTime("lastSyncUtc"));
                await Device.Shown<FloorMainView>();
            }, appData);
        }
    }
}
