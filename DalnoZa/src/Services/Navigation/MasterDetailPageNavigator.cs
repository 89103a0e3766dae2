/*
 * Navigator used by the menu of a master-detail page. Each Show replaces the whole detail area
 * with a new navigation stack holding the requested page, then hides the menu if it is open. Close
 * and CloseToRoot are not supported and always throw.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;

namespace DalnoZa.Services.Navigation
{
    public class MasterDetailPageNavigator : INavigator
    {
        /// <summary>
        /// Held weakly so the navigator does not keep the page alive; Show throws once the page has
        /// been collected.
        /// </summary>
        private readonly WeakReference<MasterDetailPage> _page;
        
        public MasterDetailPageNavigator(MasterDetailPage page)
        {
            _page = new WeakReference<MasterDetailPage>(page);
        }
        
        public async Task Show(Type viewModelType, object parameter = null)
        {
            Page childDestinationView = PageFactory.Create(viewModelType, parameter);

            if (!_page.TryGetTarget(out var masterDetailPage))
                throw new Exception("Unable to get master detail page.");

            NavigationPage navigationChildDestinationPage = new Views.ThemedNavigationPage(childDestinationView);

            NavigationPageNavigator childNavigator = new NavigationPageNavigator(navigationChildDestinationPage);
            // The new page gets its own stack navigator, so further navigation from it pushes
            // inside the new detail.
            PageFactory.SetNavigator(childDestinationView, childNavigator);
            masterDetailPage.Detail = navigationChildDestinationPage;
            
            if (masterDetailPage.IsPresented)
            {
                // The menu is hidden only if it is open, and only after a 50 ms delay that follows
                // the detail swap.
                await Task.Delay(50);
                masterDetailPage.IsPresented = false;
            }
        }

        public Task Close()
        {
            throw new NotSupportedException("Unable to close detail page of MasterDetailPage");
        }

        public Task CloseToRoot()
        {
            throw new NotSupportedException("Unable to close detail page of MasterDetailPage");
        }
    }
}
