using DalnoZa.Services;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;

using static Xamarin.Forms.PlatformConfiguration.iOSSpecific.NavigationPage;

namespace DalnoZa.Views
{
    public class ThemedNavigationPage : NavigationPage
    {
        public ThemedNavigationPage(Page root) : base(root)
        {
            On<Xamarin.Forms.PlatformConfiguration.iOS>().SetHideNavigationBarSeparator(true);
            // Bar colors are dynamic resources, so they follow a later swap of
            // Application.Resources.
            SetDynamicResource(BarBackgroundColorProperty, "ToolbarBackgroundColor");
            SetDynamicResource(BarTextColorProperty, "ToolbarTextColor");

            Pushed += ThemedNavigationPage_Pushed;
            Popped += ThemedNavigationPage_Popped;
            // PoppedToRoot shares the Popped handler, since both come down to the same root-only
            // check.
            PoppedToRoot += ThemedNavigationPage_Popped;
        }

        void ThemedNavigationPage_Pushed(object sender, NavigationEventArgs e)
        {
            // I'm not sure why only iOS, but for some reason this wasn't done on Android
            // IMPORTANT: PLEASE TEST PUSH FUNCTIONALITY ON THE CLIENT'S APP VERSION IF THIS CHANGES
            var appMode = ServiceLocator.Current.Resolve<ISettingsService>().GetAppMode();
            // iOS in Normal mode is left alone. MainMasterDetailPage keeps the gesture off in that
            // case.
            if (Device.RuntimePlatform == Device.iOS && appMode == AppMode.Normal)
            {
                return;
            }

            // Only the first push off the root, where the stack count is 2, disables the master
            // swipe. Deeper pushes leave it unchanged.
            if (Navigation.NavigationStack.Count != 2)
            {
                return;
            }

            // Disabling in a case of second nav push
            if (!(Parent is MasterDetailPage master))
            {
                return;
            }

            master.IsGestureEnabled = false;
        }

        void ThemedNavigationPage_Popped(object sender, NavigationEventArgs e)
        {
            // I'm not sure why only iOS, but for some reason this wasn't done on Android
            // IMPORTANT: PLEASE TEST PUSH FUNCTIONALITY ON THE CLIENT'S APP VERSION IF THIS CHANGES
            var appMode = ServiceLocator.Current.Resolve<ISettingsService>().GetAppMode();
            if (Device.RuntimePlatform == Device.iOS && appMode == AppMode.Normal)
            {
                return;
            }

            // The swipe comes back only once the stack is down to the root page alone.
            if (Navigation.NavigationStack.Count != 1)
            {
                return;
            }

            // Enabling in a case of nav pop to the root
            if (!(Parent is MasterDetailPage master))
            {
                return;
            }

            master.IsGestureEnabled = true;
        }
    }
}
