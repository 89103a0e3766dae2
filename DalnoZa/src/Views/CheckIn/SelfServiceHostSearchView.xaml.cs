/*
 * Code-behind for a check-in search screen. On its first appearance it moves focus to the surname
 * entry after half a second, and it tells a busy indicator whether the view is showing. When the
 * binding context changes, it drops the previous weak property-change subscription and subscribes
 * to the new context if that context raises change notifications. Each change of
 * InvalidSearchCount shakes the main layout sideways.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using DalnoZa.Interactions;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    [PropertyChanged.DoNotNotify]
    public partial class SelfServiceHostSearchView : CheckInTemplatedView
    {
        /// <summary>
        /// Kept so the subscription to the previous binding context can be disposed before
        /// subscribing to a new one.
        /// </summary>
        System.IDisposable OnPropertyChangedSubscription;

        bool _hasAlreadyAppeared;

        public SelfServiceHostSearchView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsSearchBusyIndicator.IsAppeared = true;
            if (!_hasAlreadyAppeared)
            {
                // Returning false from the callback stops the timer after a single run.
                Device.StartTimer(System.TimeSpan.FromMilliseconds(500), () =>
                {
                    EntrySurname.Focus();
                    return false;
                });
            }
            // Set after the check, so only the first appearance schedules the focus.
            _hasAlreadyAppeared = true;

        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            IsSearchBusyIndicator.IsAppeared = false;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (OnPropertyChangedSubscription != null)
            {
                OnPropertyChangedSubscription.Dispose();
                OnPropertyChangedSubscription = null;
            }
            if (BindingContext is INotifyPropertyChanged iNotifyPropertyChanged)
            {
                OnPropertyChangedSubscription = iNotifyPropertyChanged.WeakSubscribe(OnPropertyChanged);
            }
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelfServiceHostSearchViewModel.InvalidSearchCount))
            {
                // Not awaited, so the shake runs on its own while the handler returns.
                DoShakeAnimation(MainLayout);
            }
        }

        private async Task DoShakeAnimation(VisualElement element)
        {
            // Six 50 ms steps, with the distance falling from 15 to 10 to 5, give about 300 ms of
            // shaking.
            uint timeout = 50;
            await element.TranslateTo(-15, 0, timeout);
            await element.TranslateTo(15, 0, timeout);
            await element.TranslateTo(-10, 0, timeout);
            await element.TranslateTo(10, 0, timeout);
            await element.TranslateTo(-5, 0, timeout);
            await element.TranslateTo(5, 0, timeout);
            // The last step leaves the offset at 5, so it is set back to zero.
            element.TranslationX = 0f;
        }
    }
}
