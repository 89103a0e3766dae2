// Stand-in for Xamarin.Essentials' AppInfo and VersionTracking (the served package throws on this
// runtime). The app is the program this process runs: its entry assembly gives the name, package
// and version; VersionTracking keeps the versions seen in the preferences file.
using System;
using System.Linq;
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        static Assembly App => Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly;

        static Version AssemblyVersion => App.GetName().Version ?? new Version(1, 0, 0, 0);

        public static string Name => App.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? App.GetName().Name;

        public static string PackageName => App.GetName().Name;

        public static string VersionString => AssemblyVersion.ToString(3);

        public static string BuildString => AssemblyVersion.Revision.ToString();

        public static Version Version => Version.Parse(VersionString);
    }

    public static class VersionTracking
    {
        const string VersionsKey = "VersionTracking.Versions";

        public static string CurrentVersion => AppInfo.VersionString;

        /// <summary>
        /// Adds the running version to the versions this app has been started with.
        /// </summary>
        public static void Track()
        {
            var versions = Preferences.Get(VersionsKey, string.Empty).Split('|', StringSplitOptions.RemoveEmptyEntries);
            if (!versions.Contains(CurrentVersion))
                Preferences.Set(VersionsKey, string.Join("|", versions.Append(CurrentVersion)));
        }
    }
}
