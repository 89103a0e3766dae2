/*
 * Drives the kiosk from sign-in through its settings panel to printer discovery. A wrong
 * administrator password is counted and cleared, the right one opens printer settings, and
 * discovery is then checked to search while its page is shown and to stop once the page is closed.
 * Each step waits on Device.Shown or Device.Until before it touches the next view model, because
 * the pages appear asynchronously on the device.
 */
using System.Linq;
using DalnoZa.Resources;
using DalnoZa.Tests.Start;
using DalnoZa.Views.CheckIn;
using Xamarin.Forms;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.CheckIn
{
    /// <summary>
    /// The kiosk's printer setup, opened from its settings panel behind the administrator's
    /// password, with the Android head's discovery service (the headless device has no network
    /// services to find).
    /// </summary>
    [Collection("Forms")]
    public class PrinterSetupTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public PrinterSetupTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void PrinterSearchOpensBehindThePasswordAndRunsWhileItIsShown() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("reception@syvavel2", "Reception-1");
            await Device.Shown<StartView>();
            // The collapsed panel is found by its parent type rather than by text. The discovery
            // button is awaited because it is not in view until the panel has opened.
            Device.Tap(b => b.Parent is SettingsPanelCollapsed);
            await Device.Until(() => Device.Elements(Device.InView).OfType<Button>().Any(b => b.Text == Strings.PrinterDiscovery_Title));
            Device.Tap(b => b.Text == Strings.PrinterDiscovery_Title);

            // A wrong password is counted and cleared.
            var password = (AdminPasswordViewModel)(await Device.Shown<AdminPasswordView>()).BindingContext;
            password.Password = "guess";
            password.VerifyPasswordCommand.Execute(null);
            await Device.Until(() => password.InvalidPasswordAttempts == 1);
            // The field is emptied after the refused attempt, so the right password is typed into
            // a blank field.
            Assert.Empty(password.Password);
            password.Password = "secret";
            password.VerifyPasswordCommand.Execute(null);

            ((PrinterSettingsViewModel)(await Device.Shown<PrinterSettingsView>()).BindingContext).DiscoveryCommand.Execute(null);
            var discovery = (PrinterDiscoveryViewModel)(await Device.Shown<PrinterDiscoveryView>()).BindingContext;
            // IsSearching turns on asynchronously after the page appears, so it is polled with
            // Until rather than asserted at once.
            await Device.Until(() => discovery.IsSearching);
            Assert.False(discovery.HasAvailablePrinters);

            discovery.CloseCommand.Execute(null);
            await Device.Shown<PrinterSettingsView>();
            // The same view model instance is checked after closing. This proves that the running
            // search was stopped, not that a new page starts idle.
            Assert.False(discovery.IsSearching);
        });
    }
}
