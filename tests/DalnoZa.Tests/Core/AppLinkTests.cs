using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Tests.Start;
using DalnoZa.Views.User;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;
using Uri = Android.Net.Uri;

namespace DalnoZa.Tests.Core
{
    /// <summary>
    /// A desk or room link is checked step by step, and the first check that fails is named on
    /// the error page.
    /// </summary>
    [Collection("Forms")]
    public class AppLinkTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public AppLinkTests(DeviceFixture server)
        {
            _server = server;
        }

        /// <summary>Each link is handed to the running activity, as Android hands it the links its filter takes.</summary>
        [Fact]
        public void LinkThatFailsACheckShowsTheFirstFailureOverHomeOnce() => Device.Run(_server, async activity =>
        {
            await Device.SignIn("anna.berg", "Dalnoza-1");
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();

            foreach (var (link, error) in new[]
            {
                ("desk?site=1&id=111", "URL does not contain a portal id."),
                ("parking?portal=1", "There is no handler registered for the URI."),
                ("Room?portal=2&site=1&id=101", "You are logged in to a different portal."),
                ("room?portal=1&site=9&id=101", "You do not have access to this site."),
                ("desk?portal=1&site=1&id=114", "This desk is currently disabled")
            })
            {
                new Instrumentation().CallActivityOnNewIntent(activity, new Intent(Intent.ActionView, Uri.Parse("https://applink.oblatra.example/" + link)));
                var page = await Device.Shown<AppLinkErrorView>();
                Assert.Equal(error, ((AppLinkErrorViewModel)page.BindingContext).ErrorDescription);
                Assert.Null(settings.Get("appLinkToAction"));

                Device.Tap(b => b.Text == Strings.Back_To_Home);
                await Device.Shown<HomeView>();
            }
        });

        private class RecordingNavigator : INavigator
        {
            public readonly List<string> Errors = new List<string>();

            public Task Show(Type viewModelType, object parameter = null)
            {
                Errors.Add((parameter as AppLinkErrorViewModel.InitObj)?.ErrorDescription);
                return Task.CompletedTask;
            }

            public Task Close() => Task.CompletedTask;

            public Task CloseToRoot() => Task.CompletedTask;
        }

        /// <summary>
        /// Home's QR scan hands the handler whatever the code holds, but stops at the scanner's
        /// licence here, so its checks of the text are run on the handler itself.
        /// </summary>
        [Fact]
        public async Task ScannedTextThatIsNoAppLinkIsNamed()
        {
            var navigator = new RecordingNavigator();

            await ServiceLocator.Current.Resolve<IAppLinkHandler>().Execute(navigator, "not a link");
            await ServiceLocator.Current.Resolve<IAppLinkHandler>().Execute(navigator, "https://app.example/desk?portal=1&site=1&id=4");
            await ServiceLocator.Current.Resolve<IAppLinkHandler>().Execute(navigator, "https://APPLINK.oblatra.example");

            Assert.Equal(new[] { "Data is not a well-formed URI", "URI is not a Oblatra AppLink URI", "URI does not contain any segments." }, navigator.Errors);
        }
    }
}
