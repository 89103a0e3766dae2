/*
 * Polls the booking API on a self-rescheduling one-shot timer and keeps the latest desk and room
 * availability and occupancy in memory for the floor display. Callers set the area and day with
 * SetFilter, or fix the feature flags with SetFixedConfig, and then call Start. Each run reloads
 * config from the local database unless it is fixed, refreshes availability and the NFC user's
 * bookings, refreshes occupancy if enabled, sends "FloorAvailabilityUpdated" when anything
 * changed, and starts a full sync when one is due. Replies are cached per key with their ETags, so
 * an unchanged result comes back as 304 and the cached copy is reused. GetAvailabilities and
 * GetOccupancies read only these caches.
 */
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using DalnoZa.Utilities;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;

namespace DalnoZa.Data.Http
{
    #region Interface

    public interface IFloorApiPollingService
    {
        bool ShowConnectionErrorMessage { get; }
        void Start();
        void Stop();
        void SetFilter(int areaId, DateTime dateLocal);
        void SetFixedConfig(bool enableDesks, bool enableRooms, bool enableOccupancy);
        void ForceRefresh();
        AvailabilityQuery.BookingModel[] GetAvailabilities(ServiceType serviceType);
        OccupancyQuery.OccupancyModel[] GetOccupancies(ServiceType serviceType);
    }

    #endregion

    public class FloorApiPollingService : IFloorApiPollingService
    {
        private enum AvailabilityResult
        {
            NotModified,
            NewData,
            Error
        }
        private enum OccupancyResult
        {
            NotModified,
            NewData,
            Error
        }
        private class AvailabilityCacheObj
        {
            public DateTime CacheTimeUtc { get; set; }
            public AvailabilityQuery.ResponseModel Response { get; set; }
        }
        private class OccupancyCacheObj
        {
            public DateTime CacheTimeUtc { get; set; }
            public OccupancyQuery.ResponseModel Response { get; set; }
        }

        /// <summary>
        /// A period of -1 ms turns off repeating, so each run fires once and ScheduleNextCall arms
        /// the next one. Because of this, a slow run never overlaps the next.
        /// </summary>
        private static readonly TimeSpan RepeatDisabled = TimeSpan.FromMilliseconds(-1);
        /// <summary>
        /// A full sync starts once the last recorded sync is at least this old, or when no sync has
        /// been recorded.
        /// </summary>
        private static readonly TimeSpan FullSyncInterval = TimeSpan.FromHours(4);
        /// <summary>
        /// Lower bound in seconds for the polling rate from the database: a stored 5 becomes 15,
        /// while 30 stays 30.
        /// </summary>
        private const int MinPollingRate = 15;

        private readonly IMessageService _messageService;
        private readonly IBackgroundableTask _backgroundableTask;
        private readonly ISettingsService _settingsService;
        private readonly ISyncManager _syncManager;
        /// <summary>
        /// Keyed by service type, site, area and start instant. Each entry keeps the last good
        /// reply together with its ETag.
        /// </summary>
        private readonly ConcurrentDictionary<string, AvailabilityCacheObj> _availabilitycache;
        /// <summary>
        /// Keyed by service type and area only, so one entry serves every site and date for that
        /// area.
        /// </summary>
        private readonly ConcurrentDictionary<string, OccupancyCacheObj> _occupancycache;
        private TimeSpan _interval;
        private int _areaId;
        private int _siteId;
        private bool _showOccupancy;
        private DateTime _dateLocal;
        private DateTime _dateUtc;
        private bool _roomsEnabled;
        private bool _desksEnabled;
        /// <summary>
        /// Once set, RefreshConfig is skipped and the flags from SetFixedConfig stay in force.
        /// </summary>
        private bool _fixedConfig;
        private Timer _timer;
        /// <summary>
        /// Raised by each failing availability or occupancy pass and by any exception in a run.
        /// Each successful pass resets it to zero.
        /// </summary>
        private int _errorCount;
        /// <summary>
        /// Holds the site/date filter of the last saved NFC bookings and decides whether the stored
        /// ETag still applies.
        /// </summary>
        private string _nfcBookingsFilter;

