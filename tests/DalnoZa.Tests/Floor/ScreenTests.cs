/*
 * Holds the meeting-room screen tests for room Thames, plus static helpers that the floor tests
 * reuse. SignedIn signs in as the Thames screen account, opens all hours and cycles the activity
 * until booking info shows. Book logs in as Anna through the service and saves a room 101 booking.
 * It then cycles the activity until the polling service returns a new result, and cycles once
 * more. The three classes, each with its own fixture, cover a current meeting's check-in, extend
 * and check-out, a free room booked now with a fault report, a closure ending today, and a meeting
 * about to start.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Android;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Tests.Data;
using DalnoZa.Tests.Start;
using DalnoZa.Views.Screen;
using Xunit;

namespace DalnoZa.Tests.Floor
{
    /// <summary>
    /// The meeting-room screen of room Thames as the device runs it, signed in with the seed's
    /// account, with a meeting on now.
    /// </summary>
    [Collection("Forms")]
    public class ScreenTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public ScreenTests(DeviceFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Enum.GetNames yields the seven day names, and each one must match ServiceInfo properties
        /// named after the day, plus "Start" and "End". A missing property makes GetProperty return
        /// null, and SetValue then throws.
        /// </summary>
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
                // A single save after all rows are changed, so a reader sees the whole week open
                // at once.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Uses the app's own login command against the fixture's client and blocks for the token.
        /// GetResult rethrows a failed login's own exception, not an AggregateException.
        /// </summary>
        internal static string Login(ApiServerFixture server, string username, string password) =>
            new AuthorizeOblatraCommand(server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory())
                .Login(username, password).GetAwaiter().GetResult().AccessToken;

        /// <summary>
        /// Signs the screen in through its pages and opens its room all week (the seed's hours are
        /// office hours).
        /// </summary>
        internal static async Task<ScreenMainViewModel> SignedIn(MainActivity activity)
        {
            await Device.SignIn("thames@cbscreen", "Screen-1");
            var screen = (ScreenMainViewModel)(await Device.Shown<ScreenMainView>()).BindingContext;
            OpenAllWeek();
            // The hours change after sign-in, so the activity is cycled, and booking info is then
            // awaited as the sign that the screen is running with them.
            Device.OffAndOn(activity);
            await Device.Until(() => screen.ShowBookingInfo);
            return screen;
        }

        /// <summary>
        /// Anna books Thames for a meeting titled "Planning" while the screen runs; turned off and
        /// on, the screen polls the bookings again, and shows them once it has them.
        /// </summary>
        internal static async Task Book(MainActivity activity, ApiServerFixture server, DateTime fromUtc, DateTime toUtc)
        {
            var polling = ServiceLocator.Current.Resolve<IScreenApiPollingService>();
            // Waiting for the first poll means the value captured below, after the save, is a real
            // earlier result that the next wait can tell apart from a fresh one.
            await Device.Until(() => polling.Get() != null);
            var save = new BookingSaveCommand { OverrideAccessToken = Login(server, "anna.berg", "Dalnoza-1") };
            save.Request = new BookingSaveCommand.RequestModel
            {
                SiteId = 1, FromUtc = fromUtc, ToUtc = toUtc,
                RoomBooking = new BookingSaveCommand.RoomBookingModel { RoomId = 101, Title = "Planning" },
            };
            await save.Execute();
            // The service's error summary becomes the failure message if the save is refused.
            Assert.True(save.Response.Success, save.Response.ErrorSummary);
            var polled = polling.Get();
            Device.OffAndOn(activity);
            // The first cycle triggers a poll, and the second cycle runs only once that poll's
            // result differs from the one captured before it.
            await Device.Until(() => polling.Get() != polled);
            Device.OffAndOn(activity);
        }

        [Fact]
        public void MeetingIsCheckedInExtendedAndCheckedOut()
        {
            Device.Run(_server, async activity =>
            {
                // Times are taken before sign-in, so the meeting from five minutes ago to thirty
                // minutes ahead is still on when the asserts run.
                var now = DateTime.UtcNow;
                var screen = await SignedIn(activity);
                await Book(activity, _server, now.AddMinutes(-5), now.AddMinutes(30));

                Assert.Equal("Thames", screen.EntityName);
                Assert.Equal(Strings.ScreenMain_ThisBooking, screen.NowOrNextString);
                Assert.Equal("Anna Berg", screen.BookingUser);
                Assert.Equal("Planning", screen.BookingTitle);
                Assert.Equal(Strings.CheckInButton, screen.CheckInText);

                screen.CheckInCommand.Execute(null);
                // The same command checks in and, once its text reads check-out, checks out, as it
                // does again further down.
                await Device.Until(() => screen.CheckInText == Strings.CheckOutButton);

                // While a meeting is on, the book-now command extends it, so a changed time string
                // shows the extension landed.
                var end = screen.BookingTimeString;
                Assert.Equal(Strings.ScreenMain_ExtendButton, screen.BookNowText);
                screen.BookNowCommand.Execute(null);
                await Device.Until(() => screen.BookingTimeString != end);

                screen.CheckInCommand.Execute(null);
                await Device.Until(() => screen.ShowAvailable);
            });
        }
    }

    /// <summary>
    /// The same screen on a service of its own, with the room free.
    /// </summary>
    [Collection("Forms")]
    public class FreeScreenTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public FreeScreenTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void FreeRoomIsBookedNowAndAFaultIsReported()
        {
            Device.Run(_server, async activity =>
            {
                var screen = await ScreenTests.SignedIn(activity);
                Assert.True(screen.ShowAvailable);
                Assert.Equal(Strings.ScreenMain_BookNowButton, screen.BookNowText);

                screen.BookNowCommand.Execute(null);
                // A booking made from the screen itself shows the room's name as its user, which
                // is how this wait knows it has arrived.
                await Device.Until(() => screen.BookingUser == "Thames");
                Assert.False(screen.ShowAvailable);

                screen.FaultCommand.Execute(null);
                Assert.True(screen.ShowFaultReport);
                // The screen offers two fault kinds here, and reporting with the first one
                // selected closes the report.
                Assert.Equal(2, screen.FaultItems.Length);
                screen.FaultItems[0].IsSelected = true;
                screen.ReportFaultCommand.Execute(null);
                await Device.Until(() => !screen.ShowFaultReport);
            });
        }

        /// <summary>
        /// The room is closed from yesterday through today: on the period's last day the screen
        /// shows it unavailable.
        /// </summary>
        [Fact]
        public void RoomClosedThroughTodayShowsUnavailable()
        {
            Device.Run(_server, async activity =>
            {
                var screen = await ScreenTests.SignedIn(activity);
                using (var db = new DaldeVik())
                {
                    // A date-only period from yesterday through today, for room 101 at the first
                    // site, so today is its last day.
                    db.UnavailabilityItems.Add(new Unavailability
                    {
                        Id = 1001, SiteId = db.Sites.First().Id, EntityId = 101, ServiceType = ServiceType.Room,
                        From_DateOnly = DateTime.Today.AddDays(-1), To_DateOnly = DateTime.Today, Description = "Repainting",
                    });
                    db.SaveChanges();
                }
                // The screen reads the new closure only after this cycle, and the wait then checks
                // that unavailable replaces the booking info.
                Device.OffAndOn(activity);
                await Device.Until(() => screen.ShowUnavailable);
                Assert.False(screen.ShowBookingInfo);
            });
        }
    }

    /// <summary>
    /// The same screen on a service of its own, with a meeting about to start.
    /// </summary>
    [Collection("Forms")]
    public class NextMeetingScreenTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public NextMeetingScreenTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void MeetingAboutToStartShowsAsNextInAmber()
        {
            Device.Run(_server, async activity =>
            {
                var now = DateTime.UtcNow;
                var screen = await ScreenTests.SignedIn(activity);
                // Starting in three minutes puts the meeting inside the five-minute warning
                // window, while the room is still free now, so ShowAvailable holds alongside the
                // next booking's details.
                await ScreenTests.Book(activity, _server, now.AddMinutes(3), now.AddMinutes(33));

                Assert.True(screen.ShowAvailable);
                Assert.Equal(Strings.ScreenMain_NextBooking, screen.NowOrNextString);
                Assert.Equal("Anna Berg", screen.BookingUser);
                // Five minutes before a meeting the screen warns, and nobody can check in yet.
                Assert.Equal(Xamarin.Forms.Color.FromHex("#F0A30A"), screen.BackgroundColor);
                Assert.False(screen.ShowCheckIn);
            });
        }
    }
}
