using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Resources;
using DalnoZa.Tests.Start;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.Shared;
using DalnoZa.Views.User;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.Onboarding
{
    /// <summary>
    /// Sign-in at the app's start for users whose portals are not a single password one.
    /// </summary>
    [Collection("Forms")]
    public class PortalSignInTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public PortalSignInTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void UserOfTwoPortalsChoosesOneAndSignsInWhereSingleSignOnEndsInTheProviderError()
        {
            // Graph and Azure AD users; with no sign-in service here their client package fails.
            foreach (var username in new[] { "hugo.lang", "ines.kraft" })
            {
                Device.Run(_server, async activity =>
                {
                    var (provider, alerts) = await UserName(username);
                    await Device.Until(() => alerts.Count == 1);
                    Assert.Equal(Strings.SsoAccountError_ProviderError, alerts[0]);
                    Assert.IsType<GetLoginProviderView>(Device.InView);
                });
            }

            // Gita's portals: her own, with a password, offered first, and an OpenID one.
            Device.Run(_server, async activity =>
            {
                var (provider, alerts) = await UserName("gita.rao");
                await Device.Until(() => provider.ShowPortalButton);
                Assert.Equal("Dalnoza Demo", provider.DefaultPortalDisplay);

                await Choose(activity, provider, "Dalnoza Labs");
                provider.NextCommand.Execute(null);
                await Device.Until(() => alerts.Count == 1);
                Assert.Equal(Strings.SsoAccountError_ProviderError, alerts[0]);

                // Her own portal asks for her password.
                await Choose(activity, provider, "Dalnoza Demo");
                await Device.SignIn("gita.rao", "Dalnoza-7");
                Assert.IsType<HomeView>(Device.InView);
                Assert.Single(alerts);
            });
        }

        /// <summary>Types the name on the first page and taps Next; alerts are recorded from then on.</summary>
        private static async Task<(GetLoginProviderViewModel, List<string>)> UserName(string username)
        {
            var provider = (GetLoginProviderViewModel)(await Device.Shown<GetLoginProviderView>()).BindingContext;
            var alerts = Device.RecordAlerts();
            provider.Username = username + ".local";
            provider.NextCommand.Execute(null);
            return (provider, alerts);
        }

        /// <summary>Taps the portal button, then the portal's row in the popup the window shows.</summary>
        private static async Task Choose(DalnoZa.Android.MainActivity activity, GetLoginProviderViewModel provider, string portal)
        {
            provider.PortalSelectionCommand.Execute(null);
            var window = (global::Android.Views.ViewGroup)activity.Window.DecorView;
            MobileDialogView Popup() => Enumerable.Range(0, window.ChildCount)
                .Select(i => (window.GetChildAt(i) as IVisualElementRenderer)?.Element).OfType<MobileDialogView>().LastOrDefault();
            // The row is tapped once the popup has come in.
            await Device.Until(() => Popup() != null && !provider.IsBusy);
            var list = Popup().FindByName<ListView>("MobileDialogListView");
            list.NotifyRowTapped(((MobileDialogItemsViewModel[])list.ItemsSource).ToList().FindIndex(i => i.Name == portal));
            await Device.Until(() => Popup() == null && provider.DefaultPortalDisplay == portal);
        }
    }
}
