/*
 * Runs one background sync pass at a time and reports its outcome. Start creates the cancellation
 * source under a lock, and a non-null source is what marks a run as in progress. DoSync checks
 * login and back-off settings, reads the app mode once, then runs each sync step in a fixed order.
 * Each step skips itself for modes it does not serve and raises the shared result to NewData when
 * its task reports a change. The finally block clears the source and, unless the run was
 * cancelled, broadcasts "SyncComplete", which StartAndNotify turns into an awaitable result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using DalnoZa.Utilities;

namespace DalnoZa.Data.Sync
{
    public interface ISyncManager
    {
        bool IsRunning { get; }

        void Start();

        Task<SyncManagerSyncResult> StartAndNotify();

        void CancelDueToLogout();
    }

    public class SyncManager : ISyncManager
    {
        private readonly ISettingsService _settingsService;
        private readonly IBackgroundableTask _backgroundableTask;
        private readonly IMessageService _messageService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly IAvailabilityCache _availabilityCache;

        /// <summary>
        /// All collaborators are injected, but the per-step sync tasks are resolved from
        /// ServiceLocator each time a step runs.
        /// </summary>
        public SyncManager(ISettingsService settingsService, IBackgroundableTask backgroundableTask, IMessageService messageService, IAnalyticsService analyticsService, IDateTimeConverter dateTimeConverter, IAvailabilityCache availabilityCache)
        {
            _settingsService = settingsService;
            _backgroundableTask = backgroundableTask;
            _messageService = messageService;
            _analyticsService = analyticsService;
            _dateTimeConverter = dateTimeConverter;
            _availabilityCache = availabilityCache;
        }

        /// <summary>
        /// Guards only the check-and-create in Start, so two concurrent Start calls cannot both
        /// launch DoSync.
        /// </summary>
        private readonly object lockobj = new object();

        /// <summary>
        /// Non-null from Start until DoSync's finally block, so every step can read its Token
        /// without a null check during a run.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = null;

        public bool IsRunning => _cancellationTokenSource != null;

        public void Start()
        {
            lock (lockobj)
            {
                // A second Start during a run is ignored; that run's single completion message
                // serves both callers.
                if (_cancellationTokenSource != null)
                    return;
                _cancellationTokenSource = new CancellationTokenSource();
            }
            // DoSync is started without the token so it always runs, even when cancelled before
            // it begins, and its finally block clears the field.
            Task.Run(DoSync);
        }

        /// <summary>
        /// Subscribes before calling Start so the completion message cannot be missed even if the
        /// run finishes at once. If a run is already going, the task completes with that run's
        /// result. A cancelled run sends no message, so this task stays pending in that case.
        /// </summary>
        public Task<SyncManagerSyncResult> StartAndNotify()
        {
            var tcs = new TaskCompletionSource<SyncManagerSyncResult>();
            _messageService.Subscribe<SyncManagerSyncResult>(tcs, "SyncComplete", result =>
            {
                // Unsubscribing first keeps this handler from firing again for a later run, where
                // SetResult would throw on an already completed task.
                _messageService.Unsubscribe(tcs, "SyncComplete");
                tcs.SetResult(result);
            });
            Start();
            return tcs.Task;
        }

        public void CancelDueToLogout()
        {
            // Only requests cancellation and leaves the field set; DoSync's finally block clears
            // it once the running step throws or the pass ends.
            if (_cancellationTokenSource == null || _cancellationTokenSource.IsCancellationRequested)
                return;
            try
            {
                _cancellationTokenSource?.Cancel();
            }
            catch { }
        }

        /// <summary>
        /// Shared across runs and reset at the start of each pass; any step that returns true moves
        /// it from NoData to NewData.
        /// </summary>
        private SyncManagerSyncResult _syncResult = SyncManagerSyncResult.NoData;

        /// <summary>
        /// Stays set if a later step throws, so the converter is reinitialized by the next pass
        /// that completes.
        /// </summary>
        private bool _reloadDateTimeConverter;

        private AppMode _appMode;

        private void DoSync()
        {
            // The backgroundable scope wraps the whole pass, including the finally block that
            // sends the result.
            using (_backgroundableTask.Start())
            {
                try
                {
                    // Before starting, if conditions are bad stop here
                    if (!ShouldSync())
                    {
                        // An aborted pass still reaches the finally block, so subscribers receive
                        // Aborted rather than waiting forever.
                        _syncResult = SyncManagerSyncResult.Aborted;
                        return;
                    }
                    _syncResult = SyncManagerSyncResult.NoData;

                    // Read once per pass so all steps agree on the mode. CheckIn2 runs only the
                    // check-in config step. Screen runs portal and screen config. Floor runs
                    // myself, portal, site details, floor config and device updates. Any other
                    // mode runs myself, portal, bookings, site details, users and visitors.
                    _appMode = _settingsService.GetAppMode();

                    // Execute these methods in sequence, we should be okay to do this because they generally
                    // operate on disjoint data sets and don't depend on each other.
                    SyncMyself();   // ShouldSync already checked that we have login ability
                    SyncPortal(); // We need Portal before Bookings because there's an FK relationship
                    SyncBookings(); // We need Bookings before Users because there's an FK relationship
                    SyncSiteDetails();  // Sync these before users so we can apply site permissions to the user list
                    SyncUsers();
                    SyncVisitors(); // Same as users
                    SyncFloorConfig();
                    SyncCheckInConfig();
                    SyncScreenConfig();
                    SyncDeviceUpdates();


                    // Deferred until all steps are done so the converter reloads once, after the
                    // new site data is in place.
                    if (_reloadDateTimeConverter)
                    {
                        _reloadDateTimeConverter = false;
                        _dateTimeConverter.Initialize();
                    }

                    // Cleared after every completed pass, including passes that found no new data.
                    _availabilityCache.ClearCache();

                    // Written only when every step finishes without throwing.
                    _settingsService.SetDateTime("lastSyncUtc", DateTime.UtcNow);
                }
                catch (SyncFailedException)
                {
                    _syncResult = SyncManagerSyncResult.Failed;
                }
                catch (OperationCanceledException)
                {
                    _syncResult = SyncManagerSyncResult.Canceled;
                }
                catch (Exception ex)
                {
                    _syncResult = SyncManagerSyncResult.Failed;
                    _analyticsService.TrackError(ex);
                }
                finally
                {
                    var result = _syncResult.ToString("G");
                    // Read before the field is cleared; once it is null, IsRunning turns false and
                    // Start may begin a new pass.
                    var isCancelled = _cancellationTokenSource != null && _cancellationTokenSource.IsCancellationRequested;
                    _cancellationTokenSource = null;
                    // A cancelled pass is deliberately silent, with no analytics and no
                    // SyncComplete.
                    if (!isCancelled)
                    {
                        _analyticsService.TrackEvent("Sync", ("Result", result));

                        _messageService.Send("SyncComplete", (object)_syncResult);
                    }
                }
            }
        }

        private bool ShouldSync()
        {
            // Don't sync if we're not authenticated
            if (!_settingsService.GetBool("isloggedin").GetValueOrDefault())
                return false;
            // Blocks on the secure-storage read; DoSync always runs on a pool thread, so the wait
            // does not stall the UI.
            if (string.IsNullOrEmpty(_settingsService.GetSecure("auth.token").Result))
                return false;
            // Back-off gate. For example, with a stored value of 10:00 UTC, a call at 09:59
            // returns false, and a call at 10:01 clears the setting and syncs, so later checks
            // skip this branch.
            var doNotSyncBefore = _settingsService.GetDateTime("doNotSyncBefore");
            if (doNotSyncBefore != null)
            {
                if (DateTime.UtcNow < doNotSyncBefore.Value)
                    return false;
                _settingsService.SetDateTime("doNotSyncBefore", null);
            }
            return true;
        }

        private void SyncMyself()
        {
            if (_appMode == AppMode.CheckIn2)
                return;

            if (_appMode == AppMode.Screen)
                return;

            var task = ServiceLocator.Current.Resolve<SyncMyself>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;
        }

        private void SyncUsers()
        {
            if (_appMode == AppMode.CheckIn2)
                return;

            if (_appMode == AppMode.Screen)
                return;

            if (_appMode == AppMode.Floor)
                return;

            var task = ServiceLocator.Current.Resolve<SyncUsers>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;
        }

        private void SyncVisitors()
        {
            if (_appMode == AppMode.CheckIn2)
                return;

            if (_appMode == AppMode.Screen)
                return;

            if (_appMode == AppMode.Floor)
                return;

            var task = ServiceLocator.Current.Resolve<SyncVisitors>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;
        }

        private void SyncScreenConfig()
        {
            if (_appMode != AppMode.Screen)
                return;

            var task = ServiceLocator.Current.Resolve<SyncScreenConfig>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;
        }

        private void SyncFloorConfig()
        {
            if (_appMode != AppMode.Floor)
                return;

            var task = ServiceLocator.Current.Resolve<SyncFloorConfig>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;
        }

        private void SyncCheckInConfig()
        {
            if (_appMode != AppMode.CheckIn2)
                return;

            var task = ServiceLocator.Current.Resolve<SyncCheckInConfig>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;
        }

        /// <summary>
        /// Floor devices check for updates at most once per UTC calendar day. A check at 23:50 and
        /// another at 00:10 on the next day both run, because only the date parts are compared.
        /// </summary>
        private void SyncDeviceUpdates()
        {
            if (_appMode != AppMode.Floor)
                return;

            var lastCheck = _settingsService.GetDateTime("lastUpdateCheckUtc");
            if (lastCheck != null)
            {
                if (DateTime.UtcNow.Date == lastCheck.Value.Date) // already checked today
                    return;
            }

            var task = ServiceLocator.Current.Resolve<SyncDeviceUpdates>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;

            // Recorded whether or not the task found anything, but only if it did not throw, so a
            // failed check is retried on the next pass.
            _settingsService.SetDateTime("lastUpdateCheckUtc", DateTime.UtcNow);
        }

        private void SyncPortal()
        {
            if (_appMode == AppMode.CheckIn2)
                return;

            var task = ServiceLocator.Current.Resolve<SyncPortal>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;
        }

        private void SyncBookings()
        {
            if (_appMode == AppMode.CheckIn2)
                return;

            if (_appMode == AppMode.Screen)
                return;

            if (_appMode == AppMode.Floor)
                return;

            var task = ServiceLocator.Current.Resolve<SyncBookings>();
            if (task.Execute(_cancellationTokenSource.Token))
                _syncResult = SyncManagerSyncResult.NewData;
        }

        private void SyncSiteDetails()
        {
            if (_appMode == AppMode.CheckIn2)
                return;

            if (_appMode == AppMode.Screen)
                return;

            var task = ServiceLocator.Current.Resolve<SyncSiteDetails>();
            if (task.Execute(_cancellationTokenSource.Token))
            {
                _syncResult = SyncManagerSyncResult.NewData;
                // New site details can change time-zone data, so DoSync reinitializes the
                // date-time converter after the remaining steps.
                _reloadDateTimeConverter = true;
            }
        }
    }

    /// <summary>
    /// Signals a server response that is neither OK nor NotModified, letting DoSync report Failed
    /// without an error trace.
    /// </summary>
    public class SyncFailedException : Exception
    {
    }
}
