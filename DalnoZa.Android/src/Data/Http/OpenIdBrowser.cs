/*
 * Implements the OIDC client's browser step on Android. InvokeAsync starts an authentication
 * activity from the current activity and returns a pending task. The static OnActivityResult
 * completes that task from the activity's result. Both halves share one static completion source,
 * so the task finishes only when OnActivityResult is called with RequestCode.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using IdentityModel.OidcClient.Browser;
using Xamarin.Forms;
using AndroidApp = Android.App;
using AndroidPlat = Xamarin.Forms.Platform.Android;

namespace DalnoZa.Android.Data.Http
{
    public class OpenIdBrowser : IBrowser
    {
        public const int RequestCode = 666;

        private static TaskCompletionSource<BrowserResult> _taskCompletionSource;

        public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            // The current activity is reached through the main page's renderer and its context.
            // Each missing link throws instead of returning a failed BrowserResult.
            var page = Application.Current.MainPage;
            if (page == null)
                throw new Exception("Unable to get main page");

            var renderer = AndroidPlat.Platform.GetRenderer(page);
            if (renderer == null)
                throw new Exception("Unable to get main page renderer");

            var context = (renderer as global::Android.Views.View)?.Context;
            if (context == null)
                throw new Exception("Unable to get main page renderer context");

            if (!(context is AndroidApp.Activity currentActivity))
                throw new Exception("Unable to get current activity");

            _taskCompletionSource = new TaskCompletionSource<BrowserResult>();

            var intent = new Intent(context, typeof(OpenIdAuthenticationActivity));
            intent.PutExtra("com.oblatra.dalnoza.request.url.key", options.StartUrl);
            intent.PutExtra("com.oblatra.dalnoza.redirect", options.EndUrl);
            currentActivity.StartActivityForResult(intent, RequestCode);

            return _taskCompletionSource.Task;
        }

        public static void OnActivityResult(int requestCode, AndroidApp.Result resultCode, Intent data)
        {
            // Results with any other request code, or arriving when no request is pending, are
            // ignored.
            if (requestCode != RequestCode || _taskCompletionSource == null)
                return;

            var result = new BrowserResult();
            // Code 2001 maps to UnknownError, and 2003 maps to Success with the final URL extra.
            // Any other code, a plain cancel included, reports UserCancel with whatever error
            // description extra is present.
            switch ((int)resultCode)
            {
                case 2001:
                    result.ResultType = BrowserResultType.UnknownError;
                    break;
                case 2003:
                    result.ResultType = BrowserResultType.Success;
                    result.Response = data?.GetStringExtra("com.oblatra.dalnoza.finalUrl");
                    break;
                default:
                    result.ResultType = BrowserResultType.UserCancel;
                    result.Error = data?.GetStringExtra("error_description");
                    break;
            }

            _taskCompletionSource.SetResult(result);
            // Clearing the source makes a repeated result for the same code return early.
            _taskCompletionSource = null;
        }
    }
}
