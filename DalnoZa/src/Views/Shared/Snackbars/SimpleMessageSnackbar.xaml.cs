/*
 * Shows a dismissible message banner that slides in from the top or bottom edge, depending on
 * SnackbarController.Animation, and later slides back out. Initialize must run first to set
 * placement, padding, text and the close callback. Show animates the banner in and then starts a
 * one-shot timer. The timer callback marshals Hide onto the main thread. Hide stops the timer,
 * animates out and invokes the callback.
 */
using System;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Services;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Snackbars
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimpleMessageSnackbar : Grid, ISnackbar
    {
        /// <summary>
        /// Set by Initialize and invoked at the end of each completed Hide; a null value means
        /// nothing runs.
        /// </summary>
        private Action _closed = null;
        private System.Threading.Timer _timer = null;
        /// <summary>
        /// The _hiding and _showing flags make an overlapping call to the same method return early,
        /// and finally blocks reset them even if an animation throws.
        /// </summary>
        private bool _hiding = false;
        private bool _showing = false;

        private int _interval = SnackbarConstants.LongIntervalMs;
        public int IntervalMs
        {
            get
            {
                return _interval;
            }
            set
            {
                if (_interval != value)
                {
                    _interval = value;
                    OnPropertyChanged();
                }
            }
        }

        public SimpleMessageSnackbar()
        {
            InitializeComponent();
        }

        public void Initialize(string message, Action closed)
        {
            if (SnackbarController.Animation == SnackbarAnimation.FromTop)
                VerticalOptions = LayoutOptions.Start;
            else
                VerticalOptions = LayoutOptions.End;
            
            Padding = SnackbarController.Padding;
            _closed = closed;
            MessageLabel.Text = message;
            // Keeps the banner invisible until Show runs.
            Opacity = 0.0;
        }

        public async System.Threading.Tasks.Task Show(bool animate = true)
        {
            if (_showing)
                return;
            
            _showing = true;

            try
            {
                if (animate == true)
                {
                    // Moves the banner offscreen before making it opaque, so it doesn't appear
                    // briefly in its final position.
                    TranslationY = GetOffscreenTranslateY();
                    Opacity = 1.0;
                    await this.TranslateYTo(0, SnackbarConstants.AnimateInDuration, Easing.CubicOut);
                }
                else
                {
                    Opacity = 1.0;
                }

                // The countdown starts only after the slide-in finishes.
                StartTimer();
            }
            finally
            {
                _showing = false;
            }
        }

        void StartTimer()
        {
            // A call while a countdown is pending keeps it rather than restarting it.
            if (_timer != null)
                return;

            var firstDueTime = TimeSpan.FromMilliseconds(IntervalMs);
            // A period of -1 ms disables repeating, so the callback fires once.
            var regularInterval = TimeSpan.FromMilliseconds(-1); // No repeat
            _timer = new System.Threading.Timer(OnTimer, null, firstDueTime, regularInterval);
        }

        void StopTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }

        void OnTimer(object state)
        {
            // Runs on a thread-pool thread; clearing the timer lets a later Show start a new one.
            _timer?.Dispose();
            _timer = null;

            Device.BeginInvokeOnMainThread(() =>
            {
                Hide();
            });
        }

        public async System.Threading.Tasks.Task Hide(bool animate = true)
        {
            if (_hiding)
                return;
            
            _hiding = true;
            
            try
            {
                // Stops a pending countdown so a manual dismiss isn't followed by a second timed
                // Hide.
                StopTimer();

                if (animate == true)
                {
                    var offscreenTranslation = GetOffscreenTranslateY();
                    await this.TranslateYTo(offscreenTranslation, SnackbarConstants.AnimateOutDuration, Easing.CubicIn);
                    Opacity = 0.0;
                    TranslationY = 0;
                }
                else
                {
                    Opacity = 0.0;
                }

                _closed?.Invoke();
            }
            finally
            {
                _hiding = false;
            }
        }

        private void Dismiss_Clicked(object sender, EventArgs e)
        {
            // Hide isn't awaited, so the message is sent before the slide-out ends.
            Hide();
            
            var messageService = ServiceLocator.Current.Resolve<IMessageService>();
            messageService.Send("AutoResetPulse");
        }

        private double GetOffscreenTranslateY()
        {
            // With Height 48, FromTop gives -48, just above the view; any other animation gives
            // 48, just below it.
            if (SnackbarController.Animation != SnackbarAnimation.FromTop)
                return Height;
            else
                return -Height;
        }
    }
}
