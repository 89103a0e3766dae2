using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Nfc;
using DalnoZa.Android;
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Tests.Start;
using DalnoZa.Views.Floor;
using DalnoZa.Views.Shared;
using Xunit;

namespace DalnoZa.Tests.Floor
{
    /// <summary>
    /// The ground-floor display as the device runs it, signed in with the seed's account.
    /// </summary>
    [Collection("Forms")]
    public class FloorDisplayTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public FloorDisplayTests(DeviceFixture server)
        {
            _server = server;
        }

        private static void ChooseArea(string name) =>
            Device.Tap(b => b.Parent is RadioButton r && r.BindingContext is FloorplanAreaItemViewModel area && area.Name == name);

        [Fact]
        public void ChoosingAnAreaShowsThatAreasItems()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("ground-floor@cbfloor", "Floor-1");
                var floor = (FloorMainViewModel)(await Device.Shown<FloorMainView>()).BindingContext;

                ChooseArea("First Floor");
                await Device.Until(() => floor.Items.Any(i => i.Name == "Severn"));
                // Back to an area fetched before, which the service answers as not modified.
                ChooseArea("Ground Floor");
                await Device.Until(() => floor.Items.Any(i => i.Name == "Thames"));
                Assert.DoesNotContain(floor.Items, i => i.Name == "Severn" || i.Name == "Desk 1.01");
            });
        }

        [Fact]
        public void BadgeTagDeliveredToTheActivitySignsItsUserInToBookUntilTheDisplayIsLeftIdle()
        {
            var annasToken = ScreenTests.Login(_server, "anna.berg", "Dalnoza-1");
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("ground-floor@cbfloor", "Floor-1");
                var floor = (FloorMainViewModel)(await Device.Shown<FloorMainView>()).BindingContext;
                // Anna's badge, registered with the service as the display's register step does.
                var register = ServiceLocator.Current.Resolve<NfcRegisterCommand>();
                register.Request = new NfcRegisterCommand.RequestModel { NfcTagId = "04a13f", Token = annasToken };
                await register.Execute();

                // The foreground dispatch's intent for MainActivity, with the tag in it.
                var tag = new Intent(activity, typeof(MainActivity)).PutExtra(NfcAdapter.ExtraTag, new Tag(new byte[] { 0x04, 0xA1, 0x3F }));
                new Instrumentation().CallActivityOnNewIntent(activity, tag);

                await Device.Until(() => floor.NfcUser == "Anna Berg");

                // The desk she books is saved as hers, and the plan shows it so.
                ScreenTests.OpenAllWeek();
                floor.ItemTappedCommand.Execute(floor.Items.Single(i => i.Id == 111 && !i.IsRoom));
                ((DeskInformationViewModel)(await Device.Shown<DeskInformationView>()).BindingContext).BookCommand.Execute(null);
                var booking = (BookDeskViewModel)(await Device.Shown<BookDeskView>()).BindingContext;
                await Device.Until(() => booking.HasNfcUser && booking.CostCodeLabel != null);
                booking.StartTime = TimeSpan.FromHours(DateTime.Now.Hour);
                booking.EndTime = TimeSpan.Zero;
                booking.SaveCommand.Execute(null);
                await Device.Shown<FloorMainView>();
                await Device.Until(() => floor.Items.Single(i => i.Id == 111 && !i.IsRoom).Status == ItemStatus.BookedForMe);

                // Left idle (a short reset in the stored config, read again when the display comes
                // back to the foreground), the display signs her out and starts again.
                using (var db = new DaldeVik())
                {
                    db.FloorConfigs.Single().AutoResetSecs = 2;
                    db.SaveChanges();
                }
                Device.OffAndOn(activity);
                var shown = Device.InView;
                await Device.Until(() => Device.InView is FloorMainView && Device.InView != shown);
                floor = (FloorMainViewModel)Device.InView.BindingContext;
                Assert.Null(floor.NfcUser);
                await Device.Until(() => floor.Items?.Single(i => i.Id == 111 && !i.IsRoom).Status == ItemStatus.Booked);
            });
        }
    }
}
