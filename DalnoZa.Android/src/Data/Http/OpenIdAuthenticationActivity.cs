using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Uri = Android.Net.Uri;

namespace DalnoZa.Android.Data.Http
{
    /// <summary>
    /// Opens the sign-in page in the browser and hands the redirect that ends the flow back to
    /// OpenIdBrowser as this activity's result. Coming back without the redirect cancels.
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTop)]
    public class OpenIdAuthenticationActivity : Activity
    {
        private string _redirect;
        private bool _browserOpened;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _redirect = Intent.GetStringExtra(OpenIdConstants.CustomTabRedirect);
            var url = Intent.GetStringExtra(OpenIdConstants.RequestUrlKey);
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(_redirect))
            {
                var error = new Intent();
                error.PutExtra(OpenIdConstants.Error, OpenIdConstants.ErrorInvalidRequest);
                SetResult((Result)OpenIdConstants.AuthCodeError, error);
                Finish();
                return;
            }

            StartActivity(new Intent(Intent.ActionView, Uri.Parse(url)));
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            var finalUrl = intent.Data?.ToString();
            if (finalUrl == null || !finalUrl.StartsWith(_redirect))
            {
                return;
            }

            var result = new Intent();
            result.PutExtra(OpenIdConstants.AuthorizationFinalUrl, finalUrl);
            SetResult((Result)OpenIdConstants.AuthCodeReceived, result);
            Finish();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The first resume follows the browser's start; a later one means the user came back
            // without the redirect.
            if (_browserOpened)
            {
                SetResult(Result.Canceled);
                Finish();
            }

            _browserOpened = true;
        }
    }
}
