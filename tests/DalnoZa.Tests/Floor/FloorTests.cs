using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Tests.Data;
using DalnoZa.Views.Floor;
using Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.Floor
{
    /// <summary>
    /// The ground-floor display, signed in as its device account and synced, with badges enabled.
    /// </summary>
    [Collection("Forms")]
    public class FloorTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        private readonly ApiServerFixture _server;

        public FloorTests(ApiServerFixture server)
        {
            _server = server;
            Forms.Init(new global::Android.App.Activity(), null);
            new App().Resources = new DalnoZa.Styles.LegacyTheme();
            ScreenTests.SignIn(server, "ground-floor@cbfloor", "Floor-1", AppMode.Floor);
            ScreenTests.OpenAllWeek();
            using (var db = new DaldeVik())
            {
                db.FloorConfigs.Single().NfcEnabled = true;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Polling and badge reading left running would reach the next test's database.
        /// </summary>
        public void Dispose()
        {
            ScreenTests.StopAll();
            ServiceLocator.Current.Resolve<IFloorApiPollingService>().Stop();
            ServiceLocator.Current.Resolve<IFloorNfcUserHandler>().Stop();
            // Main-thread work left queued (the reset's return to the main page) is dropped.
            global::Android.OS.Looper.MainLooper.Quit();
            Forms.Init(new global::Android.App.Activity(), null);
        }

        private async Task SignInBadge(string tagId, string username, string password)
        {
            var register = new NfcRegisterCommand { Request = new NfcRegisterCommand.RequestModel { NfcTagId = tagId, Token = ScreenTests.Login(_server, username, password) } };
            await register.Execute();
            ServiceLocator.Current.Resolve<IFloorNfcUserHandler>().Start();
            ServiceLocator.Current.Resolve<IMessageService>().Send("NfcIdReceived", tagId);
            await ScreenTests.Until(() => { using (var db = new DaldeVik()) return db.NfcUsers.Any(); });
        }

        /// <summary>
        /// Saves and waits for the page to have finished: it pulses the auto-reset after
        /// refreshing the polling, which must not outlive the test.
        /// </summary>
        private async Task Save(System.Windows.Input.ICommand save, Func<BookingsQuery.ResponseModel, bool> saved)
        {
            var pulsed = false;
            var messages = ServiceLocator.Current.Resolve<IMessageService>();
            messages.Subscribe(this, "AutoResetPulse", () => pulsed = true);
            save.Execute(null);
            var annas = new BookingsQuery { OverrideAccessToken = ScreenTests.Login(_server, "anna.berg", "Dalnoza-1") };
            await ScreenTests.Until(() => pulsed && saved(annas.Execute().ContinueWith(_ => annas.Response).GetAwaiter().GetResult()));
            messages.Unsubscribe(this, "AutoResetPulse");
        }

        /// <summary>
        /// The navigator holds its page weakly (on the device the main page holds it); a page
        /// collected before it closes itself would throw on a pool thread.
        /// </summary>
        private static readonly System.Collections.Generic.List<NavigationPage> Pages = new System.Collections.Generic.List<NavigationPage>();

        private static T Show<T>(object parameter) where T : class
        {
            var page = PageFactory.Create<T>(parameter);
            Pages.Add(new NavigationPage(page));
            PageFactory.SetNavigator(page, new NavigationPageNavigator(Pages[Pages.Count - 1]));
            return (T)page.BindingContext;
        }

        [Fact]
        public async Task BadgeUserBooksADeskFromTheFloor()
        {
            await SignInBadge("04a13f", "anna.berg", "Dalnoza-1");

            var booking = Show<BookDeskViewModel>(new BookDeskViewModel.NewInitObj { DeskId = 111, DateLocal = DateTime.Today.AddDays(1) });
            ScreenTests.Appear(booking);
            // The page has loaded the desk and its site once the cost code label is set.
            await ScreenTests.Until(() => booking.HasNfcUser && booking.CostCodeLabel != null);
            booking.StartTime = TimeSpan.FromHours(9);
            booking.EndTime = TimeSpan.FromHours(10);
            var start = DateTime.Today.AddDays(1).AddHours(9).ToUniversalTime();
            await Save(booking.SaveCommand, annas => annas.DeskBookings.Any(b => b.DeskId == 111 && b.FromUtc == start));
        }

        [Fact]
        public async Task IdleDisplaySignsTheBadgeUserOut()
        {
            using (var db = new DaldeVik())
            {
                db.FloorConfigs.Single().AutoResetSecs = 1;
                db.SaveChanges();
            }
            await SignInBadge("04b2c1", "ben.okafor", "Dalnoza-2");
            var reset = ServiceLocator.Current.Resolve<IFloorAutoResetService>();
            reset.Start();
            try
            {
                reset.Pulse();
                await ScreenTests.Until(() => { using (var db = new DaldeVik()) return !db.NfcUsers.Any(); });
                await Task.Delay(500);
            }
            finally
            {
                reset.Stop();
            }
        }

        [Fact]
        public async Task SearchedDeskIsShownOnTheFloorPlan()
        {
            var floor = Show<FloorMainViewModel>(null);
            ScreenTests.Appear(floor);
            Assert.Equal("London HQ", floor.CurrentSiteDisplay);
            Assert.Equal("Ground Floor", floor.CurrentArea.Name);

            var search = Show<SearchViewModel>(new SearchViewModel.InitObj { AreaId = 11, ShowDesks = true, CanChangeArea = true });
            search.SearchAllAreas = true;
            search.SearchTerm = "Desk 1.";
            search.SearchCommand.Execute(null);
            await ScreenTests.Until(() => search.SearchResults != null);
            var found = search.SearchResults.OfType<SearchItemViewModel>().First();
            search.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, found, 1));

            Assert.Equal(found.Name, floor.SearchResultHint);
            Assert.Equal(found.AreaId, floor.CurrentArea.Id);
            Assert.Contains(floor.Items, i => i.Id == found.EntityId && !i.IsRoom);
        }

        [Fact]
        public async Task FloorPlanShowsTheDesksBookedNow()
        {
            var now = DateTime.UtcNow;
            var save = new BookingSaveCommand { OverrideAccessToken = ScreenTests.Login(_server, "ben.okafor", "Dalnoza-2") };
            save.Request = new BookingSaveCommand.RequestModel
            {
                SiteId = 1, FromUtc = now.AddMinutes(-5), ToUtc = now.AddHours(1),
                DeskBooking = new BookingSaveCommand.DeskBookingModel { DeskId = 113 },
            };
            await save.Execute();
            Assert.True(save.Response.Success, save.Response.ErrorSummary);

            var floor = Show<FloorMainViewModel>(null);
            var polling = ServiceLocator.Current.Resolve<IFloorApiPollingService>();
            polling.Start();
            await ScreenTests.Until(() => polling.GetAvailabilities(ServiceType.Desk)?.Any(b => b.EntityId == 113) == true);
            ScreenTests.Appear(floor);

            Assert.Equal(ItemStatus.Booked, floor.Items.Single(i => i.Id == 113 && !i.IsRoom).Status);
            Assert.Equal(ItemStatus.Unbooked, floor.Items.Single(i => i.Id == 114 && !i.IsRoom).Status);
            Assert.False(floor.ShowConnectionErrorMessage);
        }

        [Fact]
        public async Task BadgeUserBooksARoomFromItsInformation()
        {
            await SignInBadge("04c3d2", "anna.berg", "Dalnoza-1");
            var room = Show<RoomInformationViewModel>(new RoomInformationViewModel.InitObj { RoomId = 101 });
            ScreenTests.Appear(room);
            Assert.Equal("Thames", room.Name);
            Assert.True(room.EnableBookButton);

            var booking = Show<BookRoomViewModel>(new BookRoomViewModel.NewInitObj { RoomId = 101, DateLocal = DateTime.Today.AddDays(1) });
            ScreenTests.Appear(booking);
            booking.StartTime = TimeSpan.FromHours(14);
            booking.EndTime = TimeSpan.FromHours(15);
            booking.Title = "Retro";
            await Save(booking.SaveCommand, annas => annas.RoomBookings.Any(b => b.RoomId == 101 && b.Title == "Retro"));
        }
    }
}
