using DalnoZa.Services;
using TinyIoC;
using Xunit;

namespace DalnoZa.Tests.Core
{
    public class ContainerTests : IClassFixture<CoreFixture>
    {
        [Fact]
        public void SingletonsAreSharedAndMultiInstancesAreNew()
        {
            var locator = ServiceLocator.Current;

            Assert.Same(locator.Resolve<IMessageService>(), locator.Resolve<IMessageService>());
            Assert.NotSame(locator.Resolve<IDiagnosticInfoProvider>(), locator.Resolve<IDiagnosticInfoProvider>());
        }

        [Fact]
        public void UnregisteredClassGetsTheRegisteredServicesInjected()
        {
            // ConfigurationProvider is registered only under its interface, so this builds a new
            // one around the shared settings service.
            var provider = (ConfigurationProvider)ServiceLocator.Current.Resolve(typeof(ConfigurationProvider));

            provider.SetByUsername("anna.local", out var username);

            Assert.Equal("anna", username);
            Assert.Equal("local", ServiceLocator.Current.Resolve<ISettingsService>().Get("configuration"));
            Assert.Equal("http://localhost:5080/", provider.Get().ApiBaseUri);
        }

        [Fact]
        public void InterfaceWithNoRegistrationFails()
        {
            Assert.Throws<TinyIoCResolutionException>(() => ServiceLocator.Current.Resolve<IServiceLocator>());
        }
    }
}
