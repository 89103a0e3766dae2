/*
 * Picks and installs Application.Current.MainPage from the login state and the stored app mode.
 * Show forces the legacy theme, then either starts the login flow or builds the page tree for
 * check-in, floor, screen or user mode, setting AppService.Current and giving each root view model
 * a navigator. When login completes, OnLoginFlowComplete stores the credentials and the mode and
 * pushes a sync page. When that page completes it calls Show again, which now finds the user
 * logged in. In user mode, a pending app link stored in settings is executed once against the
 * detail navigator.
 */
using System.Threading.Tasks;
using DalnoZa.Views.CheckIn2;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.User;
using Xamarin.Forms;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using DalnoZa.Data.Sql;
using DalnoZa.Styles;
using ThemedNavigationPage = DalnoZa.Views.ThemedNavigationPage;
using static System.Threading.Tasks.Task;

namespace DalnoZa.Services.Navigation
{
    public class MainPageNavigator : IMainPageNavigator
    {
        public static MainPageNavigator StaticMainPageNavigator;

        private readonly ISettingsService _settingsService;
        private readonly IMessageService _messageService;
        
        /// <summary>
        /// Static, so it applies across instances; the constructor sets it to true, and a rooted
        /// device is diverted to the rooted page only while it is true.
        /// </summary>
        public static bool RootDetection { get; set; }
        
        public MainPageNavigator(ISettingsService settingsService, IMessageService messageService)
        {
            _settingsService = settingsService;
            _messageService = messageService;
            
            RootDetection = true;
        }

        public void Show()
        {
            // Resources are replaced unless their type is exactly LegacyTheme, so a subclass of it
            // is replaced too.
            if (Application.Current.Resources == null ||
                Application.Current.Resources.GetType() != typeof(LegacyTheme)) Application.Current.Resources = new LegacyTheme();

            if (!IsLoggedIn())
            {
                StartLoginFlow();
                return;
            }

            // The mode comes from the "appMode" setting written at login; an absent value means
            // User.
            var appMode = _settingsService.GetAppMode();

            switch (appMode)
            {
                case AppMode.CheckIn2:
                    SetMainPageForCheckInMode();
                    break;
                case AppMode.Floor:
                    SetMainPageForFloorMode();
                    break;
                case AppMode.Screen:
                    SetMainPageForScreenMode();
                    break;
                // User mode and any other value share this branch.
                default:
                    SetMainPageForUserMode();
                    break;
            }
        }

        /// <summary>
        /// Clears the current app service so no mode-specific service stays active while logged
        /// out, and prefills the login page with the last stored username.
        /// </summary>
        private void StartLoginFlow()
        {
            AppService.Current = null;

            var defaultUsername = _settingsService.Get("username");

            var page = LoginController
                .ForApplicationLogin(OnLoginFlowComplete, defaultUsername)
                .CreateStartPage();

            Application.Current.MainPage = page;
        }

        /// <summary>
        /// The mode is derived from the username before anything is saved, so the username must not
        /// be null here.
        /// </summary>
        private async Task OnLoginFlowComplete(ILoginController controller)
        {
            var appMode = GetAppMode(controller.Username);
            
            // Settings are written on a thread-pool thread. The secure writes are blocked on
            // there, so every value is stored before "IdentityChanged" is sent and before the sync
            // page appears.
            await Run(() =>
            {
                _settingsService.SetBool("isloggedin", true);
                _settingsService.Set("apiBaseUri", controller.ApiRoute);
                _settingsService.Set("username", controller.Username);
                _settingsService.Set("auth.provider", controller.Provider);
                _settingsService.Set("auth.authority", controller.Authority);
                _settingsService.SetSecure("auth.token", controller.AccessToken).GetAwaiter().GetResult();
                _settingsService.SetSecure("auth.token.refresh", controller.RefreshToken).GetAwaiter().GetResult();
                _settingsService.SetSecure("auth.token.identity", controller.IdentityToken).GetAwaiter().GetResult();
                _settingsService.SetSecure("auth.oblatra.password", controller.OblatraPassword)
                    .GetAwaiter()
                    .GetResult();
                // Stored as the enum name so that SettingsServiceExtensions.GetAppMode can parse
                // it back.
                _settingsService.Set("appMode", appMode.ToString());
                
                _messageService.Send("IdentityChanged");
            });
            
            // Sync the data for the new user deterministically here
            var syncPage = PageFactory.Create<Views.Shared.ForegroundSyncViewModel>(new Views.Shared.ForegroundSyncViewModel.InitObj
            {
                OnComplete = Show
            });

            // Pushed as a modal over the login page; once sync completes, OnComplete runs Show,
            // which replaces MainPage with the page for the mode.
            await Application.Current.MainPage.Navigation.PushModalAsync(syncPage);
        }

