using System;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Shows that the app is using the network for as long as the returned scope is not disposed.
    /// </summary>
    public interface INetworkActivityIndicator
    {
        IDisposable Start();
    }

    /// <summary>
    /// Android has no network activity indicator to show, so the scope has nothing to undo.
    /// </summary>
    public class NetworkActivityIndicator : INetworkActivityIndicator
    {
        public IDisposable Start()
        {
            return EmptyScope.Instance;
        }
    }

    internal sealed class EmptyScope : IDisposable
    {
        public static readonly EmptyScope Instance = new EmptyScope();

        public void Dispose()
        {
        }
    }
}
