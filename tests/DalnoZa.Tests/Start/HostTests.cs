using System;
using System.Linq;
using DalnoZa.Controls;
using DalnoZa.Tests.Floor;
using Android.App;
using Android.Views;
using Android.Widget;
using DalnoZa.Views;
using DalnoZa.Views.CheckIn;
using DalnoZa.Views.User;
using DalnoZa.Android.Renderers;
using DalnoZa.Resources;
using Xamarin.Forms.Platform.Android;
using Xunit;
using CheckInStartView = DalnoZa.Views.CheckIn.StartView;
using FloorBookDeskView = DalnoZa.Views.Floor.BookDeskView;
using FloorBookDeskViewModel = DalnoZa.Views.Floor.BookDeskViewModel;
using FloorMainView = DalnoZa.Views.Floor.FloorMainView;
using FloorMainViewModel = DalnoZa.Views.Floor.FloorMainViewModel;
using DeskInformationView = DalnoZa.Views.Floor.DeskInformationView;
using DeskInformationViewModel = DalnoZa.Views.Floor.DeskInformationViewModel;

namespace DalnoZa.Tests.Start
{
    /// <summary>
    /// The Android host plays its part for the program started as the launcher starts it: the
    /// pages it shows load, whatever holds them.
    /// </summary>
    [Collection("Forms")]
    public class HostTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public HostTests(DeviceFixture server)
        {
            _server = server;
        }

        /// <summary>Home and the menu are a master-detail page's detail and master; the menu puts each page it opens in the detail.</summary>
        [Fact]
        public void HomeAndTheMenuLoadOnSignInAndTheMenuOpensALoadedBookingPage() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var home = (HomeViewModel)(await Device.Shown<HomeView>()).BindingContext;
            await Device.Until(() => home.Items.Length > 0);
            Assert.Equal("Anna", home.CurrentUserFirstName);
            Assert.Equal("London HQ", home.CurrentSiteDisplay);
            Assert.IsType<HomeUpcomingBookingsItemViewModel>(home.Items[0]);

            var menu = (MenuViewModel)((MainMasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Master.BindingContext;
            await Device.Until(() => menu.MenuItems.Length > 0);
            menu.MenuItemTappedCommand.Execute(menu.MenuItems.Single(i => i.ViewModelType == typeof(BookDeskSelectorViewModel)));
            var desks = (BookDeskSelectorViewModel)(await Device.Shown<BookDeskSelectorView>()).BindingContext;
            await Device.Until(() => desks.DesksFiltered.Length > 0);
            Assert.Equal("London HQ", desks.CurrentSiteDisplay);
        });

        /// <summary>The floor display's booking page comes into view as the current page of the carousel that holds the desk's information.</summary>
        [Fact]
        public void DeskBookedFromTheFloorPlanLoadsItsDeskAndSaves() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("ground-floor@cbfloor", "Floor-1");
            ScreenTests.OpenAllWeek();
            var floor = (FloorMainViewModel)(await Device.Shown<FloorMainView>()).BindingContext;
            await Device.Until(() => floor.Items?.Length > 0);
            floor.ItemTappedCommand.Execute(floor.Items.Single(i => i.Id == 111 && !i.IsRoom));
            var information = (DeskInformationViewModel)(await Device.Shown<DeskInformationView>()).BindingContext;
            information.BookCommand.Execute(null);

            var booking = (FloorBookDeskViewModel)(await Device.Shown<FloorBookDeskView>()).BindingContext;
            await Device.Until(() => booking.CostCodeLabel != null);
            booking.StartTime = TimeSpan.FromHours(DateTime.Now.Hour);
            booking.EndTime = TimeSpan.Zero;
            booking.SaveCommand.Execute(null);
            await Device.Shown<FloorMainView>();
            await Device.Until(() => floor.Items.Single(i => i.Id == 111 && !i.IsRoom).Status == ItemStatus.Booked);
        });

        /// <summary>The kiosk's assistance button gets the button renderer the app registers, and the tint effect its XAML attaches tints the native button's image.</summary>
        [Fact]
        public void ShownPageGetsTheAppsRenderersAndItsEffectsAttach() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("reception@syvavel2", "Reception-1");
            var assistance = Device.Elements(await Device.Shown<CheckInStartView>()).OfType<Xamarin.Forms.Button>().Single(b => b.Text == Strings.CheckInAssistanceButton);
            var renderer = Assert.IsType<CustomButtonRenderer>(Platform.GetRenderer(assistance));
            Assert.Same(assistance, renderer.Element);
            Assert.NotNull(renderer.CompoundDrawableTintList);
        });

        /// <summary>A shown page's action sheet is a dialog of the device, and the item pressed on it is the page's answer.</summary>
        [Fact]
        public void KioskVisitorTypePickerOpensAndTakesTheChoice() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("reception@syvavel2", "Reception-1");
            ((StartViewModel)(await Device.Shown<CheckInStartView>()).BindingContext).CheckInCommand.Execute(null);
            ((CheckInQrPromptViewModel)(await Device.Shown<CheckInQrPromptView>()).BindingContext).NoCommand.Execute(null);
            ((SelfServicePromptViewModel)(await Device.Shown<SelfServicePromptView>()).BindingContext).YesCommand.Execute(null);
            var details = (SelfServiceVisitorDetailsViewModel)(await Device.Shown<SelfServiceVisitorDetailsView>()).BindingContext;

            details.VisitorTypeCommand.Execute(null);
            await Device.Until(() => Dialog.Showing.Any());
            var items = Dialog.Showing.Last().FindViewById<ViewGroup>(global::Android.Resource.Id.List);
            Enumerable.Range(0, items.ChildCount).Select(items.GetChildAt).OfType<TextView>().Single(i => i.Text == "Contractor").PerformClick();
            await Device.Until(() => details.VisitorTypeDisplay == "Contractor");
            Assert.Empty(Dialog.Showing);
        });
    }
}
