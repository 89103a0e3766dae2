using System.Threading.Tasks;
using Android.App;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using IdentityModel.OidcClient.Browser;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using Microsoft.IdentityModel.Clients.ActiveDirectory.Extensibility;
using Exception = System.Exception;
using Application = Android.App.Application;

namespace DalnoZa.Android.Data.Http
{   
    public class AdalPlatformParametersFactory : IAdalPlatformParametersFactory, ICustomWebUi
    {
        /// <summary>
        /// The sign-in UI needs a current Activity; throws if Forms.Context is not one.
        /// </summary>
        public IPlatformParameters Create()
        {
            var context = Xamarin.Forms.Forms.Context as Activity;

            if (context == null)
            {
                throw new Exception("Unable to get current activity");
            }

            // Always prompts for sign-in, even when a cached token could be used. ADAL's served
            // (netstandard) build takes the prompt behaviour and a web UI in its constructor, and
            // has no Android sign-in UI of its own: the web UI is the app's, below.
            return new PlatformParameters(PromptBehavior.Always, this);
        }

        /// <summary>
        /// Shows the sign-in page in the app's sign-in activity, as OpenID's is, and answers the
        /// redirect that ends it.
        /// </summary>
        public async Task<System.Uri> AcquireAuthorizationCodeAsync(System.Uri authorizationUri, System.Uri redirectUri)
        {
            var result = await ServiceLocator.Current.Resolve<IBrowser>().InvokeAsync(new BrowserOptions(authorizationUri.AbsoluteUri, redirectUri.AbsoluteUri));
            return new System.Uri(result.Response);
        }
    }
}
