/*
 * Shows at most one popup at a time. Show creates the page through PageFactory, requires it to be
 * a PopupView, and records it. It then wires the view model to this service and to the caller's
 * navigator, and runs the before, appearing and after animation hooks around adding the view
 * through the platform implementation. Close runs the disappearing hooks and then removes the
 * view. IsPopupShowing and AllowBackButton read the recorded view.
 */
using System;
using System.Threading.Tasks;
using DalnoZa.Views;
using Xamarin.Forms;

namespace DalnoZa.Services.Navigation
{
    public class PopupService: IPopupService
    {
        private readonly IPopupServiceImpl _popupServiceImpl;
        /// <summary>
        /// Non-null from the moment Show records a popup until Close begins; this field alone
        /// blocks a second Show.
        /// </summary>
        private PopupView _popupView;

        public PopupService(IPopupServiceImpl popupServiceImpl)
        {
            _popupServiceImpl = popupServiceImpl;
        }

        public async Task Show(INavigator parentNavigator, Type viewModelType, Object parameter = null)
        {
            if (_popupView != null)
            {
                throw new Exception("Popup view already showing.");
            }

            var page = PageFactory.Create(viewModelType, parameter);
            var popupView = page as PopupView;
            if (popupView == null)
            {
                throw new Exception("Expected PopupView");
            }

            // The popup is recorded before any await, so a second Show started during the
            // appearing animation throws instead of stacking.
            _popupView = popupView;
            SetPopupService(page);
            PageFactory.SetNavigator(page, parentNavigator);

            // Runs before the view is added, so it can prepare the starting state for the
            // animation.
            popupView.BeforeAppearingAnimation();

            await _popupServiceImpl.AddAsync(popupView);
            
            await popupView.AppearingAnimation();
            popupView.AfterAppearingAnimation();
        }

        public async Task Close()
        {
            if (_popupView == null)
            {
                throw new Exception("No popup view showing.");
            }
            
            var popupView = _popupView;
            // Cleared before the animations, so IsPopupShowing reports false while the old popup
            // is still animating out.
            _popupView = null;
            
            popupView.BeforeDisappearingAnimation();
            await popupView.DisappearingAnimation();
            popupView.AfterDisappearingAnimation();

            // The view is removed only after its disappearing animation has finished.
            await _popupServiceImpl.RemoveAsync(popupView);
        }

        public bool IsPopupShowing()
        {
            return _popupView != null;
        }

        public bool AllowBackButton()
        {
            if (_popupView == null)
            {
                throw new Exception("No popup showing");
            }
            
            // This throws when no popup is shown, so callers check IsPopupShowing first.
            return _popupView.AllowBackButton();
        }

        protected void SetPopupService(Page page)
        {
            // Only view models derived from PopupViewModel receive this service.
            var viewModel = page.BindingContext as PopupViewModel;
            viewModel?.SetPopupService(this);
        }
    }
}
