/*
 * Shows a snackbar that counts down whole seconds and then hides itself. Initialize must run
 * before Show, because it resolves the message service, stores the closed callback and the
 * starting count, and leaves the view invisible. Show subscribes to the "AutoResetPulse" message,
 * slides the view in if asked, and then starts a one-second timer. Each tick lowers the count and
 * posts either a label refresh or a final animated Hide to the main thread. Hide unsubscribes,
 * stops the timer, moves the view offscreen and invokes the closed callback.
 */
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Services;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Snackbars
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AutoResetCountdownSnackbar : Grid, ISnackbar
    {
        /// <summary>
        /// Serves as both the first delay and the period of the timer, so the label changes once
        /// per second.
        /// </summary>
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(1);

        private IMessageService _messageService;
        private Action _closed;
        private Timer _timer;
        private int _remainingSeconds;
        /// <summary>
        /// These flags make a second Show or Hide return at once while an awaited animation of the
        /// first is still running.
        /// </summary>
        private bool _hiding;
        private bool _showing;

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes.
        /// </summary>
        public int IntervalMs { get => _intervalMs; set { if (_intervalMs != value) { _intervalMs = value; OnPropertyChanged(); } } }
        private int _intervalMs = SnackbarConstants.LongIntervalMs;

        public AutoResetCountdownSnackbar()
        {
            InitializeComponent();
        }

        public void Initialize(int countdownSecs, Action closed)
        {
            // Anchors the view to the edge it slides in from, so the offscreen offset points the
            // right way.
            VerticalOptions = SnackbarController.Animation == SnackbarAnimation.FromTop
                ? LayoutOptions.Start : LayoutOptions.End;

            Padding = SnackbarController.Padding;

            _messageService = ServiceLocator.Current.Resolve<IMessageService>();
            _closed = closed;

            _remainingSeconds = countdownSecs;
            Opacity = 0;

            UpdateMessage();
        }

        private void UpdateMessage()
        {
            // The singular format is used only when exactly one second remains, so 1 gets the
            // one-second text and 5 the multiple-seconds text.
            string formatString = _remainingSeconds == 1
                ? Strings.AutoResetCountdownSnackbar_OneSecond_FormatString
                : Strings.AutoResetCountdownSnackbar_MultipleSeconds_FormatString;

            MessageLabel.Text = string.Format(formatString, _remainingSeconds);
        }

        public async Task Show(bool animate = true)
        {
            if (_showing)
            {
                return;
            }

            _showing = true;

            try
            {
                // A pulse sent by anyone else hides this snackbar without animation.
                _messageService.SubscribeOnSynchronizationContext(this, "AutoResetPulse", () => Hide(false));

                if (animate)
                {
                    // move it offscreen so its ready to be animated
                    TranslationY = GetOffscreenTranslateY();
                    Opacity = 1;

                    await this.TranslateYTo(0, SnackbarConstants.AnimateInDuration, Easing.CubicOut);
                }
                else
                {
                    Opacity = 1;
                }

                // The timer starts only after the entrance finishes, so the first tick arrives one
                // interval after the view is fully shown.
                StartTimer();
            }
            finally
            {
                _showing = false;
            }
        }

        private void StartTimer()
        {
            // This guard keeps a repeated Show from creating a second timer, which would double
            // the tick rate.
            if (_timer != null)
            {
                return;
            }

            _timer = new Timer(OnTimer, null, Interval, Interval);
        }

        private void StopTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }

        /// <summary>
        /// Runs off the UI thread, so label and view changes are posted to the main thread. With a
        /// start of 3, the ticks give 2, 1 and then 0, which hides the view about three seconds
        /// after it appears.
        /// </summary>
        private void OnTimer(object state)
        {
            _remainingSeconds--;

            if (_remainingSeconds == 0)
            {
                // Stopping first keeps later ticks from pushing the count below zero.
                StopTimer();
                Device.BeginInvokeOnMainThread(() => Hide(true));
            }
            else
            {
                Device.BeginInvokeOnMainThread(() => UpdateMessage());
            }
        }

        public async Task Hide(bool animate = true)
        {
            if (_hiding)
                return;

            _hiding = true;

            try
            {
                _messageService.Unsubscribe(this, "AutoResetPulse");

                StopTimer();

                if (animate)
                {
                    double offset = GetOffscreenTranslateY();

                    await this.TranslateYTo(offset, SnackbarConstants.AnimateOutDuration, Easing.CubicIn);

                    // and reset to onscreen position, but keep it invisible.
                    Opacity = 0;
                    // Returning to zero gives the next Show a known starting position.
                    TranslationY = 0;
                }
                else
                {
                    Opacity = 0;
                }

                _closed?.Invoke();
            }
            finally
            {
                _hiding = false;
            }
        }

        private void Cancel_Clicked(object sender, EventArgs e)
        {
            // Unsubscribing before sending keeps this instance from receiving its own pulse. Other
            // subscribers are dismissed, while this one hides with animation.
            _messageService.Unsubscribe(this, "AutoResetPulse");

            _messageService.Send("AutoResetPulse");
            Hide(true);
        }

        private double GetOffscreenTranslateY()
        {
            // use the current height, which may differ according to what's being displayed.
            if (SnackbarController.Animation != SnackbarAnimation.FromTop)
            {
                // For a height of 60, this returns 60 here (below) or -60 (above).
                return this.Height; // this pushes it offscreen downward
            }

            return -this.Height; // offscreen upward
        }
    }
}
