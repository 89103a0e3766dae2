using System;
using System.IO;
using DalnoZa.Data.Sql;
using Microsoft.AppCenter.Crashes;
using Microsoft.EntityFrameworkCore;
using Xamarin.Essentials;
using Xunit;

namespace DalnoZa.Tests.Start
{
    /// <summary>
    /// The start moves the app-data folder for the whole process, so it runs with no other test.
    /// </summary>
    [CollectionDefinition("Start", DisableParallelization = true)]
    public class StartCollection
    {
    }

    /// <summary>
    /// The program starts: the launcher, with its input closed, starts MainActivity on a new
    /// app-data folder and prints the first page the app shows.
    /// </summary>
    [Collection("Start")]
    public class StartTests
    {
        [Fact]
        public void OnANewAppDataFolderTheLauncherShowsTheSignInPage()
        {
            var previous = Environment.GetEnvironmentVariable(FileSystem.AppDataVariable);
            Environment.SetEnvironmentVariable(FileSystem.AppDataVariable, Path.Combine(Path.GetTempPath(), "dalnoza-start-" + Guid.NewGuid().ToString("N")));
            try
            {
                var errors = Crashes.TrackedErrors.Count;
                var output = new StringWriter();

                Launcher.Program.Run(new StringReader(""), output);

                Assert.StartsWith("page: DalnoZa.Views.Onboarding.GetLoginProviderView", output.ToString());
                Assert.Equal(errors, Crashes.TrackedErrors.Count);
                using (var db = new DaldeVik())
                {
                    Assert.NotEmpty(db.Database.GetAppliedMigrations());
                    Assert.Empty(db.Database.GetPendingMigrations());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable(FileSystem.AppDataVariable, previous);
            }
        }
    }
}
