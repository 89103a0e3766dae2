/*
 * Returns the app to the main page after a period of inactivity. "AutoResetPulse" messages record
 * activity, and a two-second timer compares the last pulse with a timeout read from the database.
 * Near the end it sends one countdown snackbar, then shows the main page. "SyncComplete" re-reads
 * the timeout, and the pulse state is shared between the message handlers and the timer callback,
 * which runs on a pool thread.
 */
using DalnoZa.Data.Sql;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared.Snackbars;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using Xamarin.Essentials;

namespace DalnoZa.Services
{
    public class CheckInAutoResetService : ICheckInAutoResetService
    {
        private readonly IMessageService _messageService;
        private readonly IMainPageNavigator _mainPageNavigator;
        /// <summary>
        /// Used as both the first-tick delay and the tick period, so a reset fires up to about two
        /// seconds after the timeout expires.
        /// </summary>
        private readonly TimeSpan TwoSeconds = TimeSpan.FromSeconds(2);
        private TimeSpan _resetInterval;
        private TimeSpan _warningInterval;
        private int _warningIntervalSecs;
        /// <summary>
        /// Null means no inactivity is being timed, and the timer does nothing until a pulse sets
        /// it.
        /// </summary>
        private DateTime? _lastPulseUtc;
        /// <summary>
        /// Makes the countdown snackbar go out once per pulse; each pulse and each reset clears it.
        /// </summary>
        private bool _sentCountdownMessage;
        private System.Threading.Timer _timer;

        public CheckInAutoResetService(IMessageService messageService, IMainPageNavigator mainPageNavigator)
        {
            _messageService = messageService;
            _mainPageNavigator = mainPageNavigator;
        }

        public void Start()
        {
            // Calling Start twice keeps the first timer and avoids duplicate subscriptions.
            if (_timer != null)
            {
                return;
            }
            
            // Loaded before the timer exists so that the first tick already sees the timeout.
            RefreshConfig();

            _messageService.Subscribe<bool?>(this, "AutoResetPulse", (bool? clear) =>
            {
                Pulse(clear);
            });

            _messageService.Subscribe(this, "SyncComplete", () =>
            {
                RefreshConfig();
            });

            _timer = new System.Threading.Timer(OnTimer, state: null, TwoSeconds, TwoSeconds);
        }

        public void Stop()
        {
            if (_timer == null)
            {
                return;
            }

            _timer.Dispose();
            _timer = null;
            _messageService.Unsubscribe(this, "AutoResetPulse");
            _messageService.Unsubscribe(this, "SyncComplete");
        }

        private void RefreshConfig()
        {
            using (var dbc = new DaldeVik())
            {
                var config = dbc.CheckInConfigs
                    .Select(c => new { c.TimeoutSeconds })
                    .AsNoTracking()
                    .FirstOrDefault();

                var timeoutSeconds = config?.TimeoutSeconds ?? 0;

                // A missing config row or a zero timeout leaves every interval at zero, which
                // OnTimer treats as disabled.
                if (timeoutSeconds == 0)
                {
                    _resetInterval = TimeSpan.Zero;
                    _warningIntervalSecs = 0;
                    _warningInterval = TimeSpan.Zero;
                    return;
                }

                _resetInterval = TimeSpan.FromSeconds(timeoutSeconds);
                // The warning lead grows with the timeout: 30 s gives 10 s of warning starting at
                // 20 s, 60 s gives 15 s starting at 45 s, and 120 s gives 30 s starting at 90 s.
                _warningIntervalSecs = timeoutSeconds < 40 ? 10 : timeoutSeconds < 90 ? 15 : 30;
                _warningInterval = TimeSpan.FromSeconds(timeoutSeconds - _warningIntervalSecs);
            }
        }

        private void OnTimer(object state)
        {
            if (_resetInterval == TimeSpan.Zero)
            {
                return;
            }

            var nowUtc = DateTime.UtcNow;
            // Read once: a pulse on the UI thread may clear the field while this callback runs.
            var lastPulseUtc = _lastPulseUtc;

            if (lastPulseUtc.HasValue)
            {
                // The reset is checked before the warning; once it fires, the pulse time is
                // cleared, so nothing more happens until the next pulse.
                if (lastPulseUtc.Value.Add(_resetInterval) < nowUtc)
                {
                    _lastPulseUtc = null;
                    _sentCountdownMessage = false;

                    // Navigation touches the UI, so it is marshalled off the timer thread.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        _mainPageNavigator.Show();
                    });
                    return;
                }
            }

            if (!_sentCountdownMessage && lastPulseUtc.HasValue)
            {
                if (lastPulseUtc.Value.Add(_warningInterval) < nowUtc)
                {
                    _sentCountdownMessage = true;
                    var payload = new ShowSnackbarPayload(ShowSnackbarPayload.AutoResetCountdown, _warningIntervalSecs);
                    _messageService.Send("ShowSnackbar", payload);
                    return;
                }
            }
        }

        private void Pulse(bool? clear)
        {
            // A pulse carrying true stops timing entirely; any other value, including null,
            // restarts the countdown from now.
            _lastPulseUtc = clear == true ? null : (DateTime?)DateTime.UtcNow;
            _sentCountdownMessage = false;
        }
    }
}
