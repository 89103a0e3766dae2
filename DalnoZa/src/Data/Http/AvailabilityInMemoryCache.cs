/*
 * Caches availability bookings in memory, keyed by service type, site and start date, and
 * revalidates them with the server using ETags. GetCached only reads entries that are at most two
 * minutes old. GetRemote always queries the server, sending the cached ETag, and reuses the cached
 * response when the server answers NotModified. Either way it stores the result with a fresh
 * timestamp. ClearCache drops every entry.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using DalnoZa.Data.Sql;
using DalnoZa.Services;

namespace DalnoZa.Data.Http
{
	public class AvailabilityInMemoryCache : IAvailabilityCache
	{
		/// <summary>
		/// The concurrent dictionary lets several callers read and write entries; values may be
		/// null.
		/// </summary>
		readonly ConcurrentDictionary<string, CacheObj> _cache;
		readonly TimeSpan MaxCacheAge = TimeSpan.FromMinutes(2);

		class CacheObj
		{
			public DateTime CacheTimeUtc { get; set; }

			public AvailabilityQuery.ResponseModel Response { get; set; }
		}

		public AvailabilityInMemoryCache()
		{
			_cache = new ConcurrentDictionary<string, CacheObj>();
		}

		/// <summary>
		/// Stale entries are not removed, only ignored. For example, an entry stored 90 seconds ago
		/// is returned, while one stored 150 seconds ago yields null.
		/// </summary>
		public AvailabilityQuery.BookingModel[] GetCached(ServiceType serviceType, int siteId, DateTime startDateUtc)
		{
			var key = GetCacheKey(serviceType, siteId, startDateUtc);
			var cachedResponse = GetCachedResponse(key);
			if (cachedResponse == null)
				return null;

			var age = DateTime.UtcNow.Subtract(cachedResponse.CacheTimeUtc);

			return age <= MaxCacheAge ? cachedResponse.Response.Bookings : null;
		}

		public async Task<AvailabilityQuery.BookingModel[]> GetRemote(ServiceType serviceType, int siteId, DateTime startDateUtc, IProgress<bool> progress = null)
		{
			Task progressTimerTask = null;
			CancellationTokenSource progressTimerTaskCancellationTokenSource = null;
			// If a progress sink is given and the query is still running after 500 ms,
			// progress.Report(false) runs on the caller's synchronization context. A query that
			// finishes sooner cancels that report.
			if (progress != null)
			{
				progressTimerTaskCancellationTokenSource = new CancellationTokenSource();
				progressTimerTask = Task.Delay(500, progressTimerTaskCancellationTokenSource.Token)
					.ContinueWith(t =>
					{
						if (t.IsCanceled)
							return;

						progress.Report(false);
					}, TaskScheduler.FromCurrentSynchronizationContext());
			}

			var key = GetCacheKey(serviceType, siteId, startDateUtc);
			var cachedResponse = GetCachedResponse(key);

			var query = ServiceLocator.Current.Resolve<AvailabilityQuery>();
			// Passing the cached ETag lets the server answer NotModified, in which case the cached
			// response is reused below.
			query.ETagIn = cachedResponse?.Response?.ETag;
			query.ServiceType = serviceType;
			query.SiteId = siteId;
			query.StartDateUtc = startDateUtc;

			await query.Execute().ConfigureAwait(false);

			if (progressTimerTask != null && !progressTimerTask.IsCompleted)
				progressTimerTaskCancellationTokenSource?.Cancel();

			var response = query.ResponseStatusCode == System.Net.HttpStatusCode.NotModified ? cachedResponse.Response : query.Response;

			// Stores a new CacheObj even for a NotModified answer, which restarts the two-minute
			// age window.
			SetCachedResponse(key, response);

			return response?.Bookings;
		}

		CacheObj GetCachedResponse(string key)
		{
			CacheObj valueOut;
			_cache.TryGetValue(key, out valueOut);
			return valueOut;
		}
		void SetCachedResponse(string key, AvailabilityQuery.ResponseModel response)
		{
			// A null response is stored as a null value instead of removing the key.
			// GetCachedResponse then returns null, which callers treat as a miss.
			_cache[key] = response == null ? null : new CacheObj
			{
				CacheTimeUtc = DateTime.UtcNow,
				Response = response
			};
		}

		string GetCacheKey(ServiceType serviceType, int siteId, DateTime startDateUtc)
		{
			var cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
			var dateTimeFormat = cultureInfo.DateTimeFormat;

			// Produces the numeric enum value, the site id and the invariant universal sortable
			// date. For example, service 2 and site 15 give "2/15/" followed by the date in
			// yyyy-MM-dd HH:mm:ssZ form.
			return $"{serviceType.ToString("D")}/{siteId.ToString("D", cultureInfo)}/{startDateUtc.ToString(dateTimeFormat.UniversalSortableDateTimePattern, dateTimeFormat)}";
		}

		public void ClearCache()
		{
			_cache.Clear();
		}
	}
}
