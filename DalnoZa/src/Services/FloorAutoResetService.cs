using DalnoZa.Data.Sql;
using DalnoZa.Services.Navigation;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using Xamarin.Essentials;

namespace DalnoZa.Services
{
    /// <summary>
    /// Returns the floor display to its main page and signs the badge user out after the floor
    /// config's AutoResetSecs without a pulse. Touches on the plan and "AutoResetPulse" messages
    /// are pulses.
    /// </summary>
    public class FloorAutoResetService : IFloorAutoResetService
    {
        private readonly IMessageService _messageService;
        private readonly TimeSpan TwoSeconds = TimeSpan.FromSeconds(2);
        private TimeSpan _resetInterval;
        private DateTime? _lastPulseUtc;
        private System.Threading.Timer _timer;

        public FloorAutoResetService(IMessageService messageService)
        {
            _messageService = messageService;
        }

        public void Start()
        {
            if (_timer != null)
            {
                return;
            }

            RefreshConfig();
            _messageService.Subscribe(this, "AutoResetPulse", Pulse);
            _messageService.Subscribe(this, "SyncComplete", RefreshConfig);
            _timer = new System.Threading.Timer(OnTimer, null, TwoSeconds, TwoSeconds);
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

        public void Pulse()
        {
            _lastPulseUtc = DateTime.UtcNow;
        }

        private void RefreshConfig()
        {
            using (var context = new DaldeVik())
            {
                // No config row or zero seconds turns the reset off.
                var secs = context.FloorConfigs.AsNoTracking().Select(c => c.AutoResetSecs).FirstOrDefault();
                _resetInterval = TimeSpan.FromSeconds(secs);
            }
        }

        private void OnTimer(object state)
        {
            if (_resetInterval == TimeSpan.Zero || !_lastPulseUtc.HasValue || _lastPulseUtc.Value.Add(_resetInterval) >= DateTime.UtcNow)
            {
                return;
            }

            // Cleared first, so one idle period resets once.
            _lastPulseUtc = null;
            ServiceLocator.Current.Resolve<IFloorNfcUserHandler>().SignOutNfcUser(sourceAutoReset: true).ContinueWith(_ =>
                MainThread.BeginInvokeOnMainThread(() => ServiceLocator.Current.Resolve<IMainPageNavigator>().Show()));
        }
    }
}
