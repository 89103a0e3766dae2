using System;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Tests.Data;
using DalnoZa.Views;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.Shared;
using DalnoZa.Views.User;
using TinyIoC;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.Core
{
    /// <summary>
    /// A signed-out user signs in through the pages the app shows, against the service stand-in.
    /// </summary>
    [Collection("Forms")]
    public class SignInFlowTests : IClassFixture<ApiServerFixture>
    {
        private readonly ApiServerFixture _server;

        public SignInFlowTests(ApiServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Shows the app's pages as the activity does (headless).
        /// </summary>
        private class Screen : FormsAppCompatActivity
        {
            public Screen(App app)
            {
                LoadApplication(app);
            }
        }

        private static ISettingsService Settings => ServiceLocator.Current.Resolve<ISettingsService>();

        /// <summary>
        /// Runs the steps on the main thread, pumping it as the device does, until they end.
        /// </summary>
        private static void OnMainThread(Func<Task> steps)
        {
            Looper.PrepareMainLooper();
            Exception failure = null;
            new Handler(Looper.MainLooper).Post(async () =>
            {
                try { await steps(); }
                catch (Exception e) { failure = e; }
                finally { Looper.MainLooper.Quit(); }
            });
            Looper.Loop();
            Looper.PrepareMainLooper();
            if (failure != null) throw failure;
        }

        private static async Task<TPage> Shown<TPage>(Func<Page> page) where TPage : Page
        {
            for (var i = 0; i < 500 && !(page() is TPage); i++)
                await Task.Delay(20);
            return Assert.IsType<TPage>(page());
        }

        [Fact]
        public void PasswordSignInStoresTheSessionSyncsAndShowsHomeWhoseQrCheckInStopsAtTheLicence()
        {
            // The app's activity, which hands the camera permission's answer on.
            Forms.Init(new DalnoZa.Android.MainActivity(), null);
            DaldeVik.CreateNewDatabaseIfNotExists();
            Settings.SetBool("isloggedin", false);
            TinyIoCContainer.Current.Register<IHttpClientProvider>(_server.ClientProvider);
            var alerts = Device.RecordAlerts();
            try
            {
                OnMainThread(async () =>
                {
                    var app = new App();
                    new Screen(app);
                    app.Initialize();
                    var login = (NavigationPage)app.MainPage;
                    var provider = (GetLoginProviderViewModel)login.CurrentPage.BindingContext;

                    // A migrated account and one of a disabled portal are told why, and go back.
                    async Task<OblatraLoginViewModel> Password(string username, string password)
                    {
                        provider.Username = username;
                        provider.NextCommand.Execute(null);
                        var page = (OblatraLoginViewModel)(await Shown<OblatraLoginView>(() => login.CurrentPage)).BindingContext;
                        page.Password = password;
                        page.LoginCommand.Execute(null);
                        return page;
                    }
                    foreach (var (username, password, message) in new[] { ("eva.lind", "Dalnoza-5", Strings.MigratedToV3_Text), ("frank.moss", "Dalnoza-6", Strings.OblatraLogin_LoginFailedPortalDisabled) })
                    {
                        var refused = await Password(username, password);
                        await Device.Until(() => alerts.Count > 0);
                        Assert.Equal(message, alerts.Single());
                        Assert.DoesNotContain("{", message);
                        alerts.Clear();
                        refused.BackCommand.Execute(null);
                        await Shown<GetLoginProviderView>(() => login.CurrentPage);
                    }
                    await Password("anna.berg", "Dalnoza-1");

                    var sync = (ForegroundSyncViewModel)(await Shown<ForegroundSyncView>(() => app.MainPage.Navigation.ModalStack.LastOrDefault())).BindingContext;
                    for (var i = 0; i < 500 && !sync.SyncSuccess; i++)
                        await Task.Delay(20);
                    Assert.True(sync.SyncSuccess);
                    sync.NextCommand.Execute(null);

                    var home = await Shown<MainMasterDetailPage>(() => app.MainPage);
                    Assert.IsType<MenuView>(home.Master);
                    var homeView = Assert.IsType<HomeView>(((NavigationPage)home.Detail).CurrentPage);

                    // The QR check-in asks for the camera, then stops at the scanner SDK's licence
                    // check, which the app shows as an alert.
                    ((IMenuItemController)homeView.Resources["QrCodeToolbarItem"]).Activate();
                    await Device.Until(() => alerts.Count > 0);
                    Assert.Equal("Scanbot SDK trial license has expired.", alerts.Single());
                    Assert.Same(homeView, ((NavigationPage)home.Detail).CurrentPage);
                });

                Assert.True(Settings.GetBool("isloggedin"));
                Assert.Equal("anna.berg", Settings.Get("username"));
                Assert.Equal("cb", Settings.Get("auth.provider"));
                Assert.Equal(_server.Url.ToString(), Settings.Get("apiBaseUri"));
                Assert.Equal("User", Settings.Get("appMode"));
            }
            finally
            {
                TinyIoCContainer.Current.Register<IHttpClientProvider, HttpClientProvider>().AsSingleton();
                AppService.Current = null;
                AppTests.SyncEnded();
                Settings.SetBool("isloggedin", false);
                Settings.Set("apiBaseUri", null);
            }
        }
    }
}
