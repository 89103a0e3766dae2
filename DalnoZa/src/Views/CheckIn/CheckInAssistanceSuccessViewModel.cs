/*
 * Supplies the closing message and close action shown after check-in assistance. Init must run
 * first: it reads the first stored check-in configuration and sets Message to its completion text,
 * or to a localized default. The close command shows the main page through a navigator taken from
 * the service locator, with a busy flag guarding against re-entry.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class CheckInAssistanceSuccessViewModel : BaseViewModel
    {
        private string message;
        public string Message
        {
            get => message;
            protected set
            {
                // Ordinal comparison means only an exact character change raises a notification.
                if (string.Equals(message, value, System.StringComparison.Ordinal)) return;
                message = value;
                OnPropertyChanged(nameof(Message));
            }
        }

        private ICommand closeCommand;
        public ICommand CloseCommand
        {
            get => closeCommand;
            private set
            {
                if (Equals(closeCommand, value)) return;
                closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        private CheckInConfig config;
        private CheckInConfig Config
        {
            get => config;
            set
            {
                if (Equals(config, value)) return;
                config = value;
                OnPropertyChanged(nameof(Config));
            }
        }

        private bool isOtherBusy;
        public bool IsOtherBusy
        {
            get => isOtherBusy;
            private set
            {
                if (isOtherBusy == value) return;
                isOtherBusy = value;
                // IsBusy is computed from this flag, so its change is announced too for bindings
                // on IsBusy.
                OnPropertyChanged(nameof(IsBusy));
                OnPropertyChanged(nameof(IsOtherBusy));
            }
        }

        public bool IsBusy => IsOtherBusy;

        public CheckInAssistanceSuccessViewModel()
        {
            CloseCommand = new Command(() => { OnClose(); });
        }

        public void Init()
        {
            using (var dbContext = new DaldeVik())
            {
                // Read without change tracking because the context is disposed right after; with
                // no rows this yields null.
                Config = dbContext.CheckInConfigs.AsNoTracking().FirstOrDefault();
            }

            // A null config, or a null or empty text, both pick the default string.
            Message = string.IsNullOrEmpty(Config?.CheckInAssistanceCompletedText)
                ? Strings.CheckInAssistanceSuccessDefault
                : Config.CheckInAssistanceCompletedText;
        }

        private async Task OnClose()
        {
            // A second tap while navigation is running is ignored.
            if (IsBusy) return;
            IsOtherBusy = true;

            try
            {
                ServiceLocator.Current.Resolve<IMainPageNavigator>().Show();
            }
            finally
            {
                // Runs even if resolving or showing throws, so a later close is not blocked.
                IsOtherBusy = false;
            }
        }
    }
}
