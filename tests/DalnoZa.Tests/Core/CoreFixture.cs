using System;
using System.IO;
using DalnoZa.Android.Bootstrap;

namespace DalnoZa.Tests.Core
{
    /// <summary>
    /// Fills the container as the program does and keeps the app's data in a folder of its own.
    /// </summary>
    public class CoreFixture
    {
        public CoreFixture()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(Xamarin.Essentials.FileSystem.AppDataVariable)))
            {
                var folder = Path.Combine(Path.GetTempPath(), "dalnoza-tests-" + Guid.NewGuid().ToString("N"));
                Environment.SetEnvironmentVariable(Xamarin.Essentials.FileSystem.AppDataVariable, folder);
            }

            AndroidRegistrar.Register();
        }
    }
}
