using System;
using System.IO;
using DalnoZa.Views.User;
using Xunit;

namespace DalnoZa.Tests.Start
{
    /// <summary>
    /// The device's part beside the pages: it hands the app its links, runs its scheduled jobs and
    /// lays out its lists.
    /// </summary>
    [Collection("Forms")]
    public class LinksJobsListsTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public LinksJobsListsTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void ASignedInAppsScheduledSyncJobRunsAndLogsItsResult()
        {
            var appData = Path.Combine(Path.GetTempPath(), "dalnoza-device-" + Guid.NewGuid().ToString("N"));
            Device.Run(_server, _ => Device.SignIn("anna.berg", "Dalnoza-1"), appData);

            var log = new StringWriter();
            var previous = Console.Error;
            Console.SetError(TextWriter.Synchronized(log));
            try
            {
                Device.Run(_server, async _ =>
                {
                    await Device.Shown<HomeView>();
                    await Device.Until(() => log.ToString().Contains("Job finished"));
                }, appData);
            }
            finally
            {
                Console.SetError(previous);
            }

            Assert.Contains("D/DalnoZa.Android.Services.SyncJobService: Starting job...", log.ToString());
            Assert.Contains("D/DalnoZa.Android.Services.SyncJobService: Job finished, success: True", log.ToString());
        }
    }
}
