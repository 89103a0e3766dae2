/*
 * Routes navigation onto one OverFullScreenModalView, which it holds only through a weak
 * reference. Show builds a page with PageFactory and gives that page's view model this navigator,
 * so any further navigation it starts stays inside the same modal. The modal view then displays
 * the page. Close and CloseToRoot forward to the view's ClosePage and CloseModal. Each call first
 * resolves the weak reference and does nothing once the view has been collected.
 */
using DalnoZa.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalnoZa.Services.Navigation
{
    public class OverFullScreenModalNavigator : INavigator
    {
        /// <summary>
        /// Because the reference is weak, this navigator does not keep the modal view alive.
        /// </summary>
        private readonly WeakReference<OverFullScreenModalView> _page;

        public OverFullScreenModalNavigator(OverFullScreenModalView page)
        {
            _page = new WeakReference<OverFullScreenModalView>(page);
        }

        public async Task Show(Type viewModelType, object parameter = null)
        {
            var overFullScreenModalPage = GetModalPage();
            if (overFullScreenModalPage == null)
            {
                return;
            }

            var content = (ContentPage)PageFactory.Create(viewModelType, parameter);
            PageFactory.SetNavigator(content, this);

            await overFullScreenModalPage.ShowPage(content);
        }

        public async Task Close()
        {
            var overFullScreenModalPage = GetModalPage();
            if (overFullScreenModalPage == null)
            {
                return;
            }

            await overFullScreenModalPage.ClosePage();
        }

        public async Task CloseToRoot()
        {
            var overFullScreenModalPage = GetModalPage();
            if (overFullScreenModalPage == null)
            {
                return;
            }

            await overFullScreenModalPage.CloseModal();
        }

        private OverFullScreenModalView GetModalPage()
        {
            // A failed TryGetTarget leaves page null, which the callers treat as "nothing to do".
            _page.TryGetTarget(out var page);
            return page;
        }
    }
}