        /// <summary>
        /// Suffixes are checked in order and ignoring case. For example, "kiosk@CBSCREEN" gives
        /// Screen, and a name with none of the three suffixes gives User.
        /// </summary>
        public static AppMode GetAppMode(string username)
        {
            if (username.EndsWith("@cbfloor", System.StringComparison.OrdinalIgnoreCase))
            {
                return AppMode.Floor;
            }

            if (username.EndsWith("@syvavel2", System.StringComparison.OrdinalIgnoreCase))
            {
                return AppMode.CheckIn2;
            }

            if (username.EndsWith("@cbscreen", System.StringComparison.OrdinalIgnoreCase))
            {
                return AppMode.Screen;
            }

            return AppMode.User;
        }

        /// <summary>
        /// The design flag is read from local data on each call.
        /// </summary>
        private void SetMainPageForCheckInMode()
        {
            if (UseNewDesign())
            {
                CheckInDesign();
                return;
            }

            CheckInLegacyDesign();
        }

        private void CheckInLegacyDesign()
        {
            // The legacy check-in design has no Android version, so Android gets a not-available
            // page instead.
            if (Device.RuntimePlatform == Device.Android)
            {
                Application.Current.MainPage = PageFactory.Create<AndroidNotAvailableViewModel>();
                return;
            }

            AppService.Current = ServiceLocator.Current.Resolve<CheckIn2AppService>();

            ICheckInControllerOld controller = ServiceLocator.Current.Resolve<ICheckInControllerOld>();

            Application.Current.MainPage = controller.CreateStartPage();
        }

        private static void CheckInDesign()
        {
            AppService.Current = ServiceLocator.Current.Resolve<CheckInAppService>();
            var controller = ServiceLocator.Current.Resolve<Views.CheckIn.ICheckInController>();
            Application.Current.MainPage = controller.CreateStartPage();
        }

