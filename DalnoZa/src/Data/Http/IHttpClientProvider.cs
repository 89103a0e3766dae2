using System.Net.Http;

namespace DalnoZa.Data.Http
{
    public interface IHttpClientProvider
    {
        HttpClient GetClient();
    }

    /// <summary>
    /// Hands every call the same client, so connections are reused across calls.
    /// </summary>
    public class HttpClientProvider : IHttpClientProvider
    {
        private static readonly HttpClient Client = new HttpClient();

        public HttpClient GetClient()
        {
            return Client;
        }
    }
}
