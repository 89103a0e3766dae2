using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Tests.Data;
using DalnoZa.Views.Screen;
using Xunit;

namespace DalnoZa.Tests.Floor
{
    /// <summary>
    /// The meeting-room screen of room Thames, signed in as its device account and synced, its room
    /// open all week, with the page built as the app builds it.
    /// </summary>
    [Collection("Forms")]
    public class ScreenTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        private readonly ApiServerFixture _server;

        public ScreenTests(ApiServerFixture server)
        {
            _server = server;
            Prepare(server);
        }

        /// <summary>
        /// Polling left running would reach the next test's database.
        /// </summary>
        public void Dispose() => StopAll();

        internal static void Prepare(ApiServerFixture server)
        {
            Xamarin.Forms.Forms.Init(new global::Android.App.Activity(), null);
            new App().Resources = new DalnoZa.Styles.LegacyTheme();
            SignIn(server, "thames@cbscreen", "Screen-1", AppMode.Screen);
            OpenAllWeek();
        }

        internal static void OpenAllWeek()
        {
            using (var db = new DaldeVik())
            {
                foreach (var hours in db.ServiceInfos)
                foreach (var day in Enum.GetNames(typeof(DayOfWeek)))
                {
                    typeof(ServiceInfo).GetProperty(day).SetValue(hours, true);
                    typeof(ServiceInfo).GetProperty(day + "End").SetValue(hours, TimeSpan.Zero);
                    typeof(ServiceInfo).GetProperty(day + "Start").SetValue(hours, TimeSpan.Zero);
                }
                db.SaveChanges();
            }
        }

        internal static string Login(ApiServerFixture server, string username, string password) =>
            new AuthorizeOblatraCommand(server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory())
                .Login(username, password).GetAwaiter().GetResult().AccessToken;

        internal static void SignIn(ApiServerFixture server, string username, string password, AppMode mode)
        {
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            settings.Set("apiBaseUri", server.Url.ToString());
            settings.Set("appMode", mode.ToString());
            settings.SetInt("currentSiteId", null);
            settings.SetDateTime("doNotSyncBefore", null);
            settings.SetBool("isloggedin", true);
            settings.SetSecure("auth.token", Login(server, username, password)).GetAwaiter().GetResult();
            DaldeVik.CreateNewDatabase();
            Assert.Equal(SyncManagerSyncResult.NewData, ServiceLocator.Current.Resolve<ISyncManager>().StartAndNotify().GetAwaiter().GetResult());
        }

        internal static async Task Until(Func<bool> condition)
        {
            for (var i = 0; i < 300 && !condition(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(condition());
        }

        internal static async Task<int> Book(ApiServerFixture server, DateTime fromUtc, DateTime toUtc)
        {
            var save = new BookingSaveCommand { OverrideAccessToken = Login(server, "anna.berg", "Dalnoza-1") };
            save.Request = new BookingSaveCommand.RequestModel
            {
                SiteId = 1, FromUtc = fromUtc, ToUtc = toUtc,
                RoomBooking = new BookingSaveCommand.RoomBookingModel { RoomId = 101, Title = "Planning" },
            };
            await save.Execute();
            Assert.True(save.Response.Success, save.Response.ErrorSummary);
            return save.Response.BookingId.Value;
        }

        /// <summary>
        /// Pages shown by a test, made to disappear after it so they stop reading the database.
        /// </summary>
        internal static readonly System.Collections.Generic.List<Views.BaseViewModel> Shown = new System.Collections.Generic.List<Views.BaseViewModel>();

        internal static void Appear(Views.BaseViewModel model)
        {
            Shown.Add(model);
            model.OnViewAppearing();
        }

        internal static void StopAll()
        {
            Shown.ForEach(m => m.OnViewDisappearing());
            Shown.Clear();
            ServiceLocator.Current.Resolve<IScreenApiPollingService>().Stop();
        }

        internal static async Task<ScreenMainViewModel> ShowScreen()
        {
            var polling = ServiceLocator.Current.Resolve<IScreenApiPollingService>();
            polling.Stop();
            polling.Start();
            var before = polling.Get();
            await Until(() => polling.Get() != null && polling.Get() != before);
            var model = (ScreenMainViewModel)PageFactory.Create<ScreenMainViewModel>().BindingContext;
            Appear(model);
            return model;
        }

        [Fact]
        public async Task MeetingIsCheckedInExtendedAndCheckedOut()
        {
            var now = DateTime.UtcNow;
            await Book(_server, now.AddMinutes(-5), now.AddMinutes(30));
            var screen = await ShowScreen();

            Assert.Equal("Thames", screen.EntityName);
            Assert.Equal(Strings.ScreenMain_ThisBooking, screen.NowOrNextString);
            Assert.Equal("Anna Berg", screen.BookingUser);
            Assert.Equal("Planning", screen.BookingTitle);
            Assert.Equal(Strings.CheckInButton, screen.CheckInText);

            screen.CheckInCommand.Execute(null);
            await Until(() => screen.CheckInText == Strings.CheckOutButton);

            var end = screen.BookingTimeString;
            Assert.Equal(Strings.ScreenMain_ExtendButton, screen.BookNowText);
            screen.BookNowCommand.Execute(null);
            await Until(() => screen.BookingTimeString != end);

            screen.CheckInCommand.Execute(null);
            await Until(() => screen.ShowAvailable);
        }
    
    }

    /// <summary>
    /// The same screen on a service of its own, with the room free.
    /// </summary>
    [Collection("Forms")]
    public class FreeScreenTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        public FreeScreenTests(ApiServerFixture server)
        {
            ScreenTests.Prepare(server);
        }

        public void Dispose() => ScreenTests.StopAll();

        [Fact]
        public async Task FreeRoomIsBookedNowAndAFaultIsReported()
        {
            var screen = await ScreenTests.ShowScreen();
            Assert.True(screen.ShowAvailable);
            Assert.Equal(Strings.ScreenMain_BookNowButton, screen.BookNowText);

            screen.BookNowCommand.Execute(null);
            await ScreenTests.Until(() => screen.BookingUser == "Thames");
            Assert.False(screen.ShowAvailable);

            screen.FaultCommand.Execute(null);
            Assert.True(screen.ShowFaultReport);
            Assert.Equal(2, screen.FaultItems.Length);
            screen.FaultItems[0].IsSelected = true;
            screen.ReportFaultCommand.Execute(null);
            await ScreenTests.Until(() => !screen.ShowFaultReport);
        }
    }

    /// <summary>
    /// The same screen on a service of its own, with a meeting about to start.
    /// </summary>
    [Collection("Forms")]
    public class NextMeetingScreenTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        private readonly ApiServerFixture _server;

        public NextMeetingScreenTests(ApiServerFixture server)
        {
            _server = server;
            ScreenTests.Prepare(server);
        }

        public void Dispose() => ScreenTests.StopAll();

        [Fact]
        public async Task MeetingAboutToStartShowsAsNextInAmber()
        {
            var now = DateTime.UtcNow;
            await ScreenTests.Book(_server, now.AddMinutes(3), now.AddMinutes(33));
            var screen = await ScreenTests.ShowScreen();

            Assert.True(screen.ShowAvailable);
            Assert.Equal(Strings.ScreenMain_NextBooking, screen.NowOrNextString);
            Assert.Equal("Anna Berg", screen.BookingUser);
            // Five minutes before a meeting the screen warns, and nobody can check in yet.
            Assert.Equal(Xamarin.Forms.Color.FromHex("#F0A30A"), screen.BackgroundColor);
            Assert.False(screen.ShowCheckIn);
        }
    }
}
