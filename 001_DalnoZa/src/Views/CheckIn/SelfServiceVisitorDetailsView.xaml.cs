using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DalnoZa.Interactions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfServiceVisitorDetailsView : CheckInTemplatedView
    {
        public SelfServiceVisitorDetailsView()
        {
            InitializeComponent();
        }
        
        IDisposable OnPropertyChangedSubscription;
        
        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Give XF a chance to settle
            if (!_hasAlreadyAppeared)
                Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                {
                    EntryFirstname.Focus();
                    return false; // Don't repeat the timer
                });

            // Set after the check so that the timer is scheduled only once.
            _hasAlreadyAppeared = true;
        }

        bool _hasAlreadyAppeared = false;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Drop the subscription to the previous context first, so a replaced model can no
            // longer trigger a shake.
            if (OnPropertyChangedSubscription != null)
            {
                OnPropertyChangedSubscription.Dispose();
                OnPropertyChangedSubscription = null;
            }

            if (BindingContext is INotifyPropertyChanged bindingContextPropertyChanged)
                OnPropertyChangedSubscription = bindingContextPropertyChanged.WeakSubscribe(OnPropertyChanged);
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change to InvalidSearchCount shakes the form; its value is not read.
            if (e.PropertyName == nameof(SelfServiceVisitorDetailsModel.InvalidSearchCount))
            {
                DoShakeAnimation(MainLayout);
            }
        }

        async Task DoShakeAnimation(VisualElement element)
        {
            uint timeout = 50;
            await element.TranslateTo(-15, 0, timeout);
            await element.TranslateTo(15, 0, timeout);
            await element.TranslateTo(-10, 0, timeout);
            await element.TranslateTo(10, 0, timeout);
            await element.TranslateTo(-5, 0, timeout);
            await element.TranslateTo(5, 0, timeout);
            // Snap back to the origin, because the last step leaves the layout offset by 5.
            element.TranslationX = 0;
        }

        void OnMobileChanged(object sender, TextChangedEventArgs e)
        {
            string keypadValue = e.NewTextValue;
            if (string.IsNullOrEmpty(keypadValue))
                return;

            // Double.TryParse accepts more than digits (for example "1.5", "-3" or "1e3"), so such
            // text is kept; anything it rejects is reverted to the previous text.
            bool isValidNumber = Double.TryParse(keypadValue, out _);
            if (!isValidNumber)
            {
                Entry entry = (Entry)sender;
                // Setting Text raises TextChanged again with the old value, which either passes
                // the parse or is empty, so the revert does not loop.
                entry.Text = e.OldTextValue;
            }
        }

        void OnEmailChanged(object sender, TextChangedEventArgs e)
        {
            string keypadValue = e.NewTextValue;
            if (string.IsNullOrEmpty(keypadValue))
                return;
        }
    }
}
