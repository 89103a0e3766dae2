/*
 * Polls the server for the screen's bookings on a one-shot timer that re-arms itself, and keeps
 * the latest OK answer for callers of Get. Start creates the timer so it fires at once. Each Poll
 * reads the polling rate from the local database, sends the kept ETag, stores the response only on
 * HTTP 200, and then re-arms the timer in its finally block. Stop disposes the timer and clears
 * the field, so a Poll already running finds no timer to re-arm and polling ends. The timer field
 * is guarded by one lock, while the response field is written on the timer thread and read without
 * it.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Microsoft.EntityFrameworkCore;

namespace DalnoZa.Data.Http
{
    public interface IScreenApiPollingService
    {
        void Start();
        void Stop();

        /// <summary>
        /// The last bookings the server sent, or null before the first answer.
        /// </summary>
        ScreenBookingsQuery.ResponseModel Get();
    }

    /// <summary>
    /// Asks for the screen's bookings at the screen config's polling rate (at least every 15
    /// seconds apart) while started; an answer that is not OK keeps the last bookings.
    /// </summary>
    public class ScreenApiPollingService : IScreenApiPollingService
    {
        /// <summary>
        /// The shortest gap between polls, in seconds. A configured rate of 10, or 0 when no config
        /// row exists, still gives 15.
        /// </summary>
        private const int MinPollingRate = 15;
        private readonly object _lock = new object();
        private Timer _timer;
        private ScreenBookingsQuery.ResponseModel _response;

        public void Start()
        {
            lock (_lock)
            {
                if (_timer != null) { return; }
                // A due time of zero with an infinite period makes a one-shot timer that fires at
                // once. Poll schedules the next run only after the current one has finished.
                _timer = new Timer(_ => Poll(), null, TimeSpan.Zero, Timeout.InfiniteTimeSpan);
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        public ScreenBookingsQuery.ResponseModel Get()
        {
            return _response;
        }

        private void Poll()
        {
            // Starts at the floor so the finally block still has a delay when the database read
            // throws.
            var pollingRateSecs = MinPollingRate;
            try
            {
                using (var context = new DaldeVik())
                {
                    // With no ScreenConfigs row, FirstOrDefault yields 0 and the floor of 15
                    // applies. A configured 60 gives 60.
                    pollingRateSecs = Math.Max(MinPollingRate, context.ScreenConfigs.AsNoTracking().Select(c => c.PollingRateSecs).FirstOrDefault());
                }

                var query = ServiceLocator.Current.Resolve<ScreenBookingsQuery>();
                // Null until the first OK answer is kept; after that it is the ETag of the last
                // kept bookings.
                query.ETagIn = _response?.ETag;
                query.Execute().GetAwaiter().GetResult();

                // Any other status leaves the previous bookings and their ETag in place, so the
                // next poll sends the same ETag.
                if (query.ResponseStatusCode == HttpStatusCode.OK)
                {
                    _response = query.Response;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                lock (_lock)
                {
                    // Runs under the lock so it cannot interleave with Stop. After Stop the field
                    // is null and nothing is rescheduled. This runs whether the poll succeeded or
                    // threw.
                    _timer?.Change(TimeSpan.FromSeconds(pollingRateSecs), Timeout.InfiniteTimeSpan);
                }
            }
        }
    }
}
