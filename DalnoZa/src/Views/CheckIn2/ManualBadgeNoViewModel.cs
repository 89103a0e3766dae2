/*
 * Collects a badge number the user types in and sends it to the controller, or steps back. BadgeNo
 * is seeded from Controller.ManualBadgeNo when the view model is initialised and then follows the
 * bound entry. The OK and Back commands share IsBusy, so only one controller call runs at a time.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    public class ManualBadgeNoViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "manual_badge_no";

        private string badgeNo;
        public string BadgeNo
        {
            get => badgeNo;
            set
            {
                if (string.Equals(badgeNo, value, StringComparison.Ordinal))
                    return;
                badgeNo = value;
                OnPropertyChanged();
            }
        }

        private ICommand okCommand;
        public ICommand OkCommand
        {
            get => okCommand;
            private set
            {
                if (Equals(okCommand, value))
                    return;
                okCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand backCommand;
        public ICommand BackCommand
        {
            get => backCommand;
            private set
            {
                if (Equals(backCommand, value))
                    return;
                backCommand = value;
                OnPropertyChanged();
            }
        }

        public ManualBadgeNoViewModel() : base()
        {
            // The lambdas drop the returned Task, so Execute returns at the first await while
            // IsBusy stays true until the controller call completes.
            OkCommand = new Command(() => OnOk());
            BackCommand = new Command(() => OnBack());
        }

        public override void InitFromController(ICheckInControllerOld controller)
        {
            base.InitFromController(controller);
            // A null Controller or a null stored number both give an empty string, so the entry
            // never binds to null.
            BadgeNo = Controller?.ManualBadgeNo ?? string.Empty;
        }

        private async Task OnBack()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                await Controller.ManualBadgeNo_Back();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnOk()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                // Leading and trailing spaces are removed, e.g. " 1234 " is sent as "1234"; a null
                // BadgeNo is passed on as null.
                await Controller.ManualBadgeNo_Ok(BadgeNo?.Trim());
            }
            finally
            {
                // Clearing IsBusy in finally keeps OK and Back usable again even when the
                // controller call throws.
                IsBusy = false;
            }
        }
    }
}
