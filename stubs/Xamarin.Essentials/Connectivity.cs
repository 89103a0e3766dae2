// Stand-in for Xamarin.Essentials' Connectivity (the served package throws on this runtime): this
// machine's network interfaces that are up.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Any non-loopback interface that is up counts as Internet here, unlike the library, which
    /// asks the platform's connectivity service.
    /// </summary>
    public static class Connectivity
    {
        static IEnumerable<NetworkInterface> Up => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);

        public static NetworkAccess NetworkAccess => Up.Any() ? NetworkAccess.Internet
            : NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up) ? NetworkAccess.Local
            : NetworkAccess.None;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles => Up.Select(n =>
            n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? ConnectionProfile.WiFi
            : n.NetworkInterfaceType == NetworkInterfaceType.Ethernet ? ConnectionProfile.Ethernet
            : ConnectionProfile.Unknown).Distinct().ToList();
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public enum ConnectionProfile
    {
        Unknown,
        Bluetooth,
        Cellular,
        Ethernet,
        WiFi
    }
}
