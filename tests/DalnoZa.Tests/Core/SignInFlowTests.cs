using System;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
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
            try
            {
                OnMainThread(async () =>
                {
                    var app = new App();
                    new Screen(app);
                    app.Initialize();
                    var login = (NavigationPage)app.MainPage;
                    var provider = (GetLoginProviderViewModel)login.CurrentPage.BindingContext;
                    provider.Username = "anna.berg";
                    provider.NextCommand.Execute(null);

                    var password = (OblatraLoginViewModel)(await Shown<OblatraLoginView>(() => login.CurrentPage)).BindingContext;
                    password.Password = "Dalnoza-1";
                    password.LoginCommand.Execute(null);

                    var sync = (ForegroundSyncViewModel)(await Shown<ForegroundSyncView>(() => app.MainPage.Navigation.ModalStack.LastOrDefault())).BindingContext;
                    for (var i = 0; i < 500 && !sync.SyncSuccess; i++)
                        await Task.Delay(20);
                    Assert.True(sync.SyncSuccess);
                    sync.NextCommand.Execute(null);

                    var home = await Shown<MainMasterDetailPage>(() => app.MainPage);
                    Assert.IsType<MenuView>(home.Master);
                    var homeView = Assert.IsType<HomeView>(((NavigationPage)home.Detail).CurrentPage);

                    // The QR check-in asks for the camera, then stops at the scanner SDK's licence check.
                    var refused = new TaskCompletionSource<AlertMessage>();
                    MessagingCenter.Subscribe<AlertMessage>(this, AlertMessage.ID, refused.SetResult);
                    ((IMenuItemController)homeView.Resources["QrCodeToolbarItem"]).Activate();
                    Assert.Same(refused.Task, await Task.WhenAny(refused.Task, Task.Delay(5000)));
                    MessagingCenter.Unsubscribe<AlertMessage>(this, AlertMessage.ID);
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
