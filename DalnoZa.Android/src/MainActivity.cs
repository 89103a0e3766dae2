/*
 * Hosts the Forms app in this one activity. OnCreate publishes the instance, sets the toolbar
 * layout, and registers the platform services. It then starts Forms and the platform, loads and
 * initializes the App, and finally creates the NFC handler and schedules sync. Later lifecycle
 * calls go to the NFC handler, and permission answers go to the shared permission service.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using DalnoZa.Android.Bootstrap;
using DalnoZa.Android.Services;
using Xamarin.Forms.Platform.Android;

namespace DalnoZa.Android
{
    /// <summary>
    /// The app's activity: registers the services, starts Forms and the app, shows its main page,
    /// hands NFC tags to NfcHandler and permission answers to HasPermissionService. Android routes
    /// the app links AppLinkHandler opens to it.
    /// </summary>
    [Activity(Label = "DalnoZa", MainLauncher = true)]
    [IntentFilter(new[] { Intent.ActionView },
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "https",
        DataHost = "applink.oblatra.example")]
    public class MainActivity : FormsAppCompatActivity
    {
        private NfcHandler _nfcHandler;

        // Set at the start of OnCreate, so code run during startup can reach this activity; it
        // holds the instance created last.
        public static MainActivity Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Instance = this;
            // Set before base.OnCreate, where the Forms activity reads it.
            ToolbarResource = Resource.Layout.toolbar;

            base.OnCreate(savedInstanceState);

            // The container is filled before Forms starts and before the App is created.
            AndroidRegistrar.Register();
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            AndroidInitializer.Initialize();

            var app = new App();
            LoadApplication(app);
            // Runs only after LoadApplication has attached the app to this activity.
            app.Initialize();

            // Created after the app is loaded; OnResume, OnPause and OnNewIntent all use it and
            // follow OnCreate.
            _nfcHandler = new NfcHandler(this);
            SyncJobScheduler.EnsureScheduled(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            _nfcHandler.OnResume();
        }

        protected override void OnPause()
        {
            // The NFC handler pauses before the base call, the reverse of OnResume, where the base
            // runs first.
            _nfcHandler.OnPause();
            base.OnPause();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            _nfcHandler.OnNewIntent(intent);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // The shared service sees the answer before the base activity does.
            HasPermissionService.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
