/*
 * Sets up the application object: it applies the theme, clears sync state in some app modes,
 * routes alert messages to a dialog and shows the main page, all once Initialize is called. It
 * also relays app sleep and resume as broadcast messages. On iOS it tells the main page it is
 * disappearing or appearing around over-full-screen modals. App links are only taken up in the
 * normal app mode.
 */
using System;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Styles;
using DalnoZa.Views;
using FFImageLoading;
using FFImageLoading.Cache;
using Xamarin.Forms;

namespace DalnoZa
{
    public partial class App
    {
        public App()
        {
            InitializeComponent();

            var currentCulture = System.Globalization.CultureInfo.CurrentUICulture;
            Console.WriteLine("Current culture is '" + currentCulture.Name + "'");

            // The handlers are attached once, in the constructor, so they cover every modal push
            // and pop for the app's lifetime.
            ModalPopped += OnModalPopped;
            ModalPushed += OnModalPushed;
        }

        private void OnModalPushed(object sender, ModalPushedEventArgs e)
        {
            // Only on iOS, and only for OverFullScreenModalView, the main page is sent a
            // disappearing notice when the modal is pushed; a BaseView page then drops its
            // AppSleep/AppResume subscriptions until the matching pop sends it an appearing
            // notice.
            if (Device.RuntimePlatform == Device.iOS)
            {
                if (e.Modal is OverFullScreenModalView view)
                {
                    var modalsStack = view.Navigation.ModalStack.Count;
                    MainPage?.SendDisappearing();
                }
            }
        }

        private void OnModalPopped(object sender, ModalPoppedEventArgs e)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                if (e.Modal is OverFullScreenModalView view)
                {
                    var modalsStack = view.Navigation.ModalStack.Count;
                    MainPage?.SendAppearing();
                }
            }
        }

        public void Initialize()
        {
            // The theme is set first, so its resources are in place before the main page is shown
            // at the end.
            SetCurrentTheme();
            ClearLastSyncDateIfAppropriate();

            // Each AlertMessage sent from here on is shown as an alert with an OK button, once
            // however often the activity makes the app anew.
            MessagingCenter.Unsubscribe<AlertMessage>(typeof(App), AlertMessage.ID);
            MessagingCenter.Subscribe<AlertMessage>(typeof(App), AlertMessage.ID, OnAlertMessage);

            ServiceLocator.Current.Resolve<IMainPageNavigator>().Show();
        }

        private static void OnAlertMessage(AlertMessage alert)
        {
            ServiceLocator.Current.Resolve<IAlertService>().DisplayAlert(alert.Title, alert.Message, Strings.Dialog_OkButton);
        }

        private void ClearLastSyncDateIfAppropriate()
        {
            var settingsService = ServiceLocator.Current.Resolve<ISettingsService>();

            var mode = settingsService.GetAppMode();
            // Only in these three modes are the stored last sync date set to null and the whole
            // image cache invalidated; in any other mode both are left untouched.
            if (mode == AppMode.CheckIn2 || mode == AppMode.Floor || mode == AppMode.Screen)
            {
                settingsService.SetDateTime("lastSyncUtc", null);
                ImageService.Instance.InvalidateCacheAsync(CacheType.All);
            }
        }

        protected override void OnSleep()
        {
            // "AppSleep" is the message BaseView pages subscribe to while they are showing, so a
            // visible page reacts as if it were disappearing.
            ServiceLocator.Current.Resolve<IMessageService>().Send("AppSleep");

            AppService.Current?.OnSleep();
        }

        protected override void OnResume()
        {
            ServiceLocator.Current.Resolve<IMessageService>().Send("AppResume");

            AppService.Current?.OnResume();
        }

        private void SetCurrentTheme()
        {
            // The whole resource dictionary is replaced, then "ThemeChanged" is broadcast so
            // listeners can pick up the new resources.
            Resources = new LegacyTheme();
            ServiceLocator.Current.Resolve<IMessageService>().Send("ThemeChanged");
        }

        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
            var settingsService = ServiceLocator.Current.Resolve<ISettingsService>();

            try
            {
                var mode = settingsService.GetAppMode();
                // In any mode other than Normal the link is ignored, and nothing is tracked.
                if (mode != AppMode.Normal)
                {
                    return;
                }

                analyticsService.TrackEvent("AppLink");

                // The link is kept under "appLinkToAction" before the main page is shown again.
                settingsService.Set("appLinkToAction", uri.ToString());

                ServiceLocator.Current.Resolve<IMainPageNavigator>().Show();
            }
            catch (Exception exc)
            {
                // Any error is only reported to analytics and is not rethrown, so a bad link never
                // escapes this handler.
                analyticsService.TrackError(exc);
            }
        }
    }
}
