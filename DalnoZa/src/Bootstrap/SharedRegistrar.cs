/*
 * Fills the process-wide TinyIoC container with the shared services in one pass, mapping each
 * interface to its class. Most services are singletons. The check-in controllers, the diagnostic
 * provider and all but one of the commands are multi-instance. Anything resolved through the
 * container before this runs finds none of these mappings.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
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
            // Current is the container every resolve through TinyIoCContainer.Current uses, so
            // these mappings sit alongside the platform head's own.
            var container = TinyIoCContainer.Current;
            // AsSingleton: one instance is made on the first resolve and handed to every later
            // one.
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
            // AsMultiInstance: each resolve builds a new object.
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
                .Register<ICheckInAutoResetService, CheckInAutoResetService>()
                .AsSingleton();
            container
                .Register<IMainPageNavigator, MainPageNavigator>()
                .AsSingleton();
            container
                .Register<IAppLinkHandler, AppLinkHandler>()
                .AsSingleton();
            // Both check-in controller versions are registered under their own namespaces; being
            // multi-instance, each resolve gets its own controller, so no two resolvers share
            // one's state.
            container
                .Register<Views.CheckIn2.ICheckInControllerOld, Views.CheckIn2.CheckInControllerOld>()
                .AsMultiInstance();
            container
                .Register<Views.CheckIn.ICheckInController, Views.CheckIn.CheckInController>()
                .AsMultiInstance();
            container
                .Register<IDateTimeConverter, DateTimeConverter>()
                .AsSingleton();
            container
                .Register<IHttpClientProvider, HttpClientProvider>()
                .AsSingleton();
            container
                .Register<INetworkActivityIndicator, NetworkActivityIndicator>()
                .AsSingleton();
            container
                .Register<IBackgroundableTask, BackgroundableTask>()
                .AsSingleton();
            container
                .Register<IStopwatchFactory, StopwatchFactory>()
                .AsSingleton();
            container
                .Register<IAvailabilityCache, AvailabilityInMemoryCache>()
                .AsSingleton();
            container
                .Register<IDaldeVikFactory, DaldeVikFactory>()
                .AsSingleton();
            container
                .Register<ISyncManager, SyncManager>()
                .AsSingleton();
            container
                .Register<IFloorApiPollingService, FloorApiPollingService>()
                .AsSingleton();
            container
                .Register<IScreenApiPollingService, ScreenApiPollingService>()
                .AsSingleton();
            container
                .Register<IFloorNfcUserHandler, FloorNfcUserHandler>()
                .AsSingleton();
            container
                .Register<IFloorAutoResetService, FloorAutoResetService>()
                .AsSingleton();
            // Commands are multi-instance, so every resolve gets a fresh command object.
            container
                .Register<IRefreshAccessTokenCommand, RefreshAccessTokenCommand>()
                .AsMultiInstance();
            container
                .Register<ILogoutCommand, LogoutCommand>()
                .AsMultiInstance();
            container
                .Register<IGetLoginProviderCommand, GetLoginProviderCommand>()
                .AsMultiInstance();
            container
                .Register<IGetPortalListCommand, GetPortalListCommand>()
                .AsMultiInstance();
            container
                .Register<IAuthorizeOblatraCommand, AuthorizeOblatraCommand>()
                .AsMultiInstance();
            container
                .Register<IChangePasswordCommand, ChangePasswordCommand>()
                .AsMultiInstance();
            container
                .Register<IAuthorizeActiveDirectoryCommand, AuthorizeActiveDirectoryCommand>()
                .AsMultiInstance();
            container
                .Register<IAuthorizeOpenIdCommand, AuthorizeOpenIdCommand>()
                .AsMultiInstance();
            // Unlike the other authorize commands this one is a singleton, so every resolver
            // shares one instance and whatever state it keeps.
            container
                .Register<IAuthorizeGraphCommand, AuthorizeGraphCommand>()
                .AsSingleton();
        }
    }
}
