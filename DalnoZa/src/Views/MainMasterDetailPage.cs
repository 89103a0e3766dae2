using DalnoZa.Services;
using Xamarin.Forms;
using static DalnoZa.Resources.Strings;

namespace DalnoZa.Views
{
    public class MainMasterDetailPage : MasterDetailPage
    {
        private readonly IAnalyticsService _analyticsService;

        public MainMasterDetailPage()
        {
            // The master pane is shown side by side with the detail even in portrait.
            MasterBehavior = MasterBehavior.SplitOnPortrait;
            IsPresentedChanged += Handle_IsPresentedChanged;

            _analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();

            if (Device.RuntimePlatform == Device.iOS)
            {
                this.SetValue(AutomationProperties.NameProperty, MasterDetailPage_MenuButton_AccessibilityName);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // I'm not sure why only iOS, but for some reason this wasn't done on Android
            // IMPORTANT: PLEASE TEST PUSH FUNCTIONALITY ON THE CLIENT'S APP VERSION IF THIS CHANGES
            var appMode = ServiceLocator.Current.Resolve<ISettingsService>().GetAppMode();
            // The swipe gesture is turned off only on iOS in Normal mode and is never turned back
            // on here. ThemedNavigationPage skips the same case.
            if (Device.RuntimePlatform == Device.iOS && appMode == AppMode.Normal)
            {
                IsGestureEnabled = false;
            }
        }

        /// <summary>
        /// Only menu openings are tracked, as a "Menu" view. Closing is not tracked.
        /// </summary>
        void Handle_IsPresentedChanged(object sender, System.EventArgs e)
        {
            if (IsPresented)
            {
                _analyticsService.TrackView("Menu");
            }
        }
    }
}
