/*
 * Runs the sync page's animation loop against its ForegroundSyncViewModel. Appearing, each
 * animation finish and a retry all re-check the view model: an error halts replay, success plays a
 * check animation once and advances after one second, and otherwise the current animation replays.
 */
using System;
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForegroundSyncView : BaseView
    {
        public ForegroundSyncView()
        {
            InitializeComponent();
            
            // If we still get animation events while error state is visible, skip them
            AnimationView.OnFinish += OnAnimationFinish;
        }

        private void StartAnimationIfAppropriate()
        {
            var vm = (ForegroundSyncViewModel)BindingContext;
            // Nothing replays on error, so the loop stays stopped until Retry_Clicked calls this
            // again.
            if (vm.SyncError) return;

            if (vm.SyncSuccess)
            {
                // Unsubscribing first stops the check animation's own finish from re-entering here
                // and running NextCommand twice.
                AnimationView.OnFinish -= OnAnimationFinish;
                AnimationView.Speed = 1.0f;
                AnimationView.Animation = "anim_blue_check.json";
                AnimationView.Play();
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    vm.NextCommand.Execute(null);
                    // Returning false makes the timer fire only once.
                    return false;
                });
            }
            else
            {
                AnimationView.Play();
            }
        }

        private void OnAnimationFinish(object sender, EventArgs args)
        {
            StartAnimationIfAppropriate();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            StartAnimationIfAppropriate();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            if (AnimationView.IsPlaying)
            {
                AnimationView.Pause();
            }
        }

        private void Retry_Clicked(object sender, EventArgs args)
        {
            ((ForegroundSyncViewModel)BindingContext).RetryCommand.Execute(null);
            // Resumes the loop halted on error, if the retry has cleared the error flag by now.
            StartAnimationIfAppropriate();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press, so the page cannot be left this way.
            return true;
        }
    }
}