        /// <summary>
        /// Becomes true after two errors with no successful pass in between, so a single failure
        /// shows no message.
        /// </summary>
        public bool ShowConnectionErrorMessage => _errorCount >= 2;

        public FloorApiPollingService(IMessageService messageService,
                                      IBackgroundableTask backgroundableTask,
                                      ISettingsService settingsService,
                                      ISyncManager syncManager)
        {
            _messageService = messageService;
            _backgroundableTask = backgroundableTask;
            _settingsService = settingsService;
            _syncManager = syncManager;
            _availabilitycache = new ConcurrentDictionary<string, AvailabilityCacheObj>();
            _occupancycache = new ConcurrentDictionary<string, OccupancyCacheObj>();
            // Default interval, used until a config row supplies PollingRateSecs.
            _interval = TimeSpan.FromSeconds(60);
        }

        public void Start()
        {
            // A second Start while the timer exists is ignored, so only one timer chain runs.
            if (_timer != null) { return; }
            // The single-argument Timer constructor creates a disabled timer. Change with a zero
            // due time then runs DataRefresh at once on a thread-pool thread.
            _timer = new Timer(_ => DataRefresh());
            _timer.Change(TimeSpan.Zero, RepeatDisabled);
        }

        public void Stop()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                // Clearing the field turns ScheduleNextCall into a no-op, so a run already in
                // progress does not rearm the timer.
                _timer = null;
            }
        }

        public void SetFilter(int areaId, DateTime dateLocal)
        {
            // The site is re-read from settings on every call, so a site change alone triggers a
            // refresh even when area and date match.
            int siteId = _settingsService.GetInt("currentSiteId") ?? 0;
            if (_areaId == areaId && _dateLocal == dateLocal && _siteId == siteId) { return; }
            _siteId = siteId;
            _areaId = areaId;
            _dateLocal = dateLocal;
            // ToUniversalTime treats an Unspecified Kind as local time. On a UTC+2 device, local
            // midnight becomes 22:00 UTC of the previous day, and that instant is used as both
            // cache key and query start.
            _dateUtc = dateLocal.ToUniversalTime();
            // A changed filter polls at once instead of waiting out the interval.
            ForceRefresh();
        }

        public void SetFixedConfig(bool enableDesks, bool enableRooms, bool enableOccupancy)
        {
            _fixedConfig = true;
            _desksEnabled = enableDesks;
            _roomsEnabled = enableRooms;
            _showOccupancy = enableOccupancy;
        }

        public void ForceRefresh()
        {
            // Replaces any existing timer with a new chain that runs immediately. If called before
            // Start, this also leaves the service polling.
            _timer?.Dispose();
            _timer = new Timer(_ => DataRefresh());
            _timer.Change(TimeSpan.Zero, RepeatDisabled);
        }

        private void RefreshConfig()
        {
            _siteId = _settingsService.GetInt("currentSiteId") ?? 0;

            using (var context = new DaldeVik())
            {
                // Only the first FloorConfigs row is read. With no row, the flags and interval
                // keep their previous values.
                var config = context.FloorConfigs.AsNoTracking().Select(c => new { c.ShowRooms, c.ShowDesks, c.PollingRateSecs, c.ShowOccupancy }).FirstOrDefault();
                if (config != null)
                {
                    _roomsEnabled = config.ShowRooms;
                    _desksEnabled = config.ShowDesks;
                    _interval = TimeSpan.FromSeconds(config.PollingRateSecs < MinPollingRate ? MinPollingRate : config.PollingRateSecs);
                    _showOccupancy = config.ShowOccupancy;
                }
            }
        }

        private void DataRefresh()
        {
            try
            {
                // Config loads inside the try block, so a database error here counts as an error
                // and polling continues.
                if (!_fixedConfig) { RefreshConfig(); }
                // With area 0, as before any SetFilter, only the config refresh and the sync check
                // run.
                if (_areaId != 0)
                {
                    // The non-short-circuit | runs the NFC refresh even when availability already
                    // reported a change; || would skip it.
                    bool changed =
                        RefreshAvailability() |
                        RefreshNfcUserBookingsIfLoggedIn();
                    bool occupancyChanged = false;
                    if (_showOccupancy) { occupancyChanged = RefreshOccupancy(); }
                    // One message covers changes to availability, NFC bookings and occupancy.
                    if (changed || occupancyChanged) { _messageService.Send("FloorAvailabilityUpdated"); }
                }
                // Runs on every pass, even when no area is selected.
                SyncIfRequired();
            }
            catch
            {
                // Exceptions from the NFC refresh or the sync check also end up here and count as
                // one error.
                _errorCount++;
            }
            finally
            {
                // Runs after success or failure so that polling continues. It does nothing once
                // Stop has cleared the timer.
                ScheduleNextCall();
            }
        }

        private void SyncIfRequired()
        {
            var lastSyncUtc = _settingsService.GetDateTime("lastSyncUtc");
            // With a sync three hours ago this returns. A sync five hours ago, or none recorded,
            // falls through.
            if (lastSyncUtc.HasValue && lastSyncUtc.Value.Add(FullSyncInterval) > DateTime.UtcNow) { return; }
            // Prevents a second sync from starting while one is running.
            if (_syncManager.IsRunning) { return; }
            _syncManager.Start();
        }

        #region Availability

        private bool RefreshAvailability()
        {
            using (_backgroundableTask.Start())
            {
                // A disabled type counts as NotModified, so it neither raises an error nor reports
                // new data.
                var deskResult = _desksEnabled ? GetAvailability(ServiceType.Desk, _dateUtc) : AvailabilityResult.NotModified;
                if (deskResult == AvailabilityResult.Error)
                {
                    // A desk failure skips the room request, and the pass reports no change.
                    _errorCount++;
                    return false;
                }
                var roomResult = _roomsEnabled ? GetAvailability(ServiceType.Room, _dateUtc) : AvailabilityResult.NotModified;
                if (roomResult == AvailabilityResult.Error)
                {
                    _errorCount++;
                    return false;
                }
                // Reached only when both types succeeded or were skipped.
                _errorCount = 0;
                return deskResult == AvailabilityResult.NewData || roomResult == AvailabilityResult.NewData;
            }
        }

        private AvailabilityResult GetAvailability(ServiceType serviceType, DateTime startDateUtc)
        {
            try
            {
                var key = GetCacheKey(serviceType, _siteId, _areaId, startDateUtc);
                var cachedObj = GetCachedResponse(key);

                var call = ServiceLocator.Current.Resolve<AvailabilityQuery>();
                // Sends the cached ETag so the server can answer 304 when nothing changed. With no
                // cache entry, no tag is sent and a full reply is expected.
                call.ETagIn = cachedObj?.Response?.ETag;
                call.ServiceType = serviceType;
                call.SiteId = _siteId;
                call.AreaId = _areaId;
                call.StartDateUtc = startDateUtc;

                // Blocks the timer thread until the call completes.
                call.Execute().GetAwaiter().GetResult();

                // On 304 the cached reply is stored again, which refreshes its CacheTimeUtc.
                // Otherwise the call's Response is stored when it is not null.
                var response = call.ResponseStatusCode == HttpStatusCode.NotModified ? cachedObj.Response : call.Response;
                if (response != null) { SetCachedResponse(key, response); }

                // Any status other than 304 or 200 is an error.
                if (call.ResponseStatusCode == HttpStatusCode.NotModified) { return AvailabilityResult.NotModified; }
                if (call.ResponseStatusCode == HttpStatusCode.OK) { return AvailabilityResult.NewData; }
                return AvailabilityResult.Error;
            }
            catch
            {
                // Exceptions, including those from Resolve or Execute, become an Error result
                // instead of propagating.
                return AvailabilityResult.Error;
            }
        }

        private string GetCacheKey(ServiceType serviceType, int siteId, int areaId, DateTime startDateUtc)
        {
            var c = CultureInfo.InvariantCulture;
            // Invariant formatting keeps keys stable across cultures. For site 3 and area 12 the
            // key is the service type's numeric value, then /3/12/, then the start in the
            // yyyy-MM-dd HH:mm:ssZ pattern.
            return $"{serviceType.ToString("D")}/{siteId.ToString("D", c)}/{areaId.ToString("D", c)}/{startDateUtc.ToString(c.DateTimeFormat.UniversalSortableDateTimePattern, c.DateTimeFormat)}";
        }

        private AvailabilityCacheObj GetCachedResponse(string key)
        {
            // Returns null when the key is absent.
            _availabilitycache.TryGetValue(key, out AvailabilityCacheObj result);
            return result;
        }

        private void SetCachedResponse(string key, AvailabilityQuery.ResponseModel response)
        {
            // The null branch stores a null entry, which GetCachedResponse returns just like a
            // missing key.
            _availabilitycache[key] = response == null ? null : new AvailabilityCacheObj
            {
                CacheTimeUtc = DateTime.UtcNow,
                Response = response
            };
        }

        #endregion
        #region Occupancy

        /// <summary>
        /// Has the same structure as RefreshAvailability and shares _errorCount, so a successful
        /// occupancy pass also resets errors counted by availability in the same run.
        /// </summary>
        private bool RefreshOccupancy()
        {
            using (_backgroundableTask.Start())
            {
                var deskResult = _desksEnabled ? GetOccupancy(ServiceType.Desk) : OccupancyResult.NotModified;
                if (deskResult == OccupancyResult.Error)
                {
                    _errorCount++;
                    return false;
                }
                var roomResult = _roomsEnabled ? GetOccupancy(ServiceType.Room) : OccupancyResult.NotModified;
                if (roomResult == OccupancyResult.Error)
                {
                    _errorCount++;
                    return false;
                }
                _errorCount = 0;
                return deskResult == OccupancyResult.NewData || roomResult == OccupancyResult.NewData;
            }
        }

        private OccupancyResult GetOccupancy(ServiceType serviceType)
        {
            try
            {
                var key = GetCacheKey(serviceType, _areaId);
                var cachedObj = GetOccupancyCachedResponse(key);

                var call = ServiceLocator.Current.Resolve<OccupancyQuery>();
                call.ETagIn = cachedObj?.Response?.ETag;
                call.ServiceType = serviceType;
                call.AreaId = _areaId;

                call.Execute().GetAwaiter().GetResult();


                // As with availability, a 304 reuses the cached reply and restamps its time.
                var response = call.ResponseStatusCode == HttpStatusCode.NotModified ? cachedObj.Response : call.Response;
                if (response != null) { SetCachedResponse(key, response); }

                if (call.ResponseStatusCode == HttpStatusCode.NotModified) { return OccupancyResult.NotModified; }
                if (call.ResponseStatusCode == HttpStatusCode.OK) { return OccupancyResult.NewData; }
                return OccupancyResult.Error;
            }
            catch
            {
                return OccupancyResult.Error;
            }
        }

        private string GetCacheKey(ServiceType serviceType, int areaId)
        {
            var c = CultureInfo.InvariantCulture;
            // For area 12 the key is the service type's number followed by /12.
            return $"{serviceType.ToString("D")}/{areaId.ToString("D", c)}";
        }

        private OccupancyCacheObj GetOccupancyCachedResponse(string key)
        {
            _occupancycache.TryGetValue(key, out OccupancyCacheObj result);
            return result;
        }

        private void SetCachedResponse(string key, OccupancyQuery.ResponseModel response)
        {
            _occupancycache[key] = response == null ? null : new OccupancyCacheObj
            {
                CacheTimeUtc = DateTime.UtcNow,
                Response = response
            };
        }
        #endregion
        #region NFC user bookings

        private bool RefreshNfcUserBookingsIfLoggedIn()
        {
            using (var context = new DaldeVik())
            {
                // With no stored NFC user, nothing is fetched and the pass reports no change.
                if (!context.NfcUsers.Any()) { return false; }
                // The token is read from secure settings synchronously. An empty or missing token
                // skips the fetch.
                var accessToken = _settingsService.GetSecure("auth.token.nfcuser").GetAwaiter().GetResult();
                if (string.IsNullOrEmpty(accessToken)) { return false; }

                var eTagEntity = context.ETags.FirstOrDefault(e => e.Entity == "BookingNfcUser");
                // The site id plus the date's tick count identifies the filter that the stored
                // ETag belongs to.
                string filter = $"{_siteId}/{_dateUtc.Ticks}";
                var call = ServiceLocator.Current.Resolve<BookingsQuery>();
                // The request uses the NFC user's token instead of the device's.
                call.OverrideAccessToken = accessToken;
                // After a site or date change the stored tag belongs to other data, so none is
                // sent and the server must return the full list.
                call.ETagIn = filter == _nfcBookingsFilter ? eTagEntity?.Value : null;
                call.Execute().GetAwaiter().GetResult();

                // A 304, an error status or a null response leaves the stored rows and ETag
                // untouched and reports no change.
                if (call?.Response == null || call.ResponseStatusCode != HttpStatusCode.OK) { return false; }

                DateTime startUtc = _dateUtc;
                DateTime endUtc = _dateUtc.AddDays(1);
                // A booking is kept when it overlaps the day from start to start plus one day. For
                // a day starting at 00:00 UTC, a booking from 23:00 the previous day to 01:00 is
                // kept, but one ending exactly at 00:00 is not.
                var roomBookingIds = call.Response.RoomBookings.Where(b => b.SiteId == _siteId && b.ToUtc > startUtc && b.FromUtc < endUtc).Select(b => b.Id);
                var deskBookingIds = call.Response.DeskBookings.Where(b => b.SiteId == _siteId && b.ToUtc > startUtc && b.FromUtc < endUtc).Select(b => b.Id);
                var bookingIds = roomBookingIds.Concat(deskBookingIds).ToList();

                // The collected ids are merged into the local BookingNfcUsers set, with rows
                // matched on Id.
                context.BookingNfcUsers.Merge(bookingIds, r => r.Id, m => m, (r, m) => r.Id = m);

                if (eTagEntity == null)
                {
                    // The ETag row is created the first time a reply is saved.
                    eTagEntity = new ETag { Entity = "BookingNfcUser" };
                    context.ETags.Add(eTagEntity);
                }
                eTagEntity.Value = call.ETagOut;

                // Rows and ETag are written in one SaveChanges, and the filter is recorded only
                // after the save succeeds.
                context.SaveChanges();
                _nfcBookingsFilter = filter;
                // Any 200 reply counts as a change, even if the same ids came back.
                return true;
            }
        }

        #endregion

        private void ScheduleNextCall()
        {
            if (_timer == null) { return; }
            _timer?.Change(_interval, RepeatDisabled);
        }

        #region Public getter

        public AvailabilityQuery.BookingModel[] GetAvailabilities(ServiceType serviceType)
        {
            // Reads the cache for the current filter only, and returns null when nothing is cached
            // for that type.
            var key = GetCacheKey(serviceType, _siteId, _areaId, _dateUtc);
            return GetCachedResponse(key)?.Response?.Bookings;
        }
        public OccupancyQuery.OccupancyModel[] GetOccupancies(ServiceType serviceType)
        {
            // Occupancy keys ignore site and date, so this returns the area's latest occupancy
            // whatever day is selected.
            var key = GetCacheKey(serviceType, _areaId);
            return GetOccupancyCachedResponse(key)?.Response?.Occupancies;
        }

        #endregion
    }
}
