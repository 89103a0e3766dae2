/*
 * Drives the ground-floor display through Device against DeviceFixture's service, and each test
 * first signs in as the floor account. One test searches all areas for desks and taps the first
 * desk result. It then checks that the plan has switched to that desk's area, shows its name as
 * the hint and contains the desk. The other test opens every day's service hours, taps room 101,
 * books it from its information page and waits until the plan shows the room as Booked.
 */
using System;
using System.Linq;
using DalnoZa.Controls;
using DalnoZa.Tests.Start;
using DalnoZa.Views.Floor;
using Xamarin.Forms;
using Device = DalnoZa.Tests.Start.Device;
using Xunit;

namespace DalnoZa.Tests.Floor
{
    /// <summary>
    /// The ground-floor display's search and room booking as the device runs them, signed in with
    /// the seed's account.
    /// </summary>
    [Collection("Forms")]
    public class FloorTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// xUnit creates one DeviceFixture for this class and passes the same instance to both
        /// tests.
        /// </summary>
        private readonly DeviceFixture _server;

        public FloorTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void SearchedDeskIsShownOnTheFloorPlan()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("ground-floor@cbfloor", "Floor-1");
                var floor = (FloorMainViewModel)(await Device.Shown<FloorMainView>()).BindingContext;
                Assert.Equal("London HQ", floor.CurrentSiteDisplay);
                Assert.Equal("Ground Floor", floor.CurrentArea.Name);

                floor.SearchCommand.Execute(null);
                var search = (SearchViewModel)(await Device.Shown<SearchView>()).BindingContext;
                // The second of the two area choices: all areas.
                Device.Tap(b => b.Parent is Controls.RadioButton r && Grid.GetColumn(r) == 3);
                Assert.True(search.SearchAllAreas);
                search.SearchTerm = "Desk 1.";
                search.SearchCommand.Execute(null);
                await Device.Until(() => search.SearchResults != null);
                var found = search.SearchResults.OfType<SearchItemViewModel>().First();
                // The row index is taken from the whole SearchResults array, not from the
                // OfType-filtered sequence. The list's rows follow that array, so any entries that
                // are not desk items still count.
                Device.Elements(Device.InView).OfType<ListView>().Single().NotifyRowTapped(Array.IndexOf(search.SearchResults, found));

                await Device.Shown<FloorMainView>();
                // The plan page is shown again only after the tapped row has been handled, so
                // these values belong to the chosen result.
                Assert.Equal(found.Name, floor.SearchResultHint);
                Assert.Equal(found.AreaId, floor.CurrentArea.Id);
                Assert.Contains(floor.Items, i => i.Id == found.EntityId && !i.IsRoom);
            });
        }

        [Fact]
        public void RoomIsBookedFromItsInformation()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("ground-floor@cbfloor", "Floor-1");
                // Without this the seed's office hours could leave the current hour unbookable,
                // depending on when the test runs.
                ScreenTests.OpenAllWeek();
                var floor = (FloorMainViewModel)(await Device.Shown<FloorMainView>()).BindingContext;
                // Items is null until the first fetch, and a null Length makes the comparison
                // false, so the wait keeps polling until the plan has items.
                await Device.Until(() => floor.Items?.Length > 0);
                floor.ItemTappedCommand.Execute(floor.Items.Single(i => i.Id == 101 && i.IsRoom));
                var room = (RoomInformationViewModel)(await Device.Shown<RoomInformationView>()).BindingContext;
                await Device.Until(() => room.Name == "Thames");
                Assert.True(room.EnableBookButton);
                room.BookCommand.Execute(null);

                // The booking page loads its room on its own, so its name is awaited before any
                // fields are set.
                var booking = (BookRoomViewModel)(await Device.Shown<BookRoomView>()).BindingContext;
                await Device.Until(() => booking.Name == "Thames");
                booking.StartTime = TimeSpan.FromHours(DateTime.Now.Hour);
                booking.EndTime = TimeSpan.Zero;
                booking.Title = "Retro";
                booking.SaveCommand.Execute(null);
                await Device.Shown<FloorMainView>();
                await Device.Until(() => floor.Items.Single(i => i.Id == 101 && i.IsRoom).Status == ItemStatus.Booked);
            });
        }
    }
}
