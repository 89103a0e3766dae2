using System;
using System.Reflection;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using DalnoZa.Styles;
using DalnoZa.Views;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.User;
using Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.Core
{
    /// <summary>
    /// The app as the start builds it: the container filled, Forms initialised on this thread.
    /// </summary>
    [Collection("Forms")]
    public class AppTests : IClassFixture<CoreFixture>
    {
        private readonly App _app;
        private readonly ISettingsService _settings;
        private readonly IMessageService _messages;

        public AppTests()
        {
            Xamarin.Forms.Forms.Init(new global::Android.App.Activity(), null);
            _app = new App();
            _settings = ServiceLocator.Current.Resolve<ISettingsService>();
            _messages = ServiceLocator.Current.Resolve<IMessageService>();
        }

        /// <summary>
        /// Waits for a sync the user mode started, so no later test finds the database in use.
        /// </summary>
        internal static void SyncEnded()
        {
            for (var i = 0; i < 500 && ServiceLocator.Current.Resolve<ISyncManager>().IsRunning; i++)
                System.Threading.Thread.Sleep(20);
        }

        private void Call(string method, params object[] args)
        {
            typeof(App).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(_app, args);
        }

        [Fact]
        public void StartInAKioskModeSetsTheThemeClearsTheLastSyncAndAsksASignedOutUserToSignIn()
        {
            _settings.SetBool("isloggedin", false);
            _settings.Set("appMode", AppMode.Floor.ToString());
            _settings.SetDateTime("lastSyncUtc", DateTime.UtcNow);
            try
            {
                _app.Initialize();

                Assert.IsType<LegacyTheme>(_app.Resources);
                Assert.Null(_settings.GetDateTime("lastSyncUtc"));
                Assert.IsType<GetLoginProviderView>(Assert.IsAssignableFrom<NavigationPage>(_app.MainPage).CurrentPage);
            }
            finally
            {
                _settings.Set("appMode", null);
            }
        }

        [Fact]
        public void SleepAndResumeReachTheAppServiceAndTheMessageService()
        {
            var service = new RecordingAppService();
            var messages = "";
            _messages.Subscribe(this, "AppSleep", () => messages += "sleep;");
            _messages.Subscribe(this, "AppResume", () => messages += "resume;");
            AppService.Current = service;
            try
            {
                Call("OnSleep");
                Call("OnResume");

                Assert.Equal("sleep;resume;", messages);
                Assert.Equal("start;sleep;resume;", service.Calls);
            }
            finally
            {
                AppService.Current = null;
                _messages.Unsubscribe(this, "AppSleep");
                _messages.Unsubscribe(this, "AppResume");
            }
        }

        [Fact]
        public void AppLinkOutsideNormalModeIsNotStored()
        {
            _settings.Set("appLinkToAction", null);
            _settings.Set("appMode", AppMode.Floor.ToString());
            try
            {
                Call("OnAppLinkRequestReceived", new Uri("https://app.example/book/desk?id=4"));

                Assert.Null(_settings.Get("appLinkToAction"));
            }
            finally
            {
                _settings.Set("appMode", null);
            }
        }

        private class RecordingAppService : AppService
        {
            public string Calls = "";

            public override void OnStart()
            {
                base.OnStart();
                Calls += "start;";
            }

            public override void OnSleep()
            {
                base.OnSleep();
                Calls += "sleep;";
            }

            public override void OnResume()
            {
                base.OnResume();
                Calls += "resume;";
            }
        }
    }
}
