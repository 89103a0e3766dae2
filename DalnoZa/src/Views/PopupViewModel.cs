/*
 * View model for popups whose CloseCommand closes the popup through the popup service passed to
 * SetPopupService. Until a service is set, running the command does nothing.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Services.Navigation;
using PropertyChanged;
using Xamarin.Forms;

namespace DalnoZa.Views
{
    public class PopupViewModel : BaseViewModel
    {
        private ICommand closeCommand;
        public ICommand CloseCommand
        {
            get => closeCommand;
            private set
            {
                if (Equals(closeCommand, value))
                {
                    return;
                }

                closeCommand = value;
                OnPropertyChanged();
            }
        }

        private IPopupService popupService;
        public IPopupService PopupService
        {
            get => popupService;
            private set
            {
                if (Equals(popupService, value))
                {
                    return;
                }

                popupService = value;
                OnPropertyChanged();
            }
        }

        public PopupViewModel()
        {
            // The command discards the task from OnClose, so a caller of the command cannot wait
            // for the close to finish.
            CloseCommand = new Command(() =>
            {
                OnClose();
            });
        }

        internal void SetPopupService(IPopupService popupService)
        {
            PopupService = popupService;
        }

        protected Task OnClose()
        {
            // With no popup service set, this returns null rather than a task.
            return PopupService?.Close();
        }
    }
}
