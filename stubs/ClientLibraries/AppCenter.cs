// Stand-in for Microsoft.AppCenter, Microsoft.AppCenter.Analytics and Microsoft.AppCenter.Crashes
// (no registry serves them): nothing is sent anywhere. Once AppCenter.Start has started a service,
// its events and errors are recorded in memory, with the user id set at the time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        static readonly HashSet<Type> Started = new HashSet<Type>();

        public static string UserId { get; private set; }

        /// <summary>
        /// The app secret is ignored in this stub and nothing is sent anywhere, whereas the real
        /// AppCenter uses the secret to reach its service.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            lock (Started)
                Started.UnionWith(services);
        }

        public static void SetUserId(string userId) => UserId = userId;

        internal static bool IsStarted(Type service)
        {
            lock (Started)
                return Started.Contains(service);
        }
    }

    /// <summary>One recorded event or error.</summary>
    public class AppCenterLog
    {
        internal AppCenterLog(string name, Exception error, IDictionary<string, string> properties)
        {
            Name = name;
            Error = error;
            Properties = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
            UserId = AppCenter.UserId;
        }

        public string Name { get; }

        public Exception Error { get; }

        public IReadOnlyDictionary<string, string> Properties { get; }

        public string UserId { get; }

        internal static void Record(List<AppCenterLog> logs, Type service, AppCenterLog log)
        {
            if (!AppCenter.IsStarted(service))
                return;
            lock (logs)
                logs.Add(log);
        }

        internal static IReadOnlyList<AppCenterLog> Read(List<AppCenterLog> logs)
        {
            lock (logs)
                return logs.ToList();
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        static readonly List<AppCenterLog> Events = new List<AppCenterLog>();

        /// <summary>
        /// This list exists only in this stub; the real Analytics class offers no way to read back
        /// tracked events.
        /// </summary>
        public static IReadOnlyList<AppCenterLog> TrackedEvents => AppCenterLog.Read(Events);

        public static void TrackEvent(string name, IDictionary<string, string> properties = null) =>
            AppCenterLog.Record(Events, typeof(Analytics), new AppCenterLog(name, null, properties));
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        static readonly List<AppCenterLog> Errors = new List<AppCenterLog>();

        /// <summary>
        /// This list exists only in this stub; the real Crashes class offers no way to read back
        /// tracked errors.
        /// </summary>
        public static IReadOnlyList<AppCenterLog> TrackedErrors => AppCenterLog.Read(Errors);

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) =>
            AppCenterLog.Record(Errors, typeof(Crashes), new AppCenterLog(null, exception, properties));
    }
}
