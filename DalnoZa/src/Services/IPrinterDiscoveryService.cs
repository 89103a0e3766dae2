using System;

namespace DalnoZa.Services
{
    /// <summary>
    /// Searches the network for printers; the platform head implements it.
    /// </summary>
    public interface IPrinterDiscoveryService
    {
        event EventHandler<PrinterAddedEventArgs> PrinterAdded;
        event EventHandler Started;
        event EventHandler Stopped;

        void Start();
        void Stop();
    }
}
