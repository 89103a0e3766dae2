/*
 * Opens this app's store listing so the user can rate it, first in the store app and, if that
 * fails, on the store's web page; each failure is sent to analytics.
 */
using Android.Content;
using Android.Net;
using DalnoZa.Services;
using System;
using Uri = Android.Net.Uri;

namespace DalnoZa.Android.Services
{
    public class RatingService : AbstractRatingService
    {
        public RatingService(ISettingsService settingsService, IAnalyticsService analyticsService) : base(settingsService, analyticsService)
        {
        }

        public override void ShowReview()
        {
            try
            {
                // Uses the market scheme restricted to the store app's package. StartActivity
                // throws when no activity can handle it, which leads to the web fallback.
                Intent i = new Intent(Intent.ActionView, Uri.Parse("market://details?id=com.oblatra.dalnoza"));
                i.SetPackage("com.android.vending");
                // NewTask is needed because the activity is started from the application context,
                // not from an Activity.
                i.AddFlags(ActivityFlags.NewTask);
                i.AddFlags(ActivityFlags.ResetTaskIfNeeded);
                i.AddFlags(ActivityFlags.ClearTop);
                global::Android.App.Application.Context.StartActivity(i);
            }
            catch (Exception ex)
            {
                _analyticsService.TrackError(ex);

                try
                {
                    // The web address has no package restriction, so any app that can open it,
                    // such as a browser, can handle it.
                    Intent i = new Intent(Intent.ActionView, Uri.Parse("https://play.google.com/store/apps/details?id=com.oblatra.dalnoza"));
                    i.AddFlags(ActivityFlags.NewTask);
                    i.AddFlags(ActivityFlags.ResetTaskIfNeeded);
                    i.AddFlags(ActivityFlags.ClearTop);
                    global::Android.App.Application.Context.StartActivity(i);
                }
                catch (Exception ex2)
                {
                    // A second failure is only logged, and the method returns without showing
                    // anything.
                    _analyticsService.TrackError(ex2);
                }
            }
        }
    }
}
