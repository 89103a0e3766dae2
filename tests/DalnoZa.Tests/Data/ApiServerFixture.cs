/*
 * Hosts the ApiServer web application in the test process for the life of a test class and points
 * the app's HTTP commands at it. The constructor starts the host synchronously and takes the
 * address it bound as Url. ClientProvider wraps an HttpClient whose handler rewrites every request
 * to that address and keeps its path and query. Dispose stops the host. As a CoreFixture, it fills
 * the service container and sets the app data folder before the server starts.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Tests.Core;
using Microsoft.AspNetCore.Builder;

namespace DalnoZa.Tests.Data
{
    /// <summary>
    /// The booking service stand-in, started in-process on a free loopback port with its seed data.
    /// </summary>
    public class ApiServerFixture : CoreFixture, IDisposable
    {
        private readonly WebApplication _server;

        /// <summary>
        /// Port 0 lets the operating system pick a free port, so Url is read from the running
        /// server rather than from this string.
        /// </summary>
        public ApiServerFixture() : this("http://127.0.0.1:0")
        {
        }

        protected ApiServerFixture(string url)
        {
            _server = ApiServer.ApiServerHost.Create(new string[0], url);
            // The start is blocked on because a constructor cannot await, and Urls holds the real
            // port only after the host has started.
            _server.StartAsync().GetAwaiter().GetResult();
            Url = new Uri(_server.Urls.First());
        }

        public Uri Url { get; }

        /// <summary>
        /// Sends what a command addresses to the configured service to this server instead.
        /// </summary>
        public IHttpClientProvider ClientProvider => new RedirectingClientProvider(Url);

        public void Dispose()
        {
            _server.StopAsync().GetAwaiter().GetResult();
        }

        private class RedirectingClientProvider : IHttpClientProvider
        {
            private readonly HttpClient _client;

            public RedirectingClientProvider(Uri url)
            {
                // Each read of ClientProvider builds a new provider. Within one provider, every
                // GetClient call returns this same HttpClient.
                _client = new HttpClient(new RedirectingHandler(url));
            }

            public HttpClient GetClient() => _client;
        }

        private class RedirectingHandler : DelegatingHandler
        {
            private readonly Uri _url;

            public RedirectingHandler(Uri url) : base(new HttpClientHandler())
            {
                _url = url;
            }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Resolving PathAndQuery against the base replaces the request's scheme, host and
                // port. For example, a request for /api/sites?x=1 on any host goes to the local
                // server's /api/sites?x=1.
                request.RequestUri = new Uri(_url, request.RequestUri.PathAndQuery);
                return base.SendAsync(request, cancellationToken);
            }
        }
    }
}
