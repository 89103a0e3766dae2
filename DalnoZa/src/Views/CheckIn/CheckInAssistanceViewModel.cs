/*
 * View model for a check-in assistance dialog. Accept sends an "AutoResetPulse" message, resolves
 * and runs a request command, and opens a success view only when the response is HTTP 200 OK.
 * Close sends the same message and navigates back to the root. Both handlers share the IsBusy
 * flag, so a tap on either command while one is running returns at once.
 */
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class CheckInAssistanceViewModel : BaseViewModel
    {
        /// <summary>
        /// 350d converts implicitly to an absolute GridLength; the setter is private and nothing in
        /// this class changes it.
        /// </summary>
        private GridLength _dialogHeight = 350d;
        private ICommand _closeCommand;
        private ICommand _acceptCommand;
        private bool _isBusy;

        public GridLength DialogHeight
        {
            get => _dialogHeight;
            private set
            {
                if (_dialogHeight.Equals(value)) return;
                _dialogHeight = value;
                OnPropertyChanged(nameof(DialogHeight));
            }
        }

        public ICommand CloseCommand
        {
            get => _closeCommand;
            private set
            {
                if (Equals(_closeCommand, value)) return;
                _closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        public ICommand AcceptCommand
        {
            get => _acceptCommand;
            private set
            {
                if (Equals(_acceptCommand, value)) return;
                _acceptCommand = value;
                OnPropertyChanged(nameof(AcceptCommand));
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            private set
            {
                if (_isBusy == value) return;
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public CheckInAssistanceViewModel()
        {
            // The lambdas start the async handlers without awaiting them, so a second tap can
            // arrive mid-run; the IsBusy check at the top of each handler is what turns it away.
            AcceptCommand = new Command(() => { OnAccept(); });
            CloseCommand = new Command(() => { OnClose(); });
        }

        async Task OnAccept()
        {
            if (IsBusy) return;
            IsBusy = true;
            
            try
            {
                MessageService.Send("AutoResetPulse");
                var command = ServiceLocator.Current.Resolve<CheckInAssistanceRequestCommand>();
                await command.Execute();
                
                // Any other status leaves the dialog where it is, with no navigation and no
                // message to the user.
                if (command.ResponseStatusCode == HttpStatusCode.OK)
                {
                    await this.Navigator.Show<CheckInAssistanceSuccessViewModel>(null);
                }
            }
            finally
            {
                // Because this runs in finally, IsBusy is cleared even if the request or
                // navigation throws, so both commands respond again.
                IsBusy = false;
            }
        }

        async Task OnClose()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                MessageService.Send("AutoResetPulse");
                await Navigator.CloseToRoot();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
