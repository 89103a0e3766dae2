/*
 * Code-behind for a settings screen guarded by a secret entry. When the binding context implements
 * INotifyPropertyChanged, the view subscribes to it and animates the secret panel: a shake on each
 * change of invalid attempts, and a crossfade to the settings panel once the secret is validated.
 * Appear and disappear events are passed on to a snackbar controller and a busy indicator.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DalnoZa.Interactions;
using DalnoZa.CheckIn2.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Views.Shared.Snackbars;

namespace DalnoZa.Views.CheckIn2
{
    [PropertyChanged.DoNotNotify]
    public partial class SettingsView : BaseView
    {
        private IDisposable OnPropertyChangedSubscription;
        private bool _hasAlreadyAppeared;
        private SnackbarController _snackBarController;

        public SettingsView()
        {
            InitializeComponent();

            _snackBarController = new SnackbarController(MainLayout);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Dispose the old subscription before subscribing again, so a replaced binding context
            // no longer triggers animations on this view.
            if (OnPropertyChangedSubscription != null)
            {
                OnPropertyChangedSubscription.Dispose();
                OnPropertyChangedSubscription = null;
            }

            if (this.BindingContext is INotifyPropertyChanged viewModel)
            {
                this.OnPropertyChangedSubscription = viewModel.WeakSubscribe(this.OnPropertyChanged);
            }
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            _snackBarController?.OnViewAppearing();
            IsSaveBusyIndicator.IsAppeared = true;

            // The flag limits the tablet auto-focus to the first appearance, not every return to
            // the view.
            if (!_hasAlreadyAppeared)
            {
                _hasAlreadyAppeared = true;

                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    SecretEntry.Focus();
                }
            }
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            _snackBarController?.OnViewDisappearing();
            IsSaveBusyIndicator.IsAppeared = false;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The animation tasks are not awaited, so this handler returns at once while they run.
            if (e.PropertyName == nameof(IWithSecret.InvalidSecretAttempts))
            {
                DoShakeAnimation();
            }
            else if (e.PropertyName == nameof(IWithSecret.SecretValidated))
            {
                DoSecretValidatedAnimation();
            }
        }

        private async Task DoSecretValidatedAnimation()
        {
            await this.SecretLayout.FadeTo(0, 250);

            SecretLayout.IsVisible = false;
            // Opacity is zeroed before the layout becomes visible so it fades in from nothing; the
            // sequence takes about 750 ms (250 fade out, 250 pause, 250 fade in).
            SettingsLayout.Opacity = 0;
            SettingsLayout.IsVisible = true;

            await Task.Delay(250);
            await this.SettingsLayout.FadeTo(1, 250);
        }

        private async Task DoShakeAnimation()
        {
            // Six 50 ms steps with shrinking amplitude (15, 10, 5 each side) give a 300 ms damped
            // shake.
            uint timeout = 50;

            await this.SecretLayout.TranslateTo(-15, 0, timeout);
            await this.SecretLayout.TranslateTo(15, 0, timeout);
            await this.SecretLayout.TranslateTo(-10, 0, timeout);
            await this.SecretLayout.TranslateTo(10, 0, timeout);
            await this.SecretLayout.TranslateTo(-5, 0, timeout);
            await this.SecretLayout.TranslateTo(5, 0, timeout);

            // The last step ends at 5, so this returns the layout to rest.
            this.SecretLayout.TranslationX = 0;
        }
    }
}
