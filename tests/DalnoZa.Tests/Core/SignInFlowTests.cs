using System.Linq;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Tests.Start;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.User;
using Xamarin.Forms;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.Core
{
    /// <summary>
    /// A signed-out user signs in through the pages the app shows, on the device as the launcher
    /// starts it.
    /// </summary>
    [Collection("Forms")]
    public class SignInFlowTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public SignInFlowTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void PasswordSignInStoresTheSessionSyncsAndShowsHomeWhoseQrCheckInStopsAtTheLicence() => Device.Run(_server, async activity =>
        {
            var alerts = Device.RecordAlerts();

            // A migrated account and one of a disabled portal are told why, and go back.
            foreach (var (username, password, message) in new[] { ("eva.lind", "Dalnoza-5", Strings.MigratedToV3_Text), ("frank.moss", "Dalnoza-6", Strings.OblatraLogin_LoginFailedPortalDisabled) })
            {
                var provider = (GetLoginProviderViewModel)(await Device.Shown<GetLoginProviderView>()).BindingContext;
                provider.Username = username + ".local";
                provider.NextCommand.Execute(null);
                var refused = (OblatraLoginViewModel)(await Device.Shown<OblatraLoginView>()).BindingContext;
                refused.Password = password;
                refused.LoginCommand.Execute(null);
                await Device.Until(() => alerts.Count > 0);
                Assert.Equal(message, alerts.Single());
                Assert.DoesNotContain("{", message);
                alerts.Clear();
                refused.BackCommand.Execute(null);
            }
            await Device.SignIn("anna.berg", "Dalnoza-1");

            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            Assert.True(settings.GetBool("isloggedin"));
            Assert.Equal(("anna.berg", "cb", _server.Url.ToString(), "User"), (settings.Get("username"), settings.Get("auth.provider"), settings.Get("apiBaseUri"), settings.Get("appMode")));
            var home = await Device.Shown<HomeView>();
            Assert.IsType<MenuView>(((MasterDetailPage)Application.Current.MainPage).Master);

            // The QR check-in, in the toolbar where the site shows it, asks for the camera, then
            // stops at the scanner SDK's licence check, which the app shows as an alert.
            await Device.Until(() => home.ToolbarItems.Any(i => AutomationProperties.GetName(i) == Strings.ScanQrCode_Title));
            ((IMenuItemController)home.ToolbarItems.Single(i => AutomationProperties.GetName(i) == Strings.ScanQrCode_Title)).Activate();
            await Device.Until(() => alerts.Count > 0);
            Assert.Equal("Scanbot SDK trial license has expired.", alerts.Single());
            Assert.Same(home, Device.InView);
        });
    }
}
