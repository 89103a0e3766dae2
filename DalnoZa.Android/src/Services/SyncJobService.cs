/*
 * Runs a sync when Android's JobScheduler starts the job. OnStartJob hands the work to an
 * AsyncTask and returns true, so the job stays active until JobFinished is called. The background
 * step makes sure the app's services are registered, starts the sync manager, and waits up to two
 * minutes for a SyncComplete message. OnPostExecute then reports the job finished without asking
 * for a reschedule. If the system stops the job first, OnStopJob cancels the task and also
 * declines a reschedule.
 */
using System;
using Android.App;
using Android.App.Job;
using Android.Content;
using Android.OS;
using Android.Util;
using DalnoZa.Android.Bootstrap;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using Debug = System.Diagnostics.Debug;

namespace DalnoZa.Android.Services
{
    /// <summary>
    /// BIND_JOB_SERVICE lets only the system bind this service. The fixed Java name is what
    /// Class.FromType resolves when SyncJobScheduler builds its component.
    /// </summary>
    [Service(
        Name = "dalnoza.android.services.SyncJobService",
        Permission = "android.permission.BIND_JOB_SERVICE",
        Exported = true)]
    public class SyncJobService : JobService
    {
        public static readonly string TAG = typeof(SyncJobService).FullName;
        
        private SyncAsyncTask _task;
        /// <summary>
        /// Kept for JobFinished, which must be given the parameters of the job it ends.
        /// </summary>
        private JobParameters _parameters;

        public override bool OnStartJob(JobParameters parameters)
        {
            Log.Debug(TAG, "Starting job...");
            _parameters = parameters;
            _task = new SyncAsyncTask(this);
            _task.Execute();
            // Returning true tells the system the work continues on the task after this method
            // returns.
            return true;
        }

        public override bool OnStopJob(JobParameters parameters)
        {
            Log.Debug(TAG, "System halted the job.");
            if (_task != null && !_task.IsCancelled)
            {
                _task.Cancel(true);
            }

            _task = null;
            // Returning false asks for no retry of this run. The periodic schedule still fires
            // again.
            return false;
        }
        
        private class SyncAsyncTask : AsyncTask<Java.Lang.Void, Java.Lang.Void, bool>
        {
            private const int TwoMinutesInMilliseconds = 120000;
            
            private readonly SyncJobService _jobService;
            
            public SyncAsyncTask(SyncJobService jobService)
            {
                _jobService = jobService;
            }
            
            protected override bool RunInBackground(params Java.Lang.Void[] @params)
            {
                try
                {
                    // The job can start in a process where the app's UI never ran, so services are
                    // registered and initialized here first.
                    if (!AndroidRegistrar.IsRegistered)
                    {
                        AndroidRegistrar.Register();
                        AndroidInitializer.Initialize();
                    }
                    
                    ServiceLocator.Current.Resolve<IAnalyticsService>().TrackEvent("Lifecycle",
                        ("Event", nameof(AnalyticEvents.Lifecycle.BackgroundRefresh)));
                    
                    var messageService = ServiceLocator.Current.Resolve<IMessageService>();
                    var taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
                    // Subscribed before Start, so a quick completion is not missed. The handler
                    // unsubscribes itself, then completes the wait.
                    messageService.Subscribe(this, MessageTokens.SyncComplete, () =>
                    {
                        messageService.Unsubscribe(this, MessageTokens.SyncComplete);
                        taskCompletionSource.SetResult(true);
                    });
                    
                    var syncManager = ServiceLocator.Current.Resolve<ISyncManager>();
                    syncManager.Start();

                    // Blocks this worker thread for up to 120,000 ms. On timeout it returns false,
                    // which becomes the logged result, while the sync itself keeps running.
                    var result = taskCompletionSource.Task.Wait(TwoMinutesInMilliseconds);
                    return result;
                }
                catch (Exception exception)
                {
                    // Analytics may be unavailable when registration itself failed, so its own
                    // errors are swallowed.
                    try
                    {
                        ServiceLocator.Current.Resolve<IAnalyticsService>().TrackError(exception);
                    }
                    catch
                    {
                        // Ignored.
                    }

                    return false;
                }
            }
            
            protected override void OnPostExecute(bool result)
            {
                base.OnPostExecute(result);
                // needsReschedule is false whatever the result, because the periodic schedule
                // decides the next run.
                _jobService.JobFinished(_jobService._parameters, false);
                Log.Debug(TAG, $"Job finished, success: {result}");
            }

            protected override void OnCancelled()
            {
                Log.Debug(TAG, "Job cancelled.");
                base.OnCancelled();
            }
        }
    }
}
