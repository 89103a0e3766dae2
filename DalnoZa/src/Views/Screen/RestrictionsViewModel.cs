/*
 * A view model for a screen that shows a list of restrictions and a message picked by service
 * type, then returns to the root page when the user closes it or after thirty seconds. Init must
 * be called with an InitObj before the screen is used; it turns the HTML-like description into
 * plain lines. Appearing starts a one-shot close timer and disappearing disposes it. The close
 * command and the timer both go through OnClose, which uses IsBusy to ignore a second close
 * request while one is running.
 */
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.Screen
{
    public class RestrictionsViewModel : BaseViewModel
    {
        readonly TimeSpan ThirtySeconds = TimeSpan.FromSeconds(30);
        /// <summary>
        /// A period of -1 ms disables repeating, so the timer fires only once.
        /// </summary>
        readonly TimeSpan RepeatDisabled = TimeSpan.FromMilliseconds(-1);

        Timer _timer;

        ICommand _closeCommand;
        string _message;
        string[] _restrictions;
        bool _isBusy;

        public RestrictionsViewModel()
        {
            CloseCommand = new Command(() => { OnClose(); });
        }

        #region Properties

        public ICommand CloseCommand
        {
            get { return _closeCommand; }
            private set { if (Equals(_closeCommand, value)) { return; } _closeCommand = value; RaisePropertyChanged(nameof(CloseCommand)); }
        }

        public string Message
        {
            get { return _message; }
            private set { if (string.Equals(_message, value)) { return; } _message = value; RaisePropertyChanged(nameof(Message)); }
        }

        public string[] Restrictions
        {
            get { return _restrictions; }
            private set { if (Equals(_restrictions, value)) { return; } _restrictions = value; RaisePropertyChanged(nameof(Restrictions)); }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            private set { if (_isBusy == value) { return; } _isBusy = value; RaisePropertyChanged(nameof(IsBusy)); }
        }

        #endregion

        public void Init(InitObj initObj)
        {
            Restrictions = FormatRestrictions(initObj.Description);
            Message = initObj.ServiceType == ServiceType.Desk ? Strings.Restrictions_MessageLabel_Desk : Strings.Restrictions_MessageLabel_Room;
        }

        #region ViewLifeCycle

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            InitCloseTimer();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            CancelCloseTimer();
        }

        #endregion

        #region Timer

        void InitCloseTimer()
        {
            // Disposing any earlier timer first means appearing again restarts the 30-second
            // countdown instead of leaving two timers running.
            _timer?.Dispose();
            // The timer callback runs off the UI thread, so OnClose is marshaled to the main
            // thread before it changes bound properties and navigates.
            _timer = new Timer(_ => Device.BeginInvokeOnMainThread(() => { OnClose(); }), null, ThirtySeconds, RepeatDisabled);
        }

        void CancelCloseTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }

        #endregion

        #region Actions

        async Task OnClose()
        {
            if (IsBusy == true) { return; }
            IsBusy = true;
            try
            {
                // Stopping the timer here keeps it from firing later, after the user has already
                // closed the screen.
                CancelCloseTimer();
                await Navigator.CloseToRoot();
            }
            finally
            {
                // IsBusy is reset even if navigation throws, so later close requests are not
                // blocked.
                IsBusy = false;
            }
        }

        string[] FormatRestrictions(string restrictions)
        {
            // Null or empty input gives an empty array rather than null.
            if (string.IsNullOrEmpty(restrictions)) { return Array.Empty<string>(); }

            var linebreak = "\n";
            restrictions = restrictions.Replace("<li>", linebreak);
            restrictions = restrictions.Replace("</li>", linebreak);
            restrictions = restrictions.Replace("<ul>", "");
            restrictions = restrictions.Replace("<ul style='margin-left:20px;'>", "");
            restrictions = restrictions.Replace("</ul>", "");
            restrictions = restrictions.Replace("<br/>", linebreak);
            restrictions = restrictions.Replace("<br />", linebreak);
            // This matches the literal backslash-r-backslash-n text, not a real CR/LF pair.
            restrictions = restrictions.Replace("\\r\\n", linebreak);

            // For example, "<ul><li>A</li><li>B</li></ul>" becomes "\nA\n\nB\n" and splits to
            // ["A","B"]; entries that contain only spaces are kept.
            return restrictions.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        #endregion

        #region Objects

        public class InitObj
        {
            public string Description { get; set; }
            public ServiceType ServiceType { get; set; }
        }

        #endregion
    }
}
