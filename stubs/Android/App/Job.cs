// Stand-in for android.app.Service and android.app.job of Mono.Android: the job scheduler of the
// headless device runs each periodic job the app schedules once in each period, the first run at
// the start of the period, on the main looper. A run starts the JobService that the job names and
// ends when the service calls JobFinished. Jobs are not persisted: they end with the run of the
// device (its main looper) that scheduled them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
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
		JobInfo (int id, ComponentName service, long intervalMillis, NetworkType networkType)
		{
			Id = id;
			Service = service;
			IntervalMillis = intervalMillis;
			NetworkType = networkType;
		}

		public int Id { get; }

		internal ComponentName Service { get; }

		public long IntervalMillis { get; }

		public NetworkType NetworkType { get; }

		[Register ("android/app/job/JobInfo$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			readonly int id;
			readonly ComponentName service;
			long intervalMillis;
			NetworkType networkType;

			public Builder (int jobId, ComponentName jobService)
			{
				id = jobId;
				service = jobService;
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

			public JobInfo Build () => new JobInfo (id, service, intervalMillis, networkType);
		}
	}

	[Register ("android/app/job/JobScheduler", DoNotGenerateAcw = true)]
	public partial class JobScheduler : Java.Lang.Object
	{
		public const int ResultSuccess = 1;

		readonly List<Scheduled> pending = new List<Scheduled> ();

		internal JobScheduler ()
		{
		}

		public IList<JobInfo> AllPendingJobs {
			get {
				pending.RemoveAll (s => s.Looper?.HasQuit == true);
				return pending.Select (s => s.Job).ToList ().AsReadOnly ();
			}
		}

		/// <summary>Keeps the job in place of one with its id; its first run comes after the work in hand.</summary>
		public int Schedule (JobInfo job)
		{
			var scheduled = new Scheduled (job, Looper.MainLooper);
			pending.RemoveAll (s => s.Job.Id == job.Id);
			pending.Add (scheduled);
			scheduled.Looper?.Post (() => RunPeriod (scheduled));
			return ResultSuccess;
		}

		/// <summary>Starts the job's run for this period, unless the last one is still going, and waits for the next period.</summary>
		void RunPeriod (Scheduled scheduled)
		{
			if (!pending.Contains (scheduled))
				return;
			if (scheduled.Job.IntervalMillis > 0)
				scheduled.Looper.Post (() => RunPeriod (scheduled), scheduled.Job.IntervalMillis);
			if (scheduled.Running != null)
				return;
			var service = (JobService) Activator.CreateInstance (scheduled.Job.Service.Class.Type);
			var parameters = new JobParameters (() => scheduled.Running = null);
			scheduled.Running = service;
			if (!service.OnStartJob (parameters))
				scheduled.Running = null;
		}

		sealed class Scheduled
		{
			public Scheduled (JobInfo job, Looper looper)
			{
				Job = job;
				Looper = looper;
			}

			public JobInfo Job { get; }

			public Looper Looper { get; }

			/// <summary>The service of the run in progress.</summary>
			public JobService Running { get; set; }
		}
	}

	[Register ("android/app/job/JobParameters", DoNotGenerateAcw = true)]
	public partial class JobParameters : Java.Lang.Object
	{
		internal JobParameters (Action finished)
		{
			Finished = finished;
		}

		/// <summary>Ends the run these parameters were given to.</summary>
		internal Action Finished { get; }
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

		public void JobFinished (JobParameters @params, bool wantsReschedule) => @params?.Finished ();
	}
}
