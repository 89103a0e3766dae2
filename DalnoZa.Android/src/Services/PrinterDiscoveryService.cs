using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Net.Nsd;
using DalnoZa.Services;
using Xamarin.Essentials;

namespace DalnoZa.Android.Services
{
    /// <summary>
    /// Finds IPP printers on the local network through Android's network service discovery.
    /// Each service found is resolved and reported with the model, location and UUID from its TXT
    /// record ("ty", "note", "UUID") and the print URL ipp://host:port/rp. Android calls the
    /// listeners on a thread of its own; the events are raised on the main thread, as the
    /// view models bound to the page update their lists from them.
    /// </summary>
    public class PrinterDiscoveryService : Java.Lang.Object, IPrinterDiscoveryService, NsdManager.IDiscoveryListener
    {
        public event EventHandler<PrinterAddedEventArgs> PrinterAdded;
        public event EventHandler Started;
        public event EventHandler Stopped;

        readonly NsdManager _nsdManager = (NsdManager)Application.Context.GetSystemService(Context.NsdService);

        public void Start()
        {
            _nsdManager.DiscoverServices("_ipp._tcp", NsdProtocol.DnsSd, this);
        }

        public void Stop()
        {
            _nsdManager.StopServiceDiscovery(this);
        }

        public void OnDiscoveryStarted(string serviceType) => MainThread.BeginInvokeOnMainThread(() => Started?.Invoke(this, EventArgs.Empty));

        public void OnDiscoveryStopped(string serviceType) => MainThread.BeginInvokeOnMainThread(() => Stopped?.Invoke(this, EventArgs.Empty));

        public void OnServiceFound(NsdServiceInfo serviceInfo) => _nsdManager.ResolveService(serviceInfo, new ResolveListener(this));

        public void OnServiceLost(NsdServiceInfo serviceInfo) { }

        public void OnStartDiscoveryFailed(string serviceType, NsdFailure errorCode) { }

        public void OnStopDiscoveryFailed(string serviceType, NsdFailure errorCode) { }

        class ResolveListener : Java.Lang.Object, NsdManager.IResolveListener
        {
            readonly PrinterDiscoveryService _owner;

            public ResolveListener(PrinterDiscoveryService owner)
            {
                _owner = owner;
            }

            public void OnResolveFailed(NsdServiceInfo serviceInfo, NsdFailure errorCode) { }

            public void OnServiceResolved(NsdServiceInfo serviceInfo)
            {
                string Txt(string key) => serviceInfo.Attributes != null && serviceInfo.Attributes.TryGetValue(key, out var value) && value != null ? Encoding.UTF8.GetString(value) : null;

                var printUrl = $"ipp://{serviceInfo.Host.HostAddress}:{serviceInfo.Port}/{Txt("rp")}";
                var printer = new Printer(Txt("ty"), Txt("note"), Txt("UUID"), printUrl);
                MainThread.BeginInvokeOnMainThread(() => _owner.PrinterAdded?.Invoke(_owner, new PrinterAddedEventArgs(printer)));
            }
        }
    }
}
