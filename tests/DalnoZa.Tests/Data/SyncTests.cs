/*
 * Runs the booking commands and the sync manager against the in-process API server as a signed-in
 * user. The constructor runs before every test. It signs in over HTTP, stores the token, API
 * address, user mode and signed-in flag, clears the current site and the sync hold-off, and
 * creates an empty database. Bookings are saved and cancelled through commands resolved from the
 * container, and their effect is read from the DaldeVik database after a sync. The server is
 * shared by the whole class, so the tests cancel what they book.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace DalnoZa.Tests.Data
{
    /// <summary>
    /// A user signed in to the stand-in service, with a new database, syncing as the app does.
    /// </summary>
    [Collection("Forms")]
    public class SyncTests : IClassFixture<ApiServerFixture>
    {
        private readonly ISettingsService _settings;

        public SyncTests(ApiServerFixture server)
        {
            Xamarin.Forms.Forms.Init(new global::Android.App.Activity(), null);
            _settings = ServiceLocator.Current.Resolve<ISettingsService>();

            var login = new AuthorizeOblatraCommand(server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory());
            // GetAwaiter().GetResult() blocks here because a constructor cannot await.
            var token = login.Login("anna.berg", "Dalnoza-1").GetAwaiter().GetResult().AccessToken;
            _settings.Set("apiBaseUri", server.Url.ToString());
            _settings.Set("appMode", AppMode.User.ToString());
            // Both settings are cleared, so values left by an earlier test cannot carry into this
            // test's sync.
            _settings.SetInt("currentSiteId", null);
            _settings.SetDateTime("doNotSyncBefore", null);
            _settings.SetBool("isloggedin", true);
            _settings.SetSecure("auth.token", token).GetAwaiter().GetResult();
            DaldeVik.CreateNewDatabase();
        }

        private static Task<SyncManagerSyncResult> Sync() => ServiceLocator.Current.Resolve<ISyncManager>().StartAndNotify();

        [Fact]
        public async Task SavedBookingArrivesWithTheSyncAndGoesWhenCancelled()
        {
            // Tomorrow at nine UTC, so the slot lies in the future whenever the test runs.
            var start = DateTime.UtcNow.Date.AddDays(1).AddHours(9);
            var save = ServiceLocator.Current.Resolve<BookingSaveCommand>();
            save.Request = new BookingSaveCommand.RequestModel
            {
                SiteId = 1,
                FromUtc = start,
                ToUtc = start.AddHours(1),
                Source = BookingSaveCommand.RequestModel.Source_DalnoZa,
                DeskBooking = new BookingSaveCommand.DeskBookingModel { DeskId = 111, DisplayName = "Quiet please" },
            };
            await save.Execute();
            Assert.True(save.Response.Success, save.Response.ErrorSummary);

            // The database is new, so the first sync has to bring data.
            Assert.Equal(SyncManagerSyncResult.NewData, await Sync());

            using (var db = new DaldeVik())
            {
                Assert.Equal(1, db.Myself.Single().Id);
                // The constructor cleared currentSiteId, yet after the sync it holds 1.
                Assert.Equal(1, _settings.GetInt("currentSiteId"));
                // Include and ThenInclude load the desk, its area and site, and the creating user
                // with the booking, so the navigations read below are filled.
                var booking = db.Set<DeskBooking>()
                    .Include(b => b.Desk).ThenInclude(d => d.Area).ThenInclude(a => a.Site)
                    .Include(b => b.CreatedByUser)
                    .Single(b => b.Id == save.Response.BookingId);
                Assert.Equal("Quiet please", booking.DisplayName);
                Assert.Equal("Desk G.01", booking.Desk.Name);
                Assert.Equal("London HQ", booking.Desk.Area.Site.Name);
                Assert.Equal("Anna", booking.CreatedByUser.FirstName);
                // This is checked before the second sync, which expects NoData when nothing has
                // changed.
                Assert.NotNull(db.SiteDetails.Find(1).ETag);
            }

            // Nothing changed: every query is answered Not Modified.
            Assert.Equal(SyncManagerSyncResult.NoData, await Sync());

            var cancel = ServiceLocator.Current.Resolve<BookingCancelCommand>();
            cancel.Request = new BookingCancelCommand.RequestModel { BookingId = save.Response.BookingId.Value };
            await cancel.Execute();
            Assert.True(cancel.Response.Success);

            Assert.Equal(SyncManagerSyncResult.NewData, await Sync());
            using (var db = new DaldeVik())
            {
                // The sync after the cancel removes the booking locally and keeps the desk it
                // referred to.
                Assert.Empty(db.Bookings);
                Assert.NotNull(db.Desks.Find(111));
            }
        }

        [Fact]
        public async Task SecondSaveOfATakenSlotIsRefused()
        {
            // A different day and desk from the other booking test, so these saves cannot clash
            // with that booking.
            var start = DateTime.UtcNow.Date.AddDays(2).AddHours(9);
            async Task<BookingSaveCommand.ResponseModel> Save(int fromHour)
            {
                var save = ServiceLocator.Current.Resolve<BookingSaveCommand>();
                save.Request = new BookingSaveCommand.RequestModel
                {
                    SiteId = 1,
                    FromUtc = start.AddHours(fromHour),
                    ToUtc = start.AddHours(fromHour + 2),
                    Source = BookingSaveCommand.RequestModel.Source_DalnoZa,
                    DeskBooking = new BookingSaveCommand.DeskBookingModel { DeskId = 113 },
                };
                await save.Execute();
                return save.Response;
            }

            var first = await Save(0);
            Assert.True(first.Success);
            // The second save starts one hour into the first two-hour slot, so the two overlap for
            // one hour.
            var second = await Save(1);
            Assert.False(second.Success);
            Assert.Null(second.BookingId);
            Assert.False(string.IsNullOrEmpty(second.ErrorSummary));

            // Only the first booking is cancelled, because the refused save has no id. This frees
            // the slot on the shared server.
            var cancel = ServiceLocator.Current.Resolve<BookingCancelCommand>();
            cancel.Request = new BookingCancelCommand.RequestModel { BookingId = first.BookingId.Value };
            await cancel.Execute();
        }

        [Fact]
        public async Task SyncWithoutSignInIsAborted()
        {
            // Only the signed-in flag differs from the constructor's setup, so this flag is what
            // makes the sync abort.
            _settings.SetBool("isloggedin", false);

            Assert.Equal(SyncManagerSyncResult.Aborted, await Sync());
        }

        [Fact]
        public async Task RefusedTokenThatCannotBeRenewedSignsOut()
        {
            // The stored password is removed, so nothing is left to renew the token with after the
            // server refuses it.
            _settings.Set("auth.provider", "cb");
            await _settings.SetSecure("auth.token", "no-longer-valid");
            await _settings.SetSecure("auth.oblatra.password", null);

            var query = ServiceLocator.Current.Resolve<MyselfQuery>();
            await query.Execute();

            Assert.Equal(System.Net.HttpStatusCode.Unauthorized, query.ResponseStatusCode);
            // The refused, unrenewable token ends the session: the flag is cleared and the stored
            // token is removed.
            Assert.False(_settings.GetBool("isloggedin"));
            Assert.Null(await _settings.GetSecure("auth.token"));
        }
    }
}
