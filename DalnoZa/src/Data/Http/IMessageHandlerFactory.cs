using System.Net.Http;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// The platform's HTTP handler for the sign-in calls.
    /// </summary>
    public interface IMessageHandlerFactory
    {
        HttpMessageHandler Create();
    }
}
