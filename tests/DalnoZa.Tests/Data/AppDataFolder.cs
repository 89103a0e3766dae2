using System;
using System.IO;
using Xunit;

namespace DalnoZa.Tests.Data
{
    /// <summary>
    /// Points the app-data folder (database, preferences) at one temporary folder for the whole
    /// test run, unless the run names one already. The tests that use the database share the
    /// collection below, so they never run side by side.
    /// </summary>
    public static class AppDataFolder
    {
        public static void Use()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(Xamarin.Essentials.FileSystem.AppDataVariable)))
            {
                Environment.SetEnvironmentVariable(Xamarin.Essentials.FileSystem.AppDataVariable,
                    Path.Combine(Path.GetTempPath(), "DalnoZa.Tests." + Environment.ProcessId));
            }
        }
    }

    [CollectionDefinition("AppData")]
    public class AppDataCollection
    {
    }
}
