/*
 * Fills the TinyIoC container with the Android implementations of service interfaces, after the
 * shared registrar has added its own. Most services are multi-instance, so every resolve builds a
 * new object. The file path provider and screen notification service are singletons, and the
 * permission service is one existing object.
 */
using System.Net.Http;
using DalnoZa.Android.Data.Http;
using DalnoZa.Android.Services;
using DalnoZa.Android.Services.Navigation;
using DalnoZa.Android.Utilities;
using DalnoZa.Bootstrap;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using IdentityModel.OidcClient.Browser;
using TinyIoC;

namespace DalnoZa.Android.Bootstrap
{
    public static class AndroidRegistrar
    {
        /// <summary>
        /// Set to true at the start of Register, before any registration runs, so it reads true
        /// even if a registration below throws.
        /// </summary>
        public static bool IsRegistered { get; private set; }

        public static void Register()
        {
            IsRegistered = true;
            // Runs first. In TinyIoC a later registration for the same type replaces an earlier
            // one, so the Android registrations below take precedence over any shared ones for the
            // same interfaces.
            SharedRegistrar.Register();

            var container = TinyIoCContainer.Current;
            container
                .Register<IAdalPlatformParametersFactory, AdalPlatformParametersFactory>()
                .AsMultiInstance();
            container
                .Register<IBrowser, OpenIdBrowser>()
                .AsMultiInstance();
            // As a singleton, one FilePathProvider is built on first resolve and then shared by
            // every later caller.
            container
                .Register<IFilePathProvider, FilePathProvider>()
                .AsSingleton();
            container
                .Register<ISupportsFeatureService, SupportsFeatureService>()
                .AsMultiInstance();
            container
                .Register<IMessageHandlerFactory, MessageHandlerFactory>()
                .AsMultiInstance();
            container
                .Register<IPopupServiceImpl, PopupServiceImpl>()
                .AsMultiInstance();
            container
                .Register<IDatePickerDialogService, DatePickerDialogService>()
                .AsMultiInstance();
            container
                .Register<IAlertService, AlertService>()
                .AsMultiInstance();
            container
                .Register<IActivityService, ActivityService>()
                .AsMultiInstance();
            container
                .Register<IRatingService, RatingService>()
                .AsMultiInstance();
            container
                .Register<IKeyboardController, KeyboardController>()
                .AsMultiInstance();
            container
                .Register<IPrintService, PrintService>()
                .AsMultiInstance();
            container
                .Register<IPrinterDiscoveryService, PrinterDiscoveryService>()
                .AsMultiInstance();
            container
                .Register<IScreenNotificationService, ScreenNotificationService>()
                .AsSingleton();
            // Registers an already-created object, so every resolve returns
            // HasPermissionService.Instance itself and the container never constructs one.
            container
                .Register<IHasPermissionService>(HasPermissionService.Instance);
        }
    }
}
