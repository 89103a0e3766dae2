/*
 * Wraps App Center analytics and crash reporting behind IAnalyticsService, gated by the
 * "analyticsEnabled" setting, which counts as true when it is absent. The constructor reads that
 * setting once; if it is off, App Center is not started and no identity subscription is made.
 * Every tracking method re-reads the setting into the static EnableAnalytics before sending, so
 * turning it off later stops events without a restart. The user id follows the login state through
 * the "IdentityChanged" message.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalnoZa.Services
{
    public class AnalyticsService : IAnalyticsService
    {
        private readonly ISettingsService _settingsService;
        /// <summary>
        /// Static and shared by all instances, and rewritten on each tracking call, so it holds the
        /// setting as of the most recent call.
        /// </summary>
        public static bool EnableAnalytics { get; set; }
        public AnalyticsService(ISettingsService settingsService, IMessageService messageService)
        {
            this._settingsService = settingsService;

            EnableAnalytics = _settingsService.GetBool("analyticsEnabled") != null ? _settingsService.GetBool("analyticsEnabled").Value : true;
            if (!EnableAnalytics)
            {
                return;
            }
            AppCenter.Start("ios={IOS_APP_SECRET};android={ANDROID_APP_SECRET}",
                   typeof(Analytics), typeof(Crashes));

            // Applied once immediately so the current login state is set before any later message
            // arrives.
            IdentityChanged();
            messageService.Subscribe(this, "IdentityChanged", IdentityChanged);
        }

        private void IdentityChanged()
        {
            if (!EnableAnalytics)
            {
                return;
            }
            // Sends the stored username only while "isloggedin" is true; a missing flag counts as
            // false and clears the id with null.
            AppCenter.SetUserId(_settingsService.GetBool("isloggedin").GetValueOrDefault() ? _settingsService.Get("username") : null);
        }

        public void TrackView(string viewName)
        {
            EnableAnalytics = _settingsService.GetBool("analyticsEnabled") != null ? _settingsService.GetBool("analyticsEnabled").Value : true;
            if (!EnableAnalytics)
            {
                return;
            }
            var properties = new Dictionary<string, string>() { { "View", viewName } };

            Analytics.TrackEvent("View", properties);
        }

        public void TrackView(string viewName, params (string Key, string Value)[] properties)
        {
            EnableAnalytics = _settingsService.GetBool("analyticsEnabled") != null ? _settingsService.GetBool("analyticsEnabled").Value : true;
            if (!EnableAnalytics)
            {
                return;
            }
            // ToDictionary throws ArgumentException if two properties share a key, so nothing is
            // sent in that case.
            var p = properties.ToDictionary(t => t.Key, t => t.Value);

            // Overwrites any caller-supplied "View" entry. For example, properties ("Tab","Map")
            // with viewName "Home" send {Tab: Map, View: Home}.
            p["View"] = viewName;

            Analytics.TrackEvent("View", p);
        }

        public void TrackEvent(string eventName)
        {
            EnableAnalytics = _settingsService.GetBool("analyticsEnabled") != null ? _settingsService.GetBool("analyticsEnabled").Value : true;
            if (!EnableAnalytics)
            {
                return;
            }
            Analytics.TrackEvent(eventName);
        }

        public void TrackEvent(string eventName, params (string Key, string Value)[] properties)
        {
            EnableAnalytics = _settingsService.GetBool("analyticsEnabled") != null ? _settingsService.GetBool("analyticsEnabled").Value : true;
            if (!EnableAnalytics)
            {
                return;
            }
            // Duplicate keys in properties make ToDictionary throw before the event is sent.
            Analytics.TrackEvent(eventName, properties.ToDictionary(t => t.Key, t => t.Value));
        }

        public void TrackError(Exception exception)
        {
            EnableAnalytics = _settingsService.GetBool("analyticsEnabled") != null ? _settingsService.GetBool("analyticsEnabled").Value : true;
            if (!EnableAnalytics)
            {
                return;
            }
            Crashes.TrackError(exception);
        }

        public void TrackError(Exception exception, params (string Key, string Value)[] properties)
        {
            EnableAnalytics = _settingsService.GetBool("analyticsEnabled") != null ? _settingsService.GetBool("analyticsEnabled").Value : true;
            if (!EnableAnalytics)
            {
                return;
            }
            // The properties are attached to the error report; duplicate keys throw here just as
            // in TrackEvent.
            Crashes.TrackError(exception, properties.ToDictionary(t => t.Key, t => t.Value));
        }
    }
}
