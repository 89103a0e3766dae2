/*
 * Runs one-time Android start-up in a fixed order: platform setup and version tracking, an
 * analytics switch driven by a device setting, UTC JSON defaults, database creation and migration,
 * the date converter, two Skia typefaces and the scanner SDK. Later steps can rely on earlier
 * ones, so keep this order when adding work.
 */
using System;
using DalnoZa.Android.Services;
using DalnoZa.Controls;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Utilities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Xamarin.Essentials;

using AndroidPlatform = Xamarin.Forms.Platform.Android;
using SkiaSharp;
using ScanbotSDK.Xamarin.Forms;
using AndroidApp = Android.App;
using AndroidProvider = Android.Provider;

namespace DalnoZa.Android.Bootstrap
{
    public static class AndroidInitializer
    {
        public static void Initialize()
        {
            var app = AndroidApp.Application.Context as AndroidApp.Application;

            Platform.Init(app);
            VersionTracking.Track();

            DisableAnalyticsIfRunningPreLaunchReport();

            // Every JsonConvert call that passes no settings of its own now writes and reads
            // DateTime values as UTC. This is set before the database and converter steps run.
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc };

            UpgradeDatabaseIfNecessary();

            // Resolve only works if IDateTimeConverter was registered with the service locator
            // before Initialize is called.
            var dateTimeConverter = ServiceLocator.Current.Resolve<IDateTimeConverter>();
            dateTimeConverter.Initialize();

            // The typeface is built while the asset stream is open, and the using block then
            // disposes the stream.
            using (var stream = app.Assets.Open("Lato-Regular.ttf"))
            {
                SkiaTypefacePathProvider.LatoRegular = SKFontManager.Default.CreateTypeface(stream);
            }

            using (var stream = app.Assets.Open("Lato-Heavy.ttf"))
            {
                SkiaTypefacePathProvider.LatoHeavy = SKFontManager.Default.CreateTypeface(stream);
            }

            var licenseKey = "SCANBOT_LICENSE_KEY_PLACEHOLDER";
            SBSDKInitializer.Initialize(app, licenseKey, new SBSDKConfiguration
            {
                EnableLogging = true
            });
        }

        private static void DisableAnalyticsIfRunningPreLaunchReport()
        {
            // A missing setting gives null, which fails the case-insensitive comparison with
            // "true", so analytics are left as they were.
            var testLab = AndroidProvider.Settings.System.GetString(AndroidApp.Application.Context.ContentResolver, "firebase.test.lab");
            if ("true".Equals(testLab, StringComparison.OrdinalIgnoreCase))
            {
                AnalyticsService.EnableAnalytics = false;
            }
        }


        private static void UpgradeDatabaseIfNecessary()
        {
            try
            {
                // Creates the database file if it is missing, then applies any pending EF Core
                // migrations. Only a SqliteException from these steps triggers the rebuild below;
                // any other exception propagates to the caller.
                DaldeVik.CreateNewDatabaseIfNotExists();
                using (var db = new DaldeVik())
                {
                    db.Database.Migrate();
                }
            }
            catch (SqliteException)
            {
                // An error occurred with a migration, we're just going to start from scratch
                DaldeVik.CreateNewDatabase();
            }

            // Runs after either path, whether migration succeeded or the database was rebuilt.
            DaldeVik.DeleteOldDatabases();
        }
    }
}
