using DalnoZa.Services;
using DalnoZa.Tests.Start;
using DalnoZa.Views.CheckIn2;
using DalnoZa.Views.Onboarding;
using Xunit;

namespace DalnoZa.Tests.CheckIn
{
    /// <summary>
    /// A kiosk whose config picks the legacy design, as the device runs it, signed in with the
    /// seed's side-entrance account.
    /// </summary>
    [Collection("Forms")]
    public class CheckIn2Tests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public CheckIn2Tests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void OnAndroidTheLegacyKioskShowsANoticeWhoseLogoutSignsTheDeviceOut()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("side-entrance@syvavel2", "Reception-2");
                var notice = (AndroidNotAvailableViewModel)(await Device.Shown<AndroidNotAvailableView>()).BindingContext;
                notice.LogoutCommand.Execute(null);
                await Device.Shown<GetLoginProviderView>();
                Assert.False(ServiceLocator.Current.Resolve<ISettingsService>().GetBool("isloggedin"));
            });
        }
    }
}
