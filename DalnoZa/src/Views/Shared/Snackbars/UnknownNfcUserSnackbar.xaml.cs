/*
 * Shows a snackbar for an NFC tag that has no known user, then closes itself. Initialize pins the
 * view to the top or bottom edge, stores the tag id and close callback, and makes it invisible.
 * Show slides it in and starts a one-shot timer. When that timer fires, Hide runs on the main
 * thread. Hide slides the view out and invokes the callback. The register button hides at once,
 * then sends "NfcRegisterRequested" with the tag id.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Snackbars
{
    public partial class UnknownNfcUserSnackbar : Grid, ISnackbar
    {
        private string _nfcTagId;
        private Action _closed;
        private Timer _timer;
        private bool _hiding;
        /// <summary>
        /// These flags make a repeated Show or Hide return at once while one is already running.
        /// Each is reset in finally, even if an animation throws.
        /// </summary>
        private bool _showing;

        public int IntervalMs
        {
            get { return _intervalMs; }
            set
            {
                if (_intervalMs == value) return;
                _intervalMs = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// The default is 10000 ms, so the snackbar hides itself after 10 seconds.
        /// </summary>
        int _intervalMs = 10000;

        public UnknownNfcUserSnackbar()
        {
            InitializeComponent();
        }

        public void Initialize(string nfcTagId, Action closed)
        {
            VerticalOptions = SnackbarController.Animation == SnackbarAnimation.FromTop 
                ? LayoutOptions.Start 
                : LayoutOptions.End;
            Padding = SnackbarController.Padding;

            _nfcTagId = nfcTagId;
            _closed = closed;

            Opacity = 0;
        }

        public async Task Show(bool animate = true)
        {
            if (_showing) return;
            _showing = true;

            try
            {
                if (animate)
                {
                    TranslationY = GetOffscreenTranslateY();
                    Opacity = 1;
                    await this.TranslateYTo(0, SnackbarConstants.AnimateInDuration, Easing.CubicOut);
                }
                else
                {
                    Opacity = 1;
                }

                StartTimer();
            }
            finally
            {
                _showing = false;
            }
        }

        void StartTimer()
        {
            // Only one timer can exist, so a second Show keeps the first due time.
            if (_timer != null) return; 

            var due = TimeSpan.FromMilliseconds(IntervalMs);
            // A period of -1 ms turns off repeating, so OnTimer fires once.
            var period = TimeSpan.FromMilliseconds(-1);
            _timer = new Timer(OnTimer, null, due, period);
        }

        void StopTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }

        void OnTimer(object state)
        {
            // This runs on a thread-pool thread. Clearing _timer lets a later Show start a new
            // one.
            _timer?.Dispose();
            _timer = null;

            Device.BeginInvokeOnMainThread(() =>
            {
                Hide();
            });
        }

        public async Task Hide(bool animate = true)
        {
            if (_hiding) return;
            _hiding = true;

            try
            {
                // Stopping the timer first stops a pending tick from calling Hide a second time.
                StopTimer();

                if (animate)
                {
                    var translateY = GetOffscreenTranslateY();
                    await this.TranslateYTo(translateY, SnackbarConstants.AnimateOutDuration, Easing.CubicIn);
                    Opacity = 0;
                    // Opacity is set to 0 before the view moves back, so it does not show at its
                    // resting place.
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

        async void Register_Clicked(object sender, EventArgs e)
        {
            // The close callback runs before the registration message is sent.
            await Hide(false);

            ServiceLocator.Current.Resolve<IMessageService>().Send("NfcRegisterRequested", _nfcTagId);
        }

        double GetOffscreenTranslateY()
        {
            // The view moves by its own height, for example -80 from the top or 80 from the
            // bottom.
            return SnackbarController.Animation == SnackbarAnimation.FromTop
                ? -Height
                : Height;
        }
    }
}
