/*
 * Holds the badge number typed during manual check-in and passes it to the check-in controller
 * when OK is pressed. After the base class receives the controller, the text is seeded from the
 * controller's stored value, and the OK handler sends the trimmed text back, with the busy flag
 * blocking overlapping submissions.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class ManualBadgeNoViewModel : CheckInTemplatedViewModel
    {
        #region Public consts

        public const string Id = "manual_badge_no";

        #endregion

        #region Private members

        private string _badgeNo;
        private ICommand _okCommand;

        #endregion

        #region Public properties

        public string BadgeNo
        {
            get => _badgeNo;
            set
            {
                // Skips the change notification when the value is unchanged, including when both
                // values are null.
                if (string.Equals(_badgeNo, value))
                    return;
                _badgeNo = value;
                OnPropertyChanged(nameof(BadgeNo));
            }
        }

        public ICommand OkCommand
        {
            get => _okCommand;
            private set
            {
                if (Equals(_okCommand, value))
                    return;
                _okCommand = value;
                OnPropertyChanged(nameof(OkCommand));
            }
        }

        #endregion

        #region Constructor

        public ManualBadgeNoViewModel()
        {
            // The command does not await the returned task, so the busy check in OnOk is what
            // ignores repeated taps while a call is pending.
            OkCommand = new Command(() => OnOk());
        }

        #endregion

        #region Public methods

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);
            // A missing controller or stored value leaves the entry empty instead of null.
            BadgeNo = Controller?.ManualBadgeNo ?? string.Empty;
        }

        #endregion

        #region Command handlers

        private async Task OnOk()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // A null entry is passed on as null; otherwise surrounding whitespace is removed
                // first.
                await Controller.ManualBadgeNo_Ok(BadgeNo?.Trim());
            }
            finally
            {
                // Clearing the flag in finally re-enables OK even when the controller call throws.
                IsBusy = false;
            }
        }

        #endregion
    }
}
