/*
 * Builds the Android-native HTTP handler, which hands redirects back to the caller and inflates
 * gzip or deflate response bodies automatically.
 */
using System.Net;
using System.Net.Http;
using DalnoZa.Data.Http;

namespace DalnoZa.Android.Data.Http
{
    public class MessageHandlerFactory : IMessageHandlerFactory
    {
        public HttpMessageHandler Create()
        {
            return new Xamarin.Android.Net.AndroidClientHandler
            {
                AllowAutoRedirect = false,
                AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip,
            };
        }
    }
}
