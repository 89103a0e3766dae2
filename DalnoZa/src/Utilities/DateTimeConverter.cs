/*
 * Initialize preloads the cache with one SiteDetails query; every conversion goes through
 * GetTimeZone, which reads the cache or queries that one site. Initialize is optional because
 * misses load lazily, and its only effect is to save those per-site queries.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using DalnoZa.Data.Sql;
using Microsoft.EntityFrameworkCore;

namespace DalnoZa.Utilities
{
    /// <summary>
    /// Each site's time zone is the IANA zone of its synced details. A site whose zone is not
    /// known (yet) is read again on the next call and meanwhile converts as the device's zone.
    /// </summary>
    public class DateTimeConverter : IDateTimeConverter
    {
        /// <summary>
        /// A ConcurrentDictionary lets lookups and the lazy inserts in GetTimeZone run on different
        /// threads without a lock.
        /// </summary>
        private readonly ConcurrentDictionary<int, TimeZoneInfo> _siteTimeZones = new ConcurrentDictionary<int, TimeZoneInfo>();

        public void Initialize()
        {
            using (var context = new DaldeVik())
            {
                // Sites with no zone are filtered out here, and FindTimeZone drops names the
                // system cannot find, leaving those sites to the lazy path.
                var zones = context.SiteDetails.AsNoTracking()
                    .Where(d => d.TimeZone != null)
                    .Select(d => new { d.Id, d.TimeZone.IanaName })
                    .ToArray();

                foreach (var zone in zones)
                {
                    var timeZone = FindTimeZone(zone.IanaName);
                    if (timeZone != null)
                    {
                        // Assignment through the indexer overwrites, so calling Initialize again
                        // refreshes zones already cached.
                        _siteTimeZones[zone.Id] = timeZone;
                    }
                }
            }
        }

        public DateTime ConvertUtcToSite(int siteId, DateTime utc)
        {
            // The input is treated as UTC whatever its Kind is. The result is marked Unspecified
            // because it is wall-clock time in a zone DateTime cannot name. For example, 12:00 UTC
            // for a site on Europe/London in summer gives 13:00.
            return DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), GetTimeZone(siteId)), DateTimeKind.Unspecified);
        }

        public DateTime ConvertSiteToUtc(int siteId, DateTime site)
        {
            // Forcing Unspecified makes ConvertTimeToUtc read the value as the site's wall time; a
            // Local or Utc Kind would be checked against the zone and could throw. A time skipped
            // by a daylight-saving change still throws ArgumentException.
            return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(site, DateTimeKind.Unspecified), GetTimeZone(siteId));
        }

        public DateTime ConvertSiteToLocal(int siteId, DateTime site)
        {
            return ConvertSiteToUtc(siteId, site).ToLocalTime();
        }

        public void ConvertUtcToSiteAndLocal(int siteId, DateTime utc, out DateTime site, out DateTime local)
        {
            site = ConvertUtcToSite(siteId, utc);
            // The local value comes straight from the UTC input, not from the site value, so it
            // needs no second zone lookup.
            local = DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime();
        }

        private TimeZoneInfo GetTimeZone(int siteId)
        {
            if (_siteTimeZones.TryGetValue(siteId, out var timeZone))
            {
                return timeZone;
            }

            using (var context = new DaldeVik())
            {
                // An unknown site id, or a site with no zone, yields null here, which FindTimeZone
                // turns into the device-zone fallback.
                var ianaName = context.SiteDetails.AsNoTracking()
                    .Where(d => d.Id == siteId)
                    .Select(d => d.TimeZone.IanaName)
                    .FirstOrDefault();

                timeZone = FindTimeZone(ianaName);
            }

            if (timeZone == null)
            {
                // The fallback is not cached, so a zone that is set or becomes findable later is
                // picked up on the next call.
                return TimeZoneInfo.Local;
            }

            _siteTimeZones[siteId] = timeZone;
            return timeZone;
        }

        private static TimeZoneInfo FindTimeZone(string ianaName)
        {
            if (string.IsNullOrEmpty(ianaName))
            {
                return null;
            }

            try
            {
                // A name that is missing from the platform's time zone database ends in the null
                // fallback below, rather than in an exception for the caller.
                return TimeZoneInfo.FindSystemTimeZoneById(ianaName);
            }
            catch (TimeZoneNotFoundException)
            {
                return null;
            }
            catch (InvalidTimeZoneException)
            {
                return null;
            }
        }
    }
}
