/*
 * Base page that adds a ModalStyle bindable property and resolves the message service once, at
 * construction. While the page is showing it subscribes to "AppSleep" and "AppResume", so the app
 * going to sleep counts as the view disappearing and resuming counts as it appearing. Both are
 * forwarded to the binding context when it is a BaseViewModel. Overrides of OnViewAppearing and
 * OnViewDisappearing should call the base version to keep that forwarding.
 */
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views
{
    public class BaseView : ContentPage
    {
        public static readonly BindableProperty ModalStyleProperty =
            BindableProperty.Create(
                nameof(ModalStyle),
                typeof (ModalStyle),
                typeof (BaseView),
                ModalStyle.None,
                BindingMode.OneWay);

        public ModalStyle ModalStyle
        {
            get { return (ModalStyle) GetValue(ModalStyleProperty); }
            set 
            {
                // An equal value returns early, so no change notice is raised for it.
                if(ModalStyle == value)
                {
                    return;
                }

                SetValue(ModalStyleProperty, value);
                OnPropertyChanged();
            }
        }

        private IMessageService msgSvc;
        protected IMessageService MessageService
        {
            get => msgSvc;
            private set
            {
                if (Equals(msgSvc, value))
                {
                    return;
                }

                msgSvc = value;
                OnPropertyChanged();
            }
        }

        public BaseView()
        {
            // An empty back-button title means pages pushed on top of this one show no text beside
            // their back arrow.
            NavigationPage.SetBackButtonTitle(this, string.Empty);

            // Made it so if you need the messageService
            // you should prepare in the derrived constructor
            // memberwise property setting.
            MessageService = ServiceLocator.Current.Resolve<IMessageService>();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscriptions are keyed on this page and removed in OnDisappearing, so only pages
            // that are showing react to sleep and resume.
            MessageService.SubscribeOnSynchronizationContext(this, "AppSleep", OnViewDisappearing);
            MessageService.SubscribeOnSynchronizationContext(this, "AppResume", OnViewAppearing);
            OnViewAppearing();
        }

        protected virtual void OnViewAppearing()
        {
            (BindingContext as BaseViewModel)?.OnViewAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Unsubscribing comes before the view-model call, so no sleep or resume message
            // reaches a page that has already gone.
            MessageService.Unsubscribe(this, "AppSleep");
            MessageService.Unsubscribe(this, "AppResume");
            OnViewDisappearing();
        }

        protected virtual void OnViewDisappearing()
        {
            (BindingContext as BaseViewModel)?.OnViewDisappearing();
        }
    }
}
