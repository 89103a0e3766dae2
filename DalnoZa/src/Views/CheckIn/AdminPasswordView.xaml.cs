/*
 * Code-behind for an admin password dialog that shakes its layout whenever the bound view model
 * reports a change to InvalidPasswordAttempts. Each new binding context replaces the previous weak
 * property-changed subscription, and the password entry loses focus when the view disappears.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DalnoZa.Interactions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [PropertyChanged.DoNotNotify]
    public partial class AdminPasswordView : BaseView
    {
        IDisposable OnPropertyChangedSubscription;
        
        public AdminPasswordView() : base()
        {
            InitializeComponent();

        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            PasswordEntry.Unfocus();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Disposing the old subscription first stops a previous view model from still
            // triggering shakes.
            OnPropertyChangedSubscription?.Dispose();
            OnPropertyChangedSubscription = null;
            
            if(BindingContext is INotifyPropertyChanged viewModel)
            {
                OnPropertyChangedSubscription = viewModel.WeakSubscribe(OnPropertyChanged);
            }
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "InvalidPasswordAttempts")
            {
                // The animation is started without awaiting, so the property-changed handler
                // returns immediately.
                _ = DoShakeAnimation();
            }
            

        }
        
        async Task DoShakeAnimation()
        {
            // Six 50 ms moves of shrinking amplitude (15, 10, then 5 units to each side) take
            // about 300 ms in total.
            uint timeout = 50;
            await this.DialogLayout.TranslateTo(-15, 0, timeout);
            await this.DialogLayout.TranslateTo(15, 0, timeout);
            await this.DialogLayout.TranslateTo(-10, 0, timeout);
            await this.DialogLayout.TranslateTo(10, 0, timeout);
            await this.DialogLayout.TranslateTo(-5, 0, timeout);
            await this.DialogLayout.TranslateTo(5, 0, timeout);
            // The last move leaves the layout offset by 5, so it is reset to its resting position.
            this.DialogLayout.TranslationX = 0;
        }
    }
}
