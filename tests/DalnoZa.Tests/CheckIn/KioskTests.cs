/*
 * Runs two kiosk scenarios on a DeviceFixture. In the first, an idle timeout returns the kiosk to
 * a new start page; in the second, an administrator approves a visitor who then signs out. The
 * timeout test writes its value straight into the DaldeVik database and turns the activity off and
 * on so the kiosk reads the config again. The approval test reaches the admin pages through the
 * settings panel and checks the checked-in count through CheckInTests.Found.
 */
using System.Linq;
using DalnoZa.Data.Sql;
using DalnoZa.Tests.Start;
using DalnoZa.Views.CheckIn;
using DalnoZa.Views.Shared.Snackbars;
using Xunit;

namespace DalnoZa.Tests.CheckIn
{
    /// <summary>
    /// The reception kiosk as the device runs it, signed in with the seed's account.
    /// </summary>
    [Collection("Forms")]
    public class KioskTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public KioskTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void KioskLeftIdleWarnsAndReturnsToItsStartPage()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("reception@syvavel2", "Reception-1");
                var start = await Device.Shown<StartView>();
                // A short timeout in the stored config (the seed's is a minute), which the kiosk
                // reads again when it comes back to the foreground.
                using (var db = new DaldeVik())
                {
                    // Single requires exactly one stored check-in config, whose timeout is set to
                    // 4 seconds.
                    db.CheckInConfigs.Single().TimeoutSeconds = 4;
                    db.SaveChanges();
                }
                // Comes after SaveChanges, so the reread finds the new value.
                Device.OffAndOn(activity);

                ((StartViewModel)start.BindingContext).CheckInCommand.Execute(null);
                await Device.Shown<CheckInQrPromptView>();
                await Device.Until(() => Device.Elements(Device.InView).OfType<AutoResetCountdownSnackbar>().Any());
                // Requiring a StartView other than start shows that a new start page was shown,
                // not just that the first one is back in view.
                await Device.Until(() => Device.InView is StartView && Device.InView != start);
            });
        }

        [Fact]
        public void ApprovedVisitorIsCheckedInAndSignsOut()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("reception@syvavel2", "Reception-1");
                var start = (StartViewModel)(await Device.Shown<StartView>()).BindingContext;
                // Tapping a button inside the collapsed settings panel expands it. The
                // Administrator button is tapped only once the expanded panel is in view.
                Device.Tap(b => b.Parent is SettingsPanelCollapsed);
                await Device.Until(() => Device.Elements(Device.InView).OfType<SettingsPanelExpanded>().Any());
                Device.Tap(b => b.Text == "Administrator");
                var password = (AdminPasswordViewModel)(await Device.Shown<AdminPasswordView>()).BindingContext;
                // The test expects "secret" to lead on to the approval search page.
                password.Password = "secret";
                password.VerifyPasswordCommand.Execute(null);
                var search = (VisitorApprovalSearchViewModel)(await Device.Shown<VisitorApprovalSearchView>()).BindingContext;
                search.Surname = "Turing";
                search.SearchCommand.Execute(null);
                var approval = (VisitorApprovalViewModel)(await Device.Shown<VisitorApprovalView>()).BindingContext;
                approval.VisitorApprovalAcceptCommand.Execute(null);
                var approved = (CheckInAlertViewModel)(await Device.Shown<CheckInAlertView>()).BindingContext;
                approved.AcceptCommand.Execute(null);

                await Device.Shown<StartView>();
                start.CheckOutCommand.Execute(null);
                var signOut = (VisitorSearchViewModel)(await Device.Shown<VisitorSearchView>()).BindingContext;
                signOut.Surname = "Turing";
                signOut.SearchCommand.Execute(null);
                var confirm = (VisitorConfirmViewModel)(await Device.Shown<VisitorConfirmView>()).BindingContext;
                Assert.Equal("Alan Turing", confirm.FullName);
                confirm.YesCommand.Execute(null);
                Assert.Equal("Goodbye", ((SuccessViewModel)(await Device.Shown<SuccessView>()).BindingContext).MessageText);
                // Status 2 is checked in. No Turing is left in that state after signing out, so
                // sign-out moved the visitor out of it.
                Assert.Equal(0, await CheckInTests.Found("Turing", 2));
            });
        }
    }
}
