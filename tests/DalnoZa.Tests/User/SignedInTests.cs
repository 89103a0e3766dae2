/*
 * Tests the signed-in app as a user moves through it: booking parking and then editing it from
 * Home, and adding desk assignments from a desk's information page. FromMenu is the shared route
 * to a page: it waits for the menu item whose ViewModelType matches, executes the menu's tap
 * command and returns the binding context of the page that appears. BookDeskRoomTests uses it too.
 * Each test signs in first and records alerts where a save may be refused; saved data is then
 * checked in the local DaldeVik store or in the labels of the page in view.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Tests.Start;
using DalnoZa.Views.User;
using Xamarin.Forms;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.User
{
    /// <summary>
    /// Anna signed in through the app's pages, on the device as the launcher starts it; each page
    /// is reached from the menu as she reaches it and shown by the host.
    /// </summary>
    [Collection("Forms")]
    public class SignedInTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public SignedInTests(DeviceFixture server)
        {
            _server = server;
        }

        /// <summary>Taps the menu's item for the page and waits until that page is in view.</summary>
        internal static async Task<TModel> FromMenu<TModel, TPage>() where TPage : Page
        {
            // The main page is a master-detail page whose master holds the menu's view model.
            var menu = (MenuViewModel)((MasterDetailPage)Application.Current.MainPage).Master.BindingContext;
            // The menu fills after sign-in, so the item is waited for before it is tapped.
            await Device.Until(() => menu.MenuItems.Any(i => i.ViewModelType == typeof(TModel)));
            menu.MenuItemTappedCommand.Execute(menu.MenuItems.Single(i => i.ViewModelType == typeof(TModel)));
            // The cast assumes the page's binding context is of type TModel.
            return (TModel)(await Device.Shown<TPage>()).BindingContext;
        }

        [Fact]
        public void ParkingSpaceIsBookedOpenedAgainFromHomeAndItsBookingEdited() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var alerts = Device.RecordAlerts();
            // The sign-in's sync holds the next one off for a few seconds; the booking's is to run.
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            // Without this wait the booking's sync could fall inside the hold-off set by the
            // sign-in's sync.
            await Device.Until(() => !(settings.GetDateTime("doNotSyncBefore") > DateTime.UtcNow));
            var selector = await FromMenu<BookParkingSelectorViewModel, BookParkingSelectorView>();
            selector.SelectedDate = DateTime.Today.AddDays(1);
            // SpacesFiltered can hold items of other types, so only ParkingSpaceItemViewModel
            // entries are read.
            await Device.Until(() => selector.SpacesFiltered.OfType<ParkingSpaceItemViewModel>().Any());
            selector.SpaceTappedCommand.Execute(selector.SpacesFiltered.OfType<ParkingSpaceItemViewModel>().Single(s => s.Name == "P1"));

            var book = (BookParkingViewModel)(await Device.Shown<BookParkingView>()).BindingContext;
            await Device.Until(() => book.StartTime != null);
            book.VehicleReg = "AB12 CDE";
            book.SaveCommand.Execute(null);
            await Device.Shown<BookParkingSelectorView>();

            var home = await FromMenu<HomeViewModel, HomeView>();
            await Device.Until(() => home.Items.OfType<HomeBookingItemViewModel>().Any());
            var booking = home.Items.OfType<HomeBookingItemViewModel>().Single();
            // Tomorrow was selected, so the Home row shows the Date_Tomorrow string rather than a
            // date.
            Assert.Equal(("P1", "London HQ", Strings.Date_Tomorrow), (booking.EntityName, booking.Site, booking.Date));
            // The tap is passed as ItemTappedEventArgs with the booking as its item, as the list
            // view would pass it.
            home.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, booking, 0));
            var edit = (BookParkingViewModel)(await Device.Shown<BookParkingView>()).BindingContext;
            // The edit page has loaded once it shows the registration saved above.
            await Device.Until(() => edit.VehicleReg == "AB12 CDE");
            edit.VehicleReg = "XY34 FGH";
            edit.SaveCommand.Execute(null);
            // Saving the edit returns to Home, the page it was opened from.
            await Device.Shown<HomeView>();

            Assert.Empty(alerts);
            using var db = new DaldeVik();
            // Space 311's row holds the edited registration, so the edit updated the booking.
            Assert.Equal("XY34 FGH", db.Set<ParkingSpaceBooking>().Single(b => b.ParkingSpaceId == 311).VehicleReg);
        });

        [Fact]
        public void OverlappingDeskAssignmentOrOneWithAnExceptionOutsideItIsRefusedAndASavedOneIsListedOnItsDesksPage() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var alerts = Device.RecordAlerts();

            // Desk G.02 is Ben's from January on, with no end; Desk G.03 is no one's.
            var selector = await FromMenu<BookDeskSelectorViewModel, BookDeskSelectorView>();
            selector.SelectedDate = DateTime.Today.AddDays(1);
            // Opens a desk's information page from the selector and checks its title is the desk
            // name plus " Information".
            async Task<DeskInformationView> Information(string desk)
            {
                await Device.Until(() => selector.DesksFiltered.Any(d => d.Name == desk));
                selector.DeskInformationTappedCommand.Execute(selector.DesksFiltered.Single(d => d.Name == desk));
                var page = await Device.Shown<DeskInformationView>();
                Assert.Equal(desk + " Information", page.Title);
                return page;
            }
            // Waits until the page has either a list of assignments or its NoAssignments flag set,
            // then opens a new assignment.
            async Task<AssignedEntityViewModel> AddAssignment(DeskInformationView page)
            {
                await Device.Until(() => ((DeskInformationViewModel)page.BindingContext).AllAssignments != null || ((DeskInformationViewModel)page.BindingContext).NoAssignments);
                ((DeskInformationViewModel)page.BindingContext).AddAssignmentCommand.Execute(null);
                return (AssignedEntityViewModel)(await Device.Shown<AssignedEntityView>()).BindingContext;
            }

            (await AddAssignment(await Information("Desk G.02"))).SaveAssignmentCommand.Execute(null);
            await Device.Until(() => alerts.Count > 0);
            Assert.Equal(Strings.DeskAssignmentSave_Error_5, alerts.Single());

            // Back to the desks, as the device's back button takes her.
            Application.Current.MainPage.SendBackButtonPressed();
            await Device.Shown<DeskInformationView>();
            Application.Current.MainPage.SendBackButtonPressed();
            await Device.Shown<BookDeskSelectorView>();
            var free = await Information("Desk G.03");
            var assignment = await AddAssignment(free);
            // An exception to it must lie within it.
            assignment.AddExceptionCommand.Execute(null);
            var exception = assignment.AssignmentExceptions.Single();
            // The exception starts a day before the assignment does, which is the case refused
            // with EntityAssignmentSaveValidate_Error3.
            exception.DateFrom = assignment.DateFrom.AddDays(-1);
            exception.DateTo = assignment.DateFrom.AddDays(1);
            assignment.SaveAssignmentCommand.Execute(null);
            await Device.Until(() => alerts.Count > 1);
            Assert.Equal(Strings.EntityAssignmentSaveValidate_Error3, alerts[1]);
            // Both dates now lie after the assignment's start, and the save succeeds.
            exception.DateFrom = assignment.DateFrom.AddDays(1);
            exception.DateTo = assignment.DateFrom.AddDays(2);
            assignment.SaveAssignmentCommand.Execute(null);
            await Device.Shown<DeskInformationView>();
            var information = (DeskInformationViewModel)free.BindingContext;
            // The new assignment is listed as the user's own once the page reloads.
            await Device.Until(() => information.AllAssignments?.Any(a => a.IsMine) == true);
            var mine = information.AllAssignments.Single();
            // The assignment's Display text must reach a label on the page itself, not only the
            // view model.
            await Device.Until(() => Device.Elements(free).OfType<Label>().Any(l => l.Text == mine.Display));
            // The saved exception makes the assignment show its exceptions note.
            Assert.True(mine.ShowExceptionsNote);
            // The successful save added no alert to the two refusals.
            Assert.Equal(2, alerts.Count);
        });

        [Fact]
        public void DeskAssignedWithoutAnEndOffersNoFurtherAssignment() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");

            // Desk G.02 is Ben's from January on, with no end, so no assignment can follow it.
            var selector = await FromMenu<BookDeskSelectorViewModel, BookDeskSelectorView>();
            selector.SelectedDate = DateTime.Today.AddDays(1);
            await Device.Until(() => selector.DesksFiltered.Any(d => d.Name == "Desk G.02"));
            selector.DeskInformationTappedCommand.Execute(selector.DesksFiltered.Single(d => d.Name == "Desk G.02"));
            var page = await Device.Shown<DeskInformationView>();
            var information = (DeskInformationViewModel)page.BindingContext;
            await Device.Until(() => information.AllAssignments?.Any() == true);
            // With an open-ended assignment on the desk, the "+" button for adding one is hidden.
            Assert.False(Device.Elements(page).OfType<Button>().Single(b => b.Text == "+").IsVisible);
        });
    }
}
