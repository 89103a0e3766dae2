/*
 * Animates the grid's two buttons, TextButton and IconButton, in and out together.
 * BeforeAppearingAnimation sets the hidden, half-size start state that AppearingAnimation grows
 * from, so it should run first; DisappearingAnimation returns both buttons to that same state.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuickAddMenuItemView : Grid
    {
        public QuickAddMenuItemView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Matches the end state of DisappearingAnimation, so the buttons are not seen at full size
        /// before growing in.
        /// </summary>
        public void BeforeAppearingAnimation()
        {
            TextButton.Opacity = 0;
            TextButton.Scale = 0.5;
            IconButton.Opacity = 0;
            IconButton.Scale = 0.5;
        }

        /// <summary>
        /// Starts all four 100 ms animations at once; the returned task completes only when the
        /// last one finishes.
        /// </summary>
        public Task AppearingAnimation()
        {
            var submitButtonScaleInTask = TextButton.ScaleTo(1, 100, Easing.Linear);
            var submitButtonFadeInTask = TextButton.FadeTo(1, 100, Easing.Linear);
            var cancelButtonScaleInTask = IconButton.ScaleTo(1, 100, Easing.Linear);
            var cancelButtonFadeInTask = IconButton.FadeTo(1, 100, Easing.Linear);
            return Task.WhenAll(submitButtonScaleInTask, submitButtonFadeInTask, cancelButtonScaleInTask, cancelButtonFadeInTask);
        }

        public Task DisappearingAnimation()
        {
            // Disappearing takes 75 ms, shorter than the 100 ms appearance; awaiting the combined
            // task waits until both buttons are fully hidden.
            var submitButtonScaleOutTask = TextButton.ScaleTo(0.5, 75, Easing.Linear);
            var submitButtonFadeOutTask = TextButton.FadeTo(0, 75, Easing.Linear);
            var cancelButtonScaleOutTask = IconButton.ScaleTo(0.5, 75, Easing.Linear);
            var cancelButtonFadeOutTask = IconButton.FadeTo(0, 75, Easing.Linear);
            return Task.WhenAll(submitButtonScaleOutTask, submitButtonFadeOutTask, cancelButtonScaleOutTask, cancelButtonFadeOutTask);
        }
    }
}
