/*
 * View model for the check-in step that asks the visitor to wait at reception. Once the controller
 * is supplied through InitFromController, it fills the title and prompt from the configuration or
 * from default strings. The OK command hands control back to the controller, and IsBusy lets only
 * one call run at a time.
 */
using System;
using System.Threading.Tasks;
using DalnoZa.Resources;
using DalnoZa.Views.CheckIn;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class VisitorWaitReceptionViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "wait_reception";

        private string _TitleText;
        public string TitleText
        {
            get => _TitleText;
            private set
            {
                // The ordinal comparison skips the change notification when the text is unchanged,
                // so bindings refresh only on a real change.
                if (String.Equals(_TitleText, value, StringComparison.Ordinal))
                    return;

                _TitleText = value;
                OnPropertyChanged(nameof(TitleText));
            }
        }

        private string _PromptText;
        public string PromptText
        {
            get => _PromptText;
            private set
            {
                if (String.Equals(_PromptText, value, StringComparison.Ordinal))
                    return;

                _PromptText = value;
                OnPropertyChanged(nameof(PromptText));
            }
        }

        private System.Windows.Input.ICommand _OkCommand;
        public System.Windows.Input.ICommand OkCommand
        {
            get => _OkCommand;
            private set
            {
                if (Object.Equals(_OkCommand, value))
                    return;

                _OkCommand = value;
                OnPropertyChanged(nameof(OkCommand));
            }
        }

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);

            // The base call runs first and Config is read afterwards; a missing config or an empty
            // text falls back to the built-in string.
            TitleText = String.IsNullOrEmpty(Config?.ReportToReceptionText) ? Strings.ThankYou : Config.ReportToReceptionText;
            PromptText = String.IsNullOrEmpty(Config?.WaitAtReceptionText) ? Strings.CheckInReceptionPrompt : Config.WaitAtReceptionText;
        }

        public VisitorWaitReceptionViewModel()
        {
            OkCommand = new Command(() => OnOk());
        }

        async Task OnOk()
        {
            // Taps that arrive while a call is still being awaited return at once instead of
            // calling the controller again.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                await Controller.ReceptionWait_Ok();
            }
            finally
            {
                // IsBusy is cleared in finally, so the command works again even when the
                // controller call throws.
                IsBusy = false;
            }
        }
    }
}