        /// <summary>
        /// Reads only the first CheckInConfigs row; no row or a null flag yields false, which
        /// selects the legacy design.
        /// </summary>
        private static bool UseNewDesign()
        {
            using (var context = new DaldeVik())
            {
                var useExp = context.CheckInConfigs.Select(c => new { c.UseNewDesign }).FirstOrDefault()?.UseNewDesign;
                return useExp.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Rooted devices in user mode get a single page in its own navigation stack instead of the
        /// menu layout.
        /// </summary>
        private void SetMainPageForRootedMode()
        {
            AppService.Current = ServiceLocator.Current.Resolve<UserAppService>();

            Page rootedPage = PageFactory.Create<RootedViewModel>();

            var rootedThemedNavigationPage = new ThemedNavigationPage(rootedPage);

            // The root view model gets a navigator bound to its own navigation page, so its Show
            // calls push onto that stack.
            SetNavigator(rootedPage, new NavigationPageNavigator(rootedThemedNavigationPage));

            Application.Current.MainPage = rootedThemedNavigationPage;
        }

        private void SetMainPageForFloorMode()
        {
            AppService.Current = ServiceLocator.Current.Resolve<FloorAppService>();

            Page floorHomePage = PageFactory.Create<Views.Floor.FloorMainViewModel>();

            ThemedNavigationPage navigationFloorPage = new ThemedNavigationPage(floorHomePage);

            // Same layout as the rooted page, with the floor view model as the root; screen mode
            // below follows the same pattern.
            SetNavigator(floorHomePage, new NavigationPageNavigator(navigationFloorPage));
            
            Application.Current.MainPage = navigationFloorPage;
        }

        private void SetMainPageForScreenMode()
        {
            AppService.Current = ServiceLocator.Current.Resolve<ScreenAppService>();
            
            Page screenHomePage = PageFactory.Create<Views.Screen.ScreenMainViewModel>();

            ThemedNavigationPage navigationScreenPage = new ThemedNavigationPage(screenHomePage);

            SetNavigator(screenHomePage, new NavigationPageNavigator(navigationScreenPage));

            Application.Current.MainPage = navigationScreenPage;
        }

        private void SetMainPageForUserMode()
        {
            // The root check is skipped while RootDetection is false.
            if (RootDetection && Xamarin.Forms.RootCheck.RootCheck.Current.IsDeviceRooted())
            {
                SetMainPageForRootedMode();
                return;
            }

            AppService.Current = ServiceLocator.Current.Resolve<UserAppService>();

            Views.MainMasterDetailPage masterDetailPage = new Views.MainMasterDetailPage();

            Page masterPage = PageFactory.Create<MenuViewModel>();
            masterDetailPage.Master = masterPage;
            // The menu's navigator replaces the Detail page instead of pushing, so choices in the
            // menu swap the whole detail stack.
            SetNavigator(masterPage, new MasterDetailPageNavigator(masterDetailPage));

            Page detailContentPage = PageFactory.Create<HomeViewModel>();
            NavigationPage detailPage = new ThemedNavigationPage(detailContentPage);
            masterDetailPage.Detail = detailPage;
            // Kept so that any pending app link runs on the detail stack below.
            var detailNavigator = new NavigationPageNavigator(detailPage);
            SetNavigator(detailContentPage, detailNavigator);

            // Sharing the menu view model as the binding context lets its IsPresented property
            // open and close the menu in both directions.
            masterDetailPage.BindingContext = masterDetailPage.Master.BindingContext;
            masterDetailPage.SetBinding(MasterDetailPage.IsPresentedProperty, "IsPresented", BindingMode.TwoWay);

            Application.Current.MainPage = masterDetailPage;

            // On iOS in user mode, the swipe gesture that reveals the menu is turned off.
            if (ServiceLocator.Current.Resolve<ISettingsService>().GetAppMode() == AppMode.User && Device.RuntimePlatform == Device.iOS) masterDetailPage.IsGestureEnabled = false;

            NavigateToAppLinkIfAppropriate(detailNavigator);
        }

        /// <summary>
        /// The stored link is cleared before it runs, so it is handled only once even if handling
        /// fails. Execute is started without awaiting; it catches and tracks its own exceptions.
        /// </summary>
        private void NavigateToAppLinkIfAppropriate(INavigator navigator)
        {
            var applinkToAction = _settingsService.Get("appLinkToAction");
            if (string.IsNullOrEmpty(applinkToAction))
                return;

            // clear this as the action has been performed
            _settingsService.Set("appLinkToAction", null);

            // and navigate
            ServiceLocator.Current.Resolve<IAppLinkHandler>().Execute(navigator, applinkToAction);
        }

        /// <summary>
        /// Pages whose binding context is not a BaseViewModel get no navigator.
        /// </summary>
        private void SetNavigator(Page page, INavigator navigator)
        {
            if (!(page.BindingContext is Views.BaseViewModel vm))
                return;

            vm.SetNavigator(navigator);
        }

        private bool IsLoggedIn()
        {
            // A missing "isloggedin" key gives null, which counts as logged out.
            return _settingsService.GetBool("isloggedin") == true;
        }
    }
}
