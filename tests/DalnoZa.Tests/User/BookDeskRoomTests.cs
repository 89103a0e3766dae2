/*
 * Tests desk and room booking from the menu's selectors on the signed-in device, checking the rows
 * saved in the local DaldeVik database. NextWorkday gives a day on which the desk and room hours
 * apply. SignIn waits until the sync hold-off set at sign-in has passed, so that a booking's own
 * sync is not held back. Choose taps a row by name on a ListSelectorView and waits for the calling
 * page to return. FromMenu is taken from SignedInTests. Alerts are recorded with
 * Device.RecordAlerts, so a refused save can be read back as text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Tests.Start;
using DalnoZa.Utilities;
using DalnoZa.Views.Shared.Lists;
using DalnoZa.Views.User;
using Xamarin.Forms;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.User
{
    /// <summary>
    /// Anna, signed in on the device, books desks and rooms from the selectors the menu opens.
    /// </summary>
    [Collection("Forms")]
    public class BookDeskRoomTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public BookDeskRoomTests(DeviceFixture server)
        {
            _server = server;
        }

        /// <summary>A weekday at least a day ahead: both services are open then.</summary>
        private static DateTime NextWorkday()
        {
            // Starts tomorrow and steps past weekend days, so a Friday gives the following Monday
            // and a Saturday gives Monday too.
            var day = DateTime.Today.AddDays(1);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
                day = day.AddDays(1);
            return day;
        }

        /// <summary>Signs Anna in and waits out the hold-off that the sign-in's sync sets, so a booking's own sync runs.</summary>
        private static async Task SignIn()
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            // Waits until the stored doNotSyncBefore (UTC) is no longer later than the current UTC
            // time.
            await Device.Until(() => !(settings.GetDateTime("doNotSyncBefore") > DateTime.UtcNow));
        }

        /// <summary>Taps the row with the name on the list page in view; the page that opened it comes back.</summary>
        private static async Task Choose<TPage>(string name) where TPage : Page
        {
            // The list control is found by its x:Name, ListView, on the list page now in view.
            var list = (await Device.Shown<ListSelectorView>()).FindByName<ListView>("ListView");
            // Rows are either ListItemViewModel or ListColorViewModel, so the name is read from
            // whichever type the row is; the index of the first match is tapped.
            list.NotifyRowTapped(list.ItemsSource.Cast<object>().ToList().FindIndex(i => ((i as ListItemViewModel)?.Name ?? (i as ListColorViewModel)?.Name) == name));
            await Device.Shown<TPage>();
        }

        [Fact]
        public void DeskIsFilteredBookedAtTheSuggestedTimesAndThenLeftOutOfAFilterForThem() => Device.Run(_server, async activity =>
        {
            var day = NextWorkday();
            await SignIn();
            var selector = await SignedInTests.FromMenu<BookDeskSelectorViewModel, BookDeskSelectorView>();
            // Picking the day loads its desks.
            selector.SelectedDate = day;
            // Five desks come back for the day once its data has loaded.
            await Device.Until(() => selector.DesksFiltered.Length == 5);
            Assert.Equal(new[] { "Desk G.01", "Desk G.02", "Desk G.03", "Desk G.04", "Desk 1.01" }, selector.DesksFiltered.Select(d => d.Name));

            // Opens the filter page, applies the given choice and returns the names listed after
            // it.
            async Task<string[]> Filtered(Action<BookDeskSelectorFilterViewModel> choose)
            {
                selector.FilterCommand.Execute(null);
                var filter = (BookDeskSelectorFilterViewModel)(await Device.Shown<BookDeskSelectorFilterView>()).BindingContext;
                choose(filter);
                // The array is compared by reference below, so the wait ends once the selector
                // assigns a new array after the filter is applied.
                var before = selector.DesksFiltered;
                filter.ApplyFilterCommand.Execute(null);
                await Device.Shown<BookDeskSelectorView>();
                await Device.Until(() => selector.DesksFiltered != before);
                return selector.DesksFiltered.Select(d => d.Name).ToArray();
            }
            // Filtering on network leaves two of the five desks.
            Assert.Equal(new[] { "Desk G.01", "Desk G.02" }, await Filtered(f => f.HasNetwork = true));
            Assert.True(selector.HasOtherFilter);

            // The first filtered desk is Desk G.01.
            selector.DeskTappedCommand.Execute(selector.DesksFiltered[0]);
            var book = (BookDeskViewModel)(await Device.Shown<BookDeskView>()).BindingContext;
            await Device.Until(() => book.StartTime != null);
            // The site's desk day is 07:00-19:00 and it suggests 480 minutes.
            Assert.Equal((TimeSpan.FromHours(7), TimeSpan.FromHours(15)), (book.StartTime, book.EndTime));
            Assert.True(book.CanBook);
            book.DisplayName = "Quiet please";
            book.SaveCommand.Execute(null);
            await Device.Shown<BookDeskSelectorView>();
            using (var db = new DaldeVik())
            {
                // Desk 111 is the desk tapped above, and its booking is read back from the local
                // store.
                var saved = db.Set<DeskBooking>().Single(b => b.DeskId == 111);
                Assert.Equal("Quiet please", saved.DisplayName);
                // FromUtc is stored in UTC; converting it to site 1's time must give 07:00 on the
                // booked day.
                Assert.Equal(day.AddHours(7), ServiceLocator.Current.Resolve<IDateTimeConverter>().ConvertUtcToSite(1, saved.FromUtc));
            }

            // A time filter keeps only the desks free for all of it.
            Assert.Equal(new[] { "Desk G.02" }, await Filtered(f => (f.StartTime, f.EndTime) = (TimeSpan.FromHours(10), TimeSpan.FromHours(11))));
        });

        /// <summary>
        /// Checks that a second tap while a search runs adds no second results page.
        /// </summary>
        [Fact]
        public void FloorPlanSearchTappedTwiceSearchesOnceAndOpensItsResultsOnce() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var selector = await SignedInTests.FromMenu<BookDeskSelectorViewModel, BookDeskSelectorView>();
            await Device.Until(() => selector.CurrentSiteDisplay != null);
            selector.FloorplanSearchCommand.Execute(null);
            var page = await Device.Shown<FloorplanSearchView>();
            var search = (FloorplanSearchViewModel)page.BindingContext;
            search.SearchText = "Desk G";

            // The search button is greyed out while its search runs, so the second tap of a double tap does nothing.
            var button = Device.Elements(page).OfType<Button>().Single(b => b.Text == Strings.Search_SearchButton);
            ((IButtonController)button).SendClicked();
            Assert.False(button.IsEnabled);
            ((IButtonController)button).SendClicked();
            // The results page is in view once; the check below runs after the search has
            // finished, so a late second push would also be counted.
            var results = await Device.Shown<FloorplanSearchResultsView>();
            await Device.Until(() => !search.IsSearching);
            // Exactly one results page on the navigation stack shows the second tap did nothing.
            Assert.Single(results.Navigation.NavigationStack.OfType<FloorplanSearchResultsView>());
        });

        [Fact]
        public void RoomAtASiteWithNoRoomOpeningHoursShowsItsInformation() => Device.Run(_server, async activity =>
        {
            await SignIn();
            var selector = await SignedInTests.FromMenu<BookRoomSelectorViewModel, BookRoomSelectorView>();
            // The site picker is a ListSelectorView whose binding context is a
            // SiteSelectorViewModel.
            selector.SelectSiteCommand.Execute(null);
            var sites = (SiteSelectorViewModel)(await Device.Shown<ListSelectorView>()).BindingContext;
            await Device.Until(() => sites.Items.OfType<ListItemViewModel>().Any(i => i.Name == "Manchester"));
            await Choose<BookRoomSelectorView>("Manchester");
            // RoomsFiltered can be null before the rooms load, hence the null-conditional call
            // compared with true.
            await Device.Until(() => selector.RoomsFiltered?.Any(r => r.Name == "Pennine") == true);
            selector.RoomInformationTappedCommand.Execute(selector.RoomsFiltered.Single(r => r.Name == "Pennine"));

            var room = (RoomInformationViewModel)(await Device.Shown<RoomInformationView>()).BindingContext;
            await Device.Until(() => room.IsReady);
            // The information page names the room and its site once IsReady is set.
            Assert.Equal(("Pennine", "Manchester"), (room.Name, room.Site));
        });

        [Fact]
        public void RoomBookingOutsideItsOpeningHoursIsRefusedAndOneWithinIsSavedWithTitleAttendeesAndColour() => Device.Run(_server, async activity =>
        {
            var day = NextWorkday();
            await SignIn();
            // Every alert shown from here on is collected as its text, so refusals can be counted
            // and read.
            var alerts = Device.RecordAlerts();
            var selector = await SignedInTests.FromMenu<BookRoomSelectorViewModel, BookRoomSelectorView>();
            selector.SelectedDate = day;
            await Device.Until(() => selector.RoomsFiltered.Any(r => r.Name == "Thames"));
            selector.RoomTappedCommand.Execute(selector.RoomsFiltered.Single(r => r.Name == "Thames"));

            var book = (BookRoomViewModel)(await Device.Shown<BookRoomView>()).BindingContext;
            await Device.Until(() => book.StartTime != null);
            // Rooms open 08:00-18:00 and the site suggests an hour; London makes no Teams meetings.
            Assert.Equal((TimeSpan.FromHours(8), TimeSpan.FromHours(9)), (book.StartTime, book.EndTime));
            Assert.False(book.CanAddTeamsMeeting);

            book.Title = "Planning";
            book.ChooseAttendeesCommand.Execute(null);
            // Attendees and colour are picked on list pages, each returning to the booking page.
            await Choose<BookRoomView>("6");
            book.ChooseColorCommand.Execute(null);
            await Choose<BookRoomView>("Blue");
            Assert.Equal(("6", "Blue"), (book.AttendeesDisplay, book.ColorDisplay));

            // The refusal names the opening hours.
            book.StartTime = TimeSpan.FromHours(7);
            book.SaveCommand.Execute(null);
            await Device.Until(() => alerts.Count > 0);
            // The message ends with the opening times in short time format, e.g. 08:00 - 18:00 on
            // that day.
            Assert.EndsWith($"{day.AddHours(8):t} - {day.AddHours(18):t}.", alerts.Single());
            // A refused save keeps the booking page in view.
            Assert.IsType<BookRoomView>(Device.InView);

            book.StartTime = TimeSpan.FromHours(8);
            book.SaveCommand.Execute(null);
            await Device.Shown<BookRoomSelectorView>();
            // The save at 08:00 raises no second alert.
            Assert.Single(alerts);
            using var db = new DaldeVik();
            var saved = db.Set<RoomBooking>().Single(b => b.RoomId == 101);
            // The saved row for room 101 holds the title, 6 attendees and colour id 1 for Blue.
            Assert.Equal(("Planning", 6, 1), (saved.Title, saved.Attendees, saved.ColorId));
        });
    }
}
