using DalnoZa.Services.Navigation;
using DalnoZa.Tests.Core;
using DalnoZa.Views.CheckIn;
using Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.CheckIn
{
    /// <summary>
    /// The kiosk's printer setup page as the printer settings open it, with the Android head's
    /// discovery service from the container (the stand-in device has no network services).
    /// </summary>
    [Collection("Forms")]
    public class PrinterSetupTests : IClassFixture<CoreFixture>
    {
        [Fact]
        public void ThePageSearchesForPrintersWhileItIsShown()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Xamarin.Forms.Xaml.Extensions).TypeHandle);
            Forms.Init(new global::Android.App.Activity(), null);
            new App().Resources = new DalnoZa.Styles.CheckInDefaultTheme();
            var page = PageFactory.Create<PrinterDiscoveryViewModel>();
            var discovery = (PrinterDiscoveryViewModel)page.BindingContext;

            page.SendAppearing();
            Assert.True(discovery.IsSearching);
            Assert.False(discovery.HasAvailablePrinters);

            page.SendDisappearing();
            Assert.False(discovery.IsSearching);
        }
    }
}
