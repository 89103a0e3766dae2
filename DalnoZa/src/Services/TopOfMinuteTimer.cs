/*
 * Sends "TopOfMinuteElapsed" about two seconds after each UTC minute starts, using a one-shot
 * Timer that re-arms itself from its callback. Start is ignored while the timer is running, and
 * Stop disposes it.
 */
using System;
using System.Threading;

namespace DalnoZa.Services
{
    public class TopOfMinuteTimer : ITopOfMinuteTimer
    {
        private const int SecondsPerMinute = 60;
        private const int MinimumFirstIntervalInSecs = 15;
        /// <summary>
        /// A period of -1 ms disables repeating, so each firing has to be scheduled explicitly.
        /// </summary>
        private static readonly TimeSpan RepeatDisabled = TimeSpan.FromMilliseconds(-1);

        private readonly IMessageService _messageService;
        private Timer _timer;

        public TopOfMinuteTimer(IMessageService messageService)
        {
            _messageService = messageService;
        }

        public void Start()
        {
            if (_timer != null)
                return;

            // Example: at second 50 the wait is 60-50+2 = 12 s, which is below 15, so it grows to
            // 72 s; at second 10 it is 52 s. The first message is therefore always at least 15 s
            // away.
            var firstInterval = TimeSpan.FromSeconds(SecondsPerMinute - DateTime.UtcNow.Second + 2);
            if (firstInterval.TotalSeconds < MinimumFirstIntervalInSecs)
                firstInterval = firstInterval.Add(TimeSpan.FromMinutes(1));

            _timer = new Timer(OnTimer, null, firstInterval, RepeatDisabled);
        }

        public void Stop()
        {
            if(_timer == null)
                return;

            _timer.Dispose();
            _timer = null;
        }

        private void OnTimer(object state)
        {
            _messageService.Send("TopOfMinuteElapsed");
            ScheduleNextCall();
        }

        private void ScheduleNextCall() 
        {
            if (_timer == null)
                return;

            // Unlike Start, no minimum applies here; firing at second 2 gives a 60 s wait.
            var newInterval = TimeSpan.FromSeconds(SecondsPerMinute - DateTime.UtcNow.Second + 2);
            _timer?.Change(newInterval, RepeatDisabled);
        }
    }
}
