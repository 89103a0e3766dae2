// Stand-in for FormsAppCompatActivity of Xamarin.Forms' Android backend: the activity that shows a
// Forms application. Headless: LoadApplication hands the application to a Platform, which shows its
// pages by sending them Appearing and Disappearing; the activity's start and stop are the
// application's start, sleep and resume. A link the activity is started with or handed (a VIEW
// intent with data) goes to the application as an app link request.
using System;
using Android.Content;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AppCompatActivity
	{
		Application application;
		bool started;

		/// <summary>The layout of the toolbar that navigation pages show (the headless device draws none).</summary>
		public static int ToolbarResource { get; set; }

		protected void LoadApplication (Application application)
		{
			this.application = application ?? throw new ArgumentNullException (nameof (application));
			Application.Current = application;
			new Platform (application);
			CheckForAppLink (Intent);
		}

		protected internal override void OnNewIntent (Intent intent)
		{
			base.OnNewIntent (intent);
			CheckForAppLink (intent);
		}

		void CheckForAppLink (Intent intent)
		{
			var link = intent?.Data?.ToString ();
			if (intent?.Action == Intent.ActionView && !string.IsNullOrWhiteSpace (link))
				application?.SendOnAppLinkRequestReceived (new Uri (link));
		}

		protected internal override void OnStart ()
		{
			base.OnStart ();
			if (application == null)
				return;
			if (started)
				application.SendResume ();
			else
				application.SendStart ();
			started = true;
		}

		protected internal override void OnStop ()
		{
			base.OnStop ();
			application?.SendSleep ();
		}
	}
}
