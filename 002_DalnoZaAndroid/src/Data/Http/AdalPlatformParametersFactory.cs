using Android.App;
using DalnoZa.Data.Http;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using Exception = System.Exception;
using Application = Android.App.Application;

namespace DalnoZa.Android.Data.Http
{   
    public class AdalPlatformParametersFactory : IAdalPlatformParametersFactory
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
            // (netstandard) build takes the prompt behaviour and a web UI in its constructor; it
            // has no Android sign-in UI to give the activity to.
            return new PlatformParameters(PromptBehavior.Always, null);
        }
    }
}
