/*
 * Drives the signed-in app on the test device through four journeys: booking parking with a time
 * filter, listing and cancelling bookings, settings and about, and signing out from the menu. Each
 * test runs inside Device.Run with the shared fixture and signs in first. It then reaches pages
 * through SignedInTests.FromMenu or by executing view-model commands, and waits with Device.Shown
 * or Device.Until for the next page or state. BookParking is used by the first two tests; it saves
 * a booking for tomorrow and ends back on the selector. Alerts are captured through
 * Device.RecordAlerts, so tests can assert on error messages or on their absence.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Android;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Tests.Start;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.User;
using Xamarin.Forms;
using Xunit;
using Button = Android.Widget.Button;
using Dialog = Android.App.Dialog;
using TextView = Android.Widget.TextView;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.User
{
    /// <summary>
    /// Anna, signed in on the device, finds parking, lists her bookings, keeps her settings and
    /// signs out; each page is reached from the menu or the page before, as she reaches it.
    /// </summary>
    [Collection("Forms")]
    public class UserTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// One fixture instance is shared by all tests in this class through IClassFixture, and
        /// each test hands it to Device.Run.
        /// </summary>
        private readonly DeviceFixture _server;

        public UserTests(DeviceFixture server)
        {
            _server = server;
        }

        /// <summary>Opens the space's page from the parking selector for tomorrow, sets the times and saves; ends back on the selector.</summary>
        private static async Task<BookParkingSelectorViewModel> BookParking(string space, int from, int to, string vehicleReg)
        {
            var selector = await SignedInTests.FromMenu<BookParkingSelectorViewModel, BookParkingSelectorView>();
            selector.SelectedDate = DateTime.Today.AddDays(1);
            // Spaces for the chosen date load asynchronously, so this waits for at least one
            // before picking; Single throws if the name matches none or several.
            await Device.Until(() => selector.SpacesFiltered.OfType<ParkingSpaceItemViewModel>().Any());
            selector.SpaceTappedCommand.Execute(selector.SpacesFiltered.OfType<ParkingSpaceItemViewModel>().Single(s => s.Name == space));
            var book = (BookParkingViewModel)(await Device.Shown<BookParkingView>()).BindingContext;
            // A non-null StartTime means the page has filled its initial values, so the times set
            // next are not applied before the page loads.
            await Device.Until(() => book.StartTime != null);
            book.StartTime = TimeSpan.FromHours(from);
            book.EndTime = TimeSpan.FromHours(to);
            book.VehicleReg = vehicleReg;
            book.SaveCommand.Execute(null);
            // Showing the selector again is taken as the save having finished; a refused save
            // stays on BookParkingView instead.
            await Device.Shown<BookParkingSelectorView>();
            return selector;
        }

        [Fact]
        public void ParkingTimeFilterKeepsSpacesFreeForAllOfItAndABookingEndingBeforeItStartsIsRefused() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var alerts = Device.RecordAlerts();
            var selector = await BookParking("P2", 13, 14, null);
            // The list mixes area headers and spaces, and the projection names each, so this
            // checks order as well: the area first, then its spaces.
            Assert.Equal(new[] { "Basement car park", "P1", "P2" }, selector.SpacesFiltered.Select(i => i is ParkingAreaItemViewModel a ? a.Name : ((ParkingSpaceItemViewModel)i).Name));

            // P2 is booked 13:00-14:00: free from 14:00 on, back to back, not from 13:30.
            async Task<string[]> SpacesFreeFrom(double hour)
            {
                selector.FilterCommand.Execute(null);
                var filter = (BookParkingSelectorFilterViewModel)(await Device.Shown<BookParkingSelectorFilterView>()).BindingContext;
                filter.StartTime = TimeSpan.FromHours(hour);
                // The current collection reference is kept so the wait below ends only once the
                // selector has replaced the list, not merely when its page is shown again.
                var before = selector.SpacesFiltered;
                filter.ApplyFilterCommand.Execute(null);
                await Device.Shown<BookParkingSelectorView>();
                await Device.Until(() => selector.SpacesFiltered != before);
                Assert.True(selector.HasFilter);
                return selector.SpacesFiltered.OfType<ParkingSpaceItemViewModel>().Select(i => i.Name).ToArray();
            }
            Assert.Equal(new[] { "P1", "P2" }, await SpacesFreeFrom(14));
            Assert.Equal(new[] { "P1" }, await SpacesFreeFrom(13.5));

            // After the 13:30 filter only P1 is listed, so Single picks it.
            selector.SpaceTappedCommand.Execute(selector.SpacesFiltered.OfType<ParkingSpaceItemViewModel>().Single());
            var book = (BookParkingViewModel)(await Device.Shown<BookParkingView>()).BindingContext;
            await Device.Until(() => book.Name == "P1");
            book.StartTime = TimeSpan.FromHours(11);
            // An end of 10:00 before a start of 11:00 must be refused with an alert while the
            // booking page stays open.
            book.EndTime = TimeSpan.FromHours(10);
            book.SaveCommand.Execute(null);
            await Device.Until(() => alerts.Count > 0);
            Assert.Equal(Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime, alerts.Single());
            Assert.IsType<BookParkingView>(Device.InView);
        });

        [Fact]
        public void BookingListGroupsBookingsOpensOneAndCancelsIt() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var alerts = Device.RecordAlerts();
            // The sign-in's sync holds the next one off for a few seconds; the booking's is to run.
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            // This is true once doNotSyncBefore is past or unset, because a lifted comparison with
            // a null DateTime is false and the negation turns it true.
            await Device.Until(() => !(settings.GetDateTime("doNotSyncBefore") > DateTime.UtcNow));
            await BookParking("P2", 9, 10, "XY99");

            var list = await SignedInTests.FromMenu<BookingsListViewModel, BookingsListView>();
            // Items can be null before the list loads; comparing with true turns that null into
            // false, so the wait keeps polling.
            await Device.Until(() => list.Items?.OfType<BookingsItemViewModel>().Any(i => i.Detail == "XY99") == true);
            var item = list.Items.OfType<BookingsItemViewModel>().Single(i => i.Detail == "XY99");
            // The first entry is a group header rather than a booking, which shows the list is
            // grouped.
            Assert.IsType<BookingsGroupViewModel>(list.Items[0]);
            Assert.Equal("P2", item.Name);

            list.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, item, 1));
            var details = (BookParkingViewModel)(await Device.Shown<BookParkingView>()).BindingContext;
            await Device.Until(() => details.VehicleReg == "XY99");
            // The booking was made from 9:00 to 10:00, so the difference is one hour.
            Assert.Equal(TimeSpan.FromHours(1), details.EndTime - details.StartTime);

            // Going back reuses the same list view model, so the item found earlier can be passed
            // straight to the cancel command.
            Application.Current.MainPage.SendBackButtonPressed();
            await Device.Shown<BookingsListView>();
            list.CancelBookingCommand.Execute(item);
            // The cancelled booking is matched by Id until it disappears from the list.
            await Device.Until(() => !list.Items.OfType<BookingsItemViewModel>().Any(i => i.Id == item.Id));
            Assert.Empty(alerts);
        });

        [Fact]
        public void SettingsKeepTheChoiceAndAboutShowsTheSignedInUser() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            // The menu's first refresh sets the default: shown.
            var settings = await SignedInTests.FromMenu<UserSettingsViewModel, UserSettingsView>();
            Assert.True(settings.ShouldShowBookedOnBehalfOf);
            settings.ShouldShowBookedOnBehalfOf = false;

            // Leaving for Home and reopening settings checks that the false choice is kept beyond
            // the page's own instance.
            await SignedInTests.FromMenu<HomeViewModel, HomeView>();
            Assert.False((await SignedInTests.FromMenu<UserSettingsViewModel, UserSettingsView>()).ShouldShowBookedOnBehalfOf);
            Assert.Equal("anna.berg", (await SignedInTests.FromMenu<UserAboutViewModel, UserAboutView>()).Username);
        });

        [Fact]
        public void SignOutFromTheMenuAsksFirst() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            var menu = (MenuViewModel)((MasterDetailPage)Application.Current.MainPage).Master.BindingContext;
            // Menu items load asynchronously, so the tap below waits until the menu has entries.
            await Device.Until(() => menu.MenuItems.Length > 0);

            // The question is the device's dialog; No keeps her signed in, Yes signs her out.
            async Task Answer(int button)
            {
                // The test relies on the last menu item being sign-out.
                menu.MenuItemTappedCommand.Execute(menu.MenuItems.Last());
                await Device.Until(() => Dialog.Showing.Any());
                Assert.Contains(Strings.Dialog_LogoutConfirmMessage, Dialog.Showing.Last().FindViewById<TextView>(Resource.Id.message).Text);
                Dialog.Showing.Last().FindViewById<Button>(button).PerformClick();
            }
            await Answer(Resource.Id.cancelButton);
            // No leaves the page unchanged, so there is nothing to wait for; a fixed delay gives
            // any sign-out time to happen before the checks.
            await Task.Delay(500);
            Assert.True(settings.GetBool("isloggedin"));
            Assert.IsType<HomeView>(Device.InView);

            await Answer(Resource.Id.okButton);
            await Device.Shown<GetLoginProviderView>();
            Assert.False(settings.GetBool("isloggedin"));
            // Yes must clear both the signed-in flag and the stored auth token.
            Assert.Null(await settings.GetSecure("auth.token"));
        });
    }
}
