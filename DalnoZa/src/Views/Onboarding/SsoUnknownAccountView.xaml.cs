/*
 * Shows an onboarding screen that, on its first appearance only, fades in a greeting letter by
 * letter, then a welcome label, the instructions and two buttons in turn. Appearing and
 * disappearing are forwarded to a snackbar controller and a busy indicator, and the back button is
 * swallowed.
 */
using System.Threading.Tasks;
using DalnoZa.Controls;
using DalnoZa.Resources;
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;

namespace DalnoZa.Views.Onboarding
{
    public partial class SsoUnknownAccountView : BaseView
    {
        private readonly SnackbarController _snackBarController;
        /// <summary>
        /// Set on the first run, so later appearances keep the elements as they are.
        /// </summary>
        private bool _hasAppeared;

        public SsoUnknownAccountView()
        {
            InitializeComponent();

            _snackBarController = new SnackbarController(MainLayout);

            // Each character becomes its own item, so each letter can fade separately.
            HelloLetters.ItemsSource = Strings.SsoUnknownAccount_Hello.ToCharArray();
        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();

            _snackBarController.OnViewAppearing();

            IsBusyIndicator.IsAppeared = true;

            AnimateElementsOnFirstAppearance();
        }

        private async Task AnimateElementsOnFirstAppearance()
        {
            if (_hasAppeared)
            {
                return;
            }

            _hasAppeared = true;

            try
            {
                await Task.Delay(250);

                // Spreads about one second over the letters: 5 letters fade for 200 ms each, and 3
                // letters get 333 ms each.
                var durationInMs = 1000 / HelloLetters.Children.Count;

                for (var index = 0; index < HelloLetters.Children.Count; index++)
                {
                    await HelloLetters.Children[index].FadeTo(1, (uint) durationInMs);
                }

                await Task.Delay(250);

                await WelcomeLabel.FadeTo(1, 250);

                await Task.Delay(1000);

                await InstructionsLabel.FadeTo(1, 250);

                await Task.Delay(1000);

                await Task.WhenAll(
                    VerifyButton.FadeTo(1, 250),
                    ChangeButton.FadeTo(1, 250));
            }
            catch
            {
                // If any step throws, these elements are shown at full opacity instead of staying
                // hidden.
                WelcomeLabel.Opacity = 1;
                InstructionsLabel.Opacity = 1;
                VerifyButton.Opacity = 1;
                ChangeButton.Opacity = 1;
            }
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            _snackBarController.OnViewDisappearing();

            IsBusyIndicator.IsAppeared = false;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the screen does not navigate back.
            return true;
        }
    }
}
