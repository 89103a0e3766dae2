using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using DalnoZa.Android;
using DalnoZa.Services;
using DalnoZa.Tests.Core;
using DalnoZa.Tests.Data;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using Application = Xamarin.Forms.Application;

namespace DalnoZa.Tests.Start
{
    /// <summary>
    /// The service stand-in where the app's ".local" configuration points, so a user signed in as
    /// "name.local" reaches it as on the machine README starts.
    /// </summary>
    public class DeviceFixture : ApiServerFixture
    {
        public DeviceFixture() : base(ApiServer.ApiServerHost.DefaultUrl)
        {
        }
    }

    /// <summary>
    /// The program as the device runs it: MainActivity started as the launcher starts it, on a new
    /// app-data folder, and the main thread pumped while a test's steps run on it.
    /// </summary>
    internal static class Device
    {
        /// <summary>
        /// Starts MainActivity (create, start, resume), runs the steps on the main thread, then
        /// pauses and stops the activity. The app-data folder is a new one unless one is given
        /// (the app started again).
        /// </summary>
        public static void Run(DeviceFixture server, Func<MainActivity, Task> steps, string appData = null)
        {
            var previous = Environment.GetEnvironmentVariable(FileSystem.AppDataVariable);
            Environment.SetEnvironmentVariable(FileSystem.AppDataVariable, appData ?? Path.Combine(Path.GetTempPath(), "dalnoza-device-" + Guid.NewGuid().ToString("N")));
            Looper.PrepareMainLooper();
            var instrumentation = new Instrumentation();
            var activity = new MainActivity();
            Exception failure = null;
            var stopped = false;
            void Stop()
            {
                if (stopped)
                    return;
                stopped = true;
                instrumentation.CallActivityOnPause(activity);
                instrumentation.CallActivityOnStop(activity);
            }

            new Handler(Looper.MainLooper).Post(async () =>
            {
                try
                {
                    instrumentation.CallActivityOnCreate(activity, null);
                    instrumentation.CallActivityOnStart(activity);
                    instrumentation.CallActivityOnResume(activity);
                    await steps(activity);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    Stop();
                    Looper.MainLooper.Quit();
                }
            });
            try
            {
                Looper.Loop();
            }
            finally
            {
                // A crash on the main thread ends the loop before the steps end.
                Stop();
                // Work the stopped app began on other threads (a floor display's refresh) ends on
                // its own app-data folder.
                System.Threading.Thread.Sleep(500);
                Looper.PrepareMainLooper();
                AppService.Current = null;
                AppTests.SyncEnded();
                Environment.SetEnvironmentVariable(FileSystem.AppDataVariable, previous);
            }
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// The activity goes to the background and comes back (paused and stopped, then started and
        /// resumed), as when the device's screen is turned off and on.
        /// </summary>
        public static void OffAndOn(MainActivity activity)
        {
            var device = new Instrumentation();
            device.CallActivityOnPause(activity);
            device.CallActivityOnStop(activity);
            device.CallActivityOnStart(activity);
            device.CallActivityOnResume(activity);
        }

        /// <summary>
        /// Signs in through the pages the app shows (user name, password, the foreground sync and
        /// its Next) as "username.local"; ends when the mode's first page is in view.
        /// </summary>
        public static async Task SignIn(string username, string password)
        {
            var provider = (GetLoginProviderViewModel)(await Shown<GetLoginProviderView>()).BindingContext;
            provider.Username = username + ".local";
            provider.NextCommand.Execute(null);

            var login = (OblatraLoginViewModel)(await Shown<OblatraLoginView>()).BindingContext;
            login.Password = password;
            login.LoginCommand.Execute(null);

            var sync = (ForegroundSyncViewModel)(await Shown<ForegroundSyncView>()).BindingContext;
            await Until(() => sync.SyncSuccess);
            sync.NextCommand.Execute(null);
            await Until(() => !(InView is ForegroundSyncView));
        }

        /// <summary>
        /// The page in view, as the launcher prints it: the top modal page, or the main page, down
        /// to the current page of its containers.
        /// </summary>
        public static Page InView => Launcher.Program.Shown(Application.Current);

        /// <summary>
        /// Waits, with the main thread running, until the page in view is a TPage.
        /// </summary>
        public static async Task<TPage> Shown<TPage>() where TPage : Page
        {
            await Until(() => InView is TPage);
            return (TPage)InView;
        }

        /// <summary>
        /// Puts in place of the program's alert service one that answers each question yes and
        /// keeps each message it is asked to show; returns those messages.
        /// </summary>
        public static List<string> RecordAlerts()
        {
            var alerts = new Alerts();
            TinyIoC.TinyIoCContainer.Current.Register<IAlertService>(alerts);
            return alerts.Shown;
        }

        private class Alerts : IAlertService
        {
            public List<string> Shown { get; } = new List<string>();

            public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
            {
                Shown.Add(message);
                return Task.FromResult(true);
            }

            public Task DisplayAlert(string title, string message, string accept) => DisplayAlert(title, message, accept, null);
        }

        /// <summary>
        /// Taps the first button on the page in view that the condition picks, as a touch does.
        /// </summary>
        public static void Tap(Func<Button, bool> which)
        {
            ((IButtonController)Elements(InView).OfType<Button>().First(which)).SendClicked();
        }

        /// <summary>
        /// The element and everything within it.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Element> Elements(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Elements));

        /// <summary>
        /// Waits up to 10 s, with the main thread running, for the condition.
        /// </summary>
        public static async Task Until(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
                await Task.Delay(50);
            Assert.True(condition());
        }
    }
}
