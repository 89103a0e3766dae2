// Stand-in for android.app.Service and android.app.job of Mono.Android: the job scheduler of the
// headless device keeps the jobs the app schedules; the device runs none of them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract partial class Service : ContextWrapper
	{
		protected Service ()
			: base (Application.Context)
		{
		}

		protected Service (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	/// <summary>Declares a service in the manifest.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ServiceAttribute : Attribute
	{
		public string Name { get; set; }
		public string Permission { get; set; }
		public bool Exported { get; set; }
	}
}

namespace Android.App.Job
{
	public enum NetworkType
	{
		None = 0,
		Any = 1,
	}

	[Register ("android/app/job/JobInfo", DoNotGenerateAcw = true)]
	public partial class JobInfo : Java.Lang.Object
	{
		JobInfo (int id, long intervalMillis, NetworkType networkType)
		{
			Id = id;
			IntervalMillis = intervalMillis;
			NetworkType = networkType;
		}

		public int Id { get; }

		public long IntervalMillis { get; }

		public NetworkType NetworkType { get; }

		[Register ("android/app/job/JobInfo$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			readonly int id;
			long intervalMillis;
			NetworkType networkType;

			public Builder (int jobId, ComponentName jobService)
			{
				id = jobId;
			}

			public Builder SetPeriodic (long intervalMillis)
			{
				this.intervalMillis = intervalMillis;
				return this;
			}

			public Builder SetRequiredNetworkType (NetworkType networkType)
			{
				this.networkType = networkType;
				return this;
			}

			public JobInfo Build () => new JobInfo (id, intervalMillis, networkType);
		}
	}

	[Register ("android/app/job/JobScheduler", DoNotGenerateAcw = true)]
	public partial class JobScheduler : Java.Lang.Object
	{
		public const int ResultSuccess = 1;

		readonly List<JobInfo> pending = new List<JobInfo> ();

		internal JobScheduler ()
		{
		}

		public IList<JobInfo> AllPendingJobs => pending.AsReadOnly ();

		public int Schedule (JobInfo job)
		{
			pending.RemoveAll (j => j.Id == job.Id);
			pending.Add (job);
			return ResultSuccess;
		}
	}

	[Register ("android/app/job/JobParameters", DoNotGenerateAcw = true)]
	public partial class JobParameters : Java.Lang.Object
	{
		internal JobParameters ()
		{
		}
	}

	[Register ("android/app/job/JobService", DoNotGenerateAcw = true)]
	public abstract partial class JobService : Service
	{
		protected JobService ()
		{
		}

		protected JobService (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public abstract bool OnStartJob (JobParameters @params);

		public abstract bool OnStopJob (JobParameters @params);

		public void JobFinished (JobParameters @params, bool wantsReschedule)
		{
		}
	}
}
