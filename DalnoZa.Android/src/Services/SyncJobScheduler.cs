/*
 * Registers the periodic background sync job with Android's JobScheduler once. A repeated call
 * finds the pending job by its ID and returns. The job runs SyncJobService about every six hours
 * whenever any network is available. Each outcome is logged, and Java exceptions go to analytics.
 */
using System;
using System.Linq;
using Android.App.Job;
using Android.Content;
using Android.OS;
using Android.Util;
using DalnoZa.Services;
using Debug = System.Diagnostics.Debug;

namespace DalnoZa.Android.Services
{
    public static class SyncJobScheduler
    {
        public static readonly string TAG = typeof(SyncJobScheduler).FullName;
        
        /// <summary>
        /// This ID is used both to schedule the job and to detect an existing schedule.
        /// </summary>
        public const int SyncJobId = 666;
        
        /// <summary>
        /// 6 h × 60 min × 60 s × 1000 ms = 21,600,000 ms.
        /// </summary>
        private const long SixHoursInMilliseconds = 21600000;

        public static void EnsureScheduled(Context context)
        {
            try
            {
                // JobScheduler arrived in API 21 (Lollipop), so older devices get no background
                // sync.
                if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
                {
                    Log.Debug(TAG, "SyncJobService only runs on API 21 and above.");
                    return;
                }

                var jobScheduler = (JobScheduler) context.GetSystemService(Context.JobSchedulerService);
                if (jobScheduler == null)
                {
                    Log.Debug(TAG, "Unable to get job scheduler service.");
                    return;
                }

                // A periodic job stays pending between runs. Returning here keeps the existing
                // schedule, whereas scheduling the same ID again would replace it and restart its
                // period.
                if (jobScheduler.AllPendingJobs.Any(j => j.Id == SyncJobId))
                {
                    Log.Debug(TAG, "SyncJobService already scheduled.");
                    return;
                }

                var serviceClass = Java.Lang.Class.FromType(typeof(SyncJobService));
                var serviceComponent = new ComponentName(context, serviceClass);

                var jobBuilder = new JobInfo.Builder(SyncJobId, serviceComponent)
                    .SetPeriodic(SixHoursInMilliseconds)
                    .SetRequiredNetworkType(NetworkType.Any);
                var job = jobBuilder.Build();

                var result = jobScheduler.Schedule(job);
                if (result == JobScheduler.ResultSuccess)
                {
                    Log.Debug(TAG, "SyncJobService schedule success.");
                }
                else
                {
                    Log.Debug(TAG, "SyncJobService schedule failure.");
                }
            }
            catch (Java.Lang.Exception exception)
            {
                Log.Debug(TAG, "SyncJobService schedule error.");
                ServiceLocator.Current.Resolve<IAnalyticsService>().TrackError(exception);
            }
        }
    }
}
