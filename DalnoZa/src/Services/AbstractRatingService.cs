/*
 * Decides when the app may ask for a rating, records the answer, and sends the user either to the
 * platform review flow or to a feedback email. The next-prompt date is kept in settings under one
 * key. InitializeAskForRatingAfterDate seeds it one month ahead on first run, CanAskForRating
 * compares it with the current UTC time, and SetResult pushes it six months ahead after any
 * answer. Subclasses supply ShowReview, and errors from composing the email go to the analytics
 * service.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DalnoZa.Services
{
    public abstract class AbstractRatingService : IRatingService
    {
        protected readonly ISettingsService _settingsService;
        protected readonly IAnalyticsService _analyticsService;

        protected AbstractRatingService(ISettingsService settingsService,
            IAnalyticsService analyticsService)
        {
            this._settingsService = settingsService;
            this._analyticsService = analyticsService;
        }

        public abstract void ShowReview();

        public bool CanAskForRating()
        {
            // Returns false while the key is absent, so no prompt appears until
            // InitializeAskForRatingAfterDate has stored a date.
            var showRatingAfter = this._settingsService.GetDateTime("AskForRatingAfterDate");

            return showRatingAfter.HasValue && DateTime.UtcNow > showRatingAfter.Value;
        }

        public void SetResult(bool rating, bool review)
        {
            // Any answer, positive or negative, postpones the next prompt. AddMonths clamps to the
            // month's end, so an answer on the 31st lands on the last day of a shorter month six
            // months later.
            this._settingsService.SetDateTime("AskForRatingAfterDate", DateTime.UtcNow.AddMonths(6));

            this._analyticsService.TrackEvent("Rating",
                ("RatingValue", rating.ToString()),
                ("ReviewValue", review.ToString()));
        }

        public void ShowReviewOrSendEmail(bool rating)
        {
            // A positive rating goes to the store review, and a negative one opens an email for
            // feedback instead.
            if (rating)
            {
                ShowReview();
            }
            else
            {
                SendEmail();
            }
        }

        public void SendEmail()
        {
            try
            {
                var message = new EmailMessage
                {
                    Subject = "DalnoZa Feedback (" + Device.RuntimePlatform + ", " + VersionTracking.CurrentVersion + ")",
                    Body = "",
                    To = new List<string> { "feedback@vendor.example" }
                };

                Email.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException fbsEx)
            {
                this._analyticsService.TrackError(fbsEx);
                // Email is not supported on this device
            }
            catch (Exception ex)
            {
                this._analyticsService.TrackError(ex);
                // Some other exception occurred
            }
        }

        public void InitializeAskForRatingAfterDate()
        {
            // Repeated calls keep the first stored date; only SetResult moves it later.
            if (!this._settingsService.HasKey("AskForRatingAfterDate"))
            {
                this._settingsService.SetDateTime("AskForRatingAfterDate", DateTime.UtcNow.AddMonths(1));
            }
        }
    }
}
