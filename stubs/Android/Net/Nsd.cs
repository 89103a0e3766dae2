// Stand-in for android.net.nsd (NsdManager, NsdServiceInfo and their listeners) and
// java.net.InetAddress of Mono.Android. The stand-in is a device with no network services:
// discovery starts and finds nothing. As on Android, the listener is told OnDiscoveryStarted when
// a search starts and OnDiscoveryStopped when it is stopped; no service is ever found or resolved.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string NsdService = "servicediscovery";
	}
}

namespace Android.Net.Nsd
{
	public enum NsdProtocol
	{
		DnsSd = 1,
	}

	public enum NsdFailure
	{
		InternalError = 0,
	}

	[Register ("android/net/nsd/NsdManager", DoNotGenerateAcw = true)]
	public sealed partial class NsdManager : Java.Lang.Object
	{
		public interface IDiscoveryListener : IJavaObject
		{
			void OnDiscoveryStarted (string serviceType);
			void OnDiscoveryStopped (string serviceType);
			void OnServiceFound (NsdServiceInfo serviceInfo);
			void OnServiceLost (NsdServiceInfo serviceInfo);
			void OnStartDiscoveryFailed (string serviceType, NsdFailure errorCode);
			void OnStopDiscoveryFailed (string serviceType, NsdFailure errorCode);
		}

		public interface IResolveListener : IJavaObject
		{
			void OnResolveFailed (NsdServiceInfo serviceInfo, NsdFailure errorCode);
			void OnServiceResolved (NsdServiceInfo serviceInfo);
		}

		readonly Dictionary<IDiscoveryListener, string> searches = new Dictionary<IDiscoveryListener, string> ();

		public void DiscoverServices (string serviceType, NsdProtocol protocolType, IDiscoveryListener listener)
		{
			if (searches.ContainsKey (listener))
				throw new ArgumentException ("listener already in use");
			searches [listener] = serviceType;
			listener.OnDiscoveryStarted (serviceType);
		}

		public void StopServiceDiscovery (IDiscoveryListener listener)
		{
			if (!searches.Remove (listener, out var serviceType))
				throw new ArgumentException ("listener not registered");
			listener.OnDiscoveryStopped (serviceType);
		}

		public void ResolveService (NsdServiceInfo serviceInfo, IResolveListener listener)
		{
			listener.OnResolveFailed (serviceInfo, NsdFailure.InternalError);
		}
	}

	[Register ("android/net/nsd/NsdServiceInfo", DoNotGenerateAcw = true)]
	public sealed partial class NsdServiceInfo : Java.Lang.Object
	{
		public Java.Net.InetAddress Host { get; set; }
		public int Port { get; set; }
		public IDictionary<string, byte[]> Attributes { get; } = new Dictionary<string, byte[]> ();
	}
}

namespace Java.Net
{
	[Register ("java/net/InetAddress", DoNotGenerateAcw = true)]
	public partial class InetAddress : Java.Lang.Object
	{
		public string HostAddress { get; set; }
	}
}
