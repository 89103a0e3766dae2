/*
 * Plays the success animation on the view's first appearance only.
 */
using DalnoZa.Controls;
using DalnoZa.Resources;
using Lottie.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuccessView : CheckInTemplatedView
    {
        /// <summary>
        /// Once set, stays true for this instance's lifetime, so the animation never replays.
        /// </summary>
        private bool _hasAlreadyAppeared;

        public SuccessView()
        {
            InitializeComponent();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            if (!_hasAlreadyAppeared)
            {
                AnimationView.Play();
            }

            // Set after the check, so the first call still sees false and plays.
            _hasAlreadyAppeared = true;
        }

    }
}
