using System;

namespace DalnoZa.Utilities
{
    /// <summary>
    /// Converts between UTC, a site's own time zone and the device's.
    /// </summary>
    public interface IDateTimeConverter
    {
        /// <summary>
        /// Reads the sites' time zones from the database.
        /// </summary>
        void Initialize();

        DateTime ConvertUtcToSite(int siteId, DateTime utc);

        DateTime ConvertSiteToUtc(int siteId, DateTime site);

        DateTime ConvertSiteToLocal(int siteId, DateTime site);

        void ConvertUtcToSiteAndLocal(int siteId, DateTime utc, out DateTime site, out DateTime local);
    }
}
