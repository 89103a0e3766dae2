using System.Net.Http;
using System.Threading.Tasks;
using IdentityModel.Client;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// The discovery client of IdentityModel 3, which the served IdentityModel no longer has:
    /// reads the authority's discovery document through its GetDiscoveryDocumentAsync.
    /// </summary>
    internal class DiscoveryClient
    {
        private readonly string _authority;
        private readonly HttpMessageHandler _handler;

        public DiscoveryClient(string authority, HttpMessageHandler handler)
        {
            _authority = authority;
            _handler = handler;
        }

        public async Task<DiscoveryDocumentResponse> GetAsync()
        {
            using (var client = new HttpClient(_handler, disposeHandler: false))
            {
                return await client.GetDiscoveryDocumentAsync(_authority).ConfigureAwait(false);
            }
        }
    }
}
