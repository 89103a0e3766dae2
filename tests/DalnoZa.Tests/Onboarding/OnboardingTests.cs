/*
 * Drives the app through onboarding flows against a shared server fixture. Each step awaits the
 * next view, casts its BindingContext to the view model, and sets properties or executes commands
 * on it. The tablet test is three separate Device.Run sessions that must run in order. The code
 * from the first session carries into the phone session through a captured local. The tablet
 * sessions also share one screenData path. The last test checks only which provisioning buttons
 * are on screen when the view first opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Tests.Start;
using DalnoZa.Tests.User;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.Screen;
using DalnoZa.Views.Shared;
using DalnoZa.Views.User;
using Xamarin.Forms;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.Onboarding
{
    /// <summary>
    /// Sign-in at the app's start that goes on past the password: a password to change, a device
    /// that an administrator provisions by the code it shows.
    /// </summary>
    [Collection("Forms")]
    public class OnboardingTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// Created once and shared by every test in this class through IClassFixture; each
        /// Device.Run receives it.
        /// </summary>
        private readonly DeviceFixture _server;

        public OnboardingTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void PasswordThatMustBeChangedIsChangedAndSignsIn() => Device.Run(_server, async activity =>
        {
            var provider = (GetLoginProviderViewModel)(await Device.Shown<GetLoginProviderView>()).BindingContext;
            // Recording starts before sign-in, so the final Assert.Single covers every alert
            // raised in the whole flow.
            var alerts = Device.RecordAlerts();
            provider.Username = "carla.diaz.local";
            provider.NextCommand.Execute(null);
            var login = (OblatraLoginViewModel)(await Device.Shown<OblatraLoginView>()).BindingContext;
            login.Password = "Dalnoza-3";
            login.LoginCommand.Execute(null);

            // Mismatched entries come first and must produce exactly the mismatch alert before the
            // matching pair is tried.
            var change = (ChangePasswordViewModel)(await Device.Shown<ChangePasswordView>()).BindingContext;
            (change.Password, change.ReEnterPassword) = ("Changed-44", "Changed-45");
            change.ChangePasswordCommand.Execute(null);
            // The command's result arrives asynchronously, so the test polls for the alert rather
            // than checking at once.
            await Device.Until(() => alerts.Count > 0);
            Assert.Equal(Strings.ChangePassword_PasswordsDoNotMatchMessage, alerts.Single());

            (change.Password, change.ReEnterPassword) = ("Changed-44", "Changed-44");
            change.ChangePasswordCommand.Execute(null);
            var sync = (ForegroundSyncViewModel)(await Device.Shown<ForegroundSyncView>()).BindingContext;
            await Device.Until(() => sync.SyncSuccess);
            sync.NextCommand.Execute(null);
            var home = (HomeViewModel)(await Device.Shown<HomeView>()).BindingContext;
            // The site display fills in after HomeView appears, so the test waits for it before
            // comparing names.
            await Device.Until(() => home.CurrentSiteDisplay != null);
            Assert.Equal(("Carla", "Manchester"), (home.CurrentUserFirstName, home.CurrentSiteDisplay));
            // Only the mismatch alert was raised, so the successful change and sync added none.
            Assert.Single(alerts);
        });

        [Fact]
        public void TabletShowsACodeThatAnAdministratorProvisionsAndThenSignsInAsTheRoomScreen()
        {
            // The room screen's device is a tablet (600 dp wide at the least), with data of its own.
            var screenData = Path.Combine(Path.GetTempPath(), "dalnoza-device-" + Guid.NewGuid().ToString("N"));
            // Overrides the display metrics with 1800 by 2880 pixels for one session. The finally
            // block restores the original pair even when the session throws, so later tests see
            // normal metrics.
            void OnTheTablet(Func<Task> steps)
            {
                var display = global::Android.App.Application.Context.Resources.DisplayMetrics;
                var phone = (display.WidthPixels, display.HeightPixels);
                (display.WidthPixels, display.HeightPixels) = (1800, 2880);
                try
                {
                    // Only the tablet sessions pass screenData, so both of them use the same path
                    // and the phone session does not.
                    Device.Run(_server, activity => steps(), screenData);
                }
                finally
                {
                    (display.WidthPixels, display.HeightPixels) = phone;
                }
            }
            // Asserts that the sign-in screen offers the device-code button before pressing it,
            // then returns the code page's view model.
            async Task<DeviceCodeViewModel> ShowCode()
            {
                var provider = (GetLoginProviderViewModel)(await Device.Shown<GetLoginProviderView>()).BindingContext;
                Assert.True(provider.ShowDeviceCodeButton);
                provider.ShowDeviceCodeCommand.Execute(null);
                return (DeviceCodeViewModel)(await Device.Shown<DeviceCodeView>()).BindingContext;
            }

            // Anna starts to sign in on it, which points it at this machine, then goes back for its code.
            string code = null;
            OnTheTablet(async () =>
            {
                var provider = (GetLoginProviderViewModel)(await Device.Shown<GetLoginProviderView>()).BindingContext;
                provider.Username = "anna.berg.local";
                provider.NextCommand.Execute(null);
                ((OblatraLoginViewModel)(await Device.Shown<OblatraLoginView>()).BindingContext).BackCommand.Execute(null);
                var page = await ShowCode();
                // The code is fetched asynchronously. It is copied into the outer local so the
                // phone session can enter it.
                await Device.Until(() => page.HasCode);
                code = page.Code;
            });

            // On her phone, from the device administration, she gives the code to the room Severn's screen.
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("anna.berg", "Dalnoza-1");
                var admin = await SignedInTests.FromMenu<DeviceAdminViewModel, DeviceAdminView>();
                admin.SelectTypeCommand.Execute(DeviceEntityType.Screen);
                var selector = (DeviceSelectorViewModel)(await Device.Shown<DeviceSelectorView>()).BindingContext;
                // Items can be null or empty until loading finishes, hence the null-conditional
                // check compared with true.
                await Device.Until(() => selector.Items?.OfType<DeviceItemViewModel>().Any() == true);
                var severn = selector.Items.OfType<DeviceItemViewModel>().Single(d => d.Name == "Severn");
                // Precondition: the screen must start unprovisioned, or the later sign-in would
                // prove nothing.
                Assert.False(severn.IsProvisioned);
                // Builds the tap arguments by hand, with no group and index 0, so the selector's
                // command handles the item as a real tap would.
                selector.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, severn, 0));

                var provisioning = (DeviceProvisioningViewModel)(await Device.Shown<DeviceProvisioningView>()).BindingContext;
                provisioning.ProvisionOtherDevice = true;
                provisioning.ProvisioningCode = code;
                provisioning.ProvisionCommand.Execute(null);
                // Waits for the view model flag that DeviceProvisioningView binds to start its
                // success animation.
                await Device.Until(() => provisioning.ShowProvisionSuccess);
            });

            // Shown again, the code page asks at once and signs in with what the provisioning made.
            OnTheTablet(async () =>
            {
                // The returned page is ignored. With provisioning done, the code page is expected
                // to move on to sync without further input.
                await ShowCode();
                var sync = (ForegroundSyncViewModel)(await Device.Shown<ForegroundSyncView>()).BindingContext;
                await Device.Until(() => sync.SyncSuccess);
                sync.NextCommand.Execute(null);
                var screen = (ScreenMainViewModel)(await Device.Shown<ScreenMainView>()).BindingContext;
                // The session ends only once the room screen has loaded the provisioned room's
                // name.
                await Device.Until(() => screen.EntityName == "Severn");
            });
        }

        [Fact]
        public void DeviceOpenedForProvisioningShowsItsFormAndNoSuccessPanel() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var admin = await SignedInTests.FromMenu<DeviceAdminViewModel, DeviceAdminView>();
            admin.SelectTypeCommand.Execute(DeviceEntityType.Floor);
            var selector = (DeviceSelectorViewModel)(await Device.Shown<DeviceSelectorView>()).BindingContext;
            await Device.Until(() => selector.Items?.OfType<DeviceItemViewModel>().Any() == true);
            selector.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, selector.Items.OfType<DeviceItemViewModel>().Single(d => d.Name == "First floor display"), 0));

            var page = await Device.Shown<DeviceProvisioningView>();
            var provisioning = (DeviceProvisioningViewModel)page.BindingContext;
            // A button is on screen only when it and every layout around it are visible.
            bool OnScreen(Button button)
            {
                // Walks up the parent chain from the button to the page. Any invisible ancestor
                // hides the button, and the cast assumes every ancestor is a VisualElement.
                for (Element element = button; element != page; element = element.Parent)
                    if (!((VisualElement)element).IsVisible)
                        return false;
                return true;
            }
            // Buttons are found by the command they are bound to, not by their text. Single fails
            // if a command matches no button or more than one.
            var buttons = Device.Elements(page).OfType<Button>().ToList();
            Assert.True(OnScreen(buttons.Single(b => b.Command == provisioning.ProvisionCommand)));
            // The success panel starts collapsed, so its close and reprovision buttons must not
            // count as visible while the form is shown.
            Assert.False(OnScreen(buttons.Single(b => b.Command == provisioning.CloseCommand)));
            Assert.False(OnScreen(buttons.Single(b => b.Command == provisioning.ProvisionAfterDeprovisionCommand)));
        });
    }
}
