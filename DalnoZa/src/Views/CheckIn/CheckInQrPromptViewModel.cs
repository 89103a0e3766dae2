/*
 * Drives a yes/no prompt asking whether the user has a QR code in hand. Yes hands off to the
 * controller's scan check-in and No to its no-QR check-in; both share the IsBusy flag, so a tap
 * while either call is running does nothing.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{

    // When a QR is expected, like when doing new checkin, this prompt is shown to determine whether a QR is actually in hand or not.
    public class CheckInQrPromptViewModel : CheckInTemplatedViewModel
    {

        string _promptText;
        public string PromptText
        {
            get => _promptText;
            private set => SetProperty(ref _promptText, value);
        }

        ICommand _yesCommand;
        public ICommand YesCommand
        {
            get => _yesCommand;
            private set => SetProperty(ref _yesCommand, value);
        }

        ICommand _noCommand;
        public ICommand NoCommand
        {
            get => _noCommand;
            private set => SetProperty(ref _noCommand, value);
        }

        public CheckInQrPromptViewModel()
        {
            YesCommand = new Command(() => OnYes());
            NoCommand = new Command(() => OnNo());
        }

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);

            // Set here rather than in the constructor, once the controller has been passed to the
            // base.
            PromptText = "Do you have a QR code?";
        }

        async Task OnNo()
        {
            // Ignores taps while either handler is still awaiting the controller.
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;

            try
            {
                await Controller.QrPrompt_No_CheckIn();
            }
            finally
            {
                // Cleared in finally so a throwing controller call still leaves both buttons
                // usable.
                IsBusy = false;
            }
        }

        async Task OnYes()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;

            try
            {
                await Controller.QrScan_CheckIn();
            }
            finally
            {
                IsBusy = false;
            }
        }


    }
}
