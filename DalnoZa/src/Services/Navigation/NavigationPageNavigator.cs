/*
 * Navigator tied to one NavigationPage. Show builds the page for a view model type and, depending
 * on the page's ModalStyle, either pushes it onto the stack or presents it modally with its own
 * navigator. A full-screen modal stack keeps a link to the navigator that opened it, so
 * CloseToRoot can unwind through the chain. The page is held weakly, and once it has been
 * collected Show and Close do nothing.
 */
using System;
using System.Threading.Tasks;
using DalnoZa.Views;
using Xamarin.Forms;
using static System.Threading.Tasks.Task;

namespace DalnoZa.Services.Navigation
{
    public class NavigationPageNavigator : INavigator
    {
        private readonly WeakReference<NavigationPage> _page;
        /// <summary>
        /// Null for a root stack; for a full-screen modal stack, it is the navigator that presented
        /// it.
        /// </summary>
        private readonly INavigator _parentNavigator;
        
        public NavigationPageNavigator(NavigationPage page) : this(page, null)
        {
        }
        
        public NavigationPageNavigator(NavigationPage page, INavigator parentNavigator)
        {
            _page = new WeakReference<NavigationPage>(page);
            _parentNavigator = parentNavigator;
        }
        
        public async Task Show(Type viewModelType, object parameter = null)
        {
            INavigation navigationService = GetNavigationPage()?.Navigation;

            if (ReferenceEquals(navigationService, null))
                return;

            Page childDestinationPage = PageFactory.Create(viewModelType, parameter);
            
            // A full-screen modal gets its own navigation stack, whose navigator points back to
            // this one.
            if (childDestinationPage is BaseView childDestinationBaseView &&
                childDestinationBaseView.ModalStyle == ModalStyle.FullScreen)
            {
                ThemedNavigationPage childNavigationPage = new ThemedNavigationPage(childDestinationPage);
                NavigationPageNavigator childNavigator = new NavigationPageNavigator(childNavigationPage, this);
                PageFactory.SetNavigator(childDestinationPage, childNavigator);
                await navigationService.PushModalAsync(childNavigationPage);

                return;
            }
            
            if (childDestinationPage is BaseView childDestinationBaseViewOverFullScreen &&
                childDestinationBaseViewOverFullScreen.ModalStyle == ModalStyle.OverFullScreen)
            {
                // An over-full-screen modal is pushed without the platform animation and is
                // animated by the view itself: its starting state is set before the push, and the
                // appearing animation is awaited after it.
                OverFullScreenModalView modalPage = new OverFullScreenModalView(childDestinationPage);
                var childNavigator = new OverFullScreenModalNavigator(modalPage);
                PageFactory.SetNavigator(childDestinationPage, childNavigator);
                modalPage.BeforeAppearingAnimation();
                await navigationService.PushModalAsync(modalPage, false);
                await modalPage.AppearingAnimation();

                return;
            }
            
            // Ordinary pages share this navigator and this stack.
            PageFactory.SetNavigator(childDestinationPage, this);
            await navigationService.PushAsync(childDestinationPage);
        }

        public async Task Close()
        {
            NavigationPage navigationPage = GetNavigationPage();

            if (ReferenceEquals(navigationPage, null))
                return;

            // With more than one page, Close pops within the stack; with only the root left, it
            // pops this whole stack as a modal, which matches stacks opened as full-screen modals.
            if (navigationPage.StackDepth > 1)
                await navigationPage.Navigation.PopAsync();
            else
                await navigationPage.Navigation.PopModalAsync();
        }

        /// <summary>
        /// Example: a root stack opens full-screen modal A; CloseToRoot called from A's root pops
        /// A, then the root navigator pops to its own root. A modal stack that still holds pushed
        /// pages throws NotImplementedException.
        /// </summary>
        public async Task CloseToRoot()
        {
            NavigationPage navigationPage = GetNavigationPage();

            if (_parentNavigator == null)
            {
                await navigationPage.Navigation.PopToRootAsync();
                return;
            }

            if (navigationPage.StackDepth > 1)
                throw new NotImplementedException("CloseToRoot() not implemented for non-root modal with children.");

            await navigationPage.Navigation.PopModalAsync();

            await _parentNavigator.CloseToRoot();
        }

        private NavigationPage GetNavigationPage()
        {
            _page.TryGetTarget(out var page);
            return page;
        }
    }
}
