using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using TinyIoC;

namespace DalnoZa.Bootstrap
{
    /// <summary>
    /// Registers the shared services, interface to class; the platform head registers its own
    /// after calling this.
    /// </summary>
    public static class SharedRegistrar
    {
        public static void Register()
        {
            var container = TinyIoCContainer.Current;
            container
                .Register<ISettingsService, SettingsService>()
                .AsSingleton();
            container
                .Register<IMessageService, MessageService>()
                .AsSingleton();
            container
                .Register<IConfigurationProvider, ConfigurationProvider>()
                .AsSingleton();
            container
                .Register<IAnalyticsService, AnalyticsService>()
                .AsSingleton();
            container
                .Register<IDiagnosticInfoProvider, DiagnosticInfoProvider>()
                .AsMultiInstance();
            container
                .Register<ITopOfMinuteTimer, TopOfMinuteTimer>()
                .AsSingleton();
            container
                .Register<IPopupService, PopupService>()
                .AsSingleton();
            container
                .Register<IDateTimeConverter, DateTimeConverter>()
                .AsSingleton();
        }
    }
}
