/*
 * Analytics calls for views, events and errors, each with an optional set of key/value pairs.
 */
using System;

namespace DalnoZa.Services
{
    public interface IAnalyticsService
    {
        void TrackView(string viewName);
        /// <summary>
        /// Properties are passed as named tuples, for example ("page", "home").
        /// </summary>
        void TrackView(string viewName, params (string Key, string Value)[] properties);

        void TrackEvent(string eventName);
        void TrackEvent(string eventName, params (string Key, string Value)[] properties);

        void TrackError(Exception exception);
        void TrackError(Exception exception, params (string Key, string Value)[] properties);
    }
}
