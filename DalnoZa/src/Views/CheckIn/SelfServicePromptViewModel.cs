/*
 * Backs a check-in yes/no prompt. On initialization from the controller it picks the prompt text,
 * and its two commands pass the answer on to the controller. IsBusy makes a second tap while a
 * call is pending do nothing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class SelfServicePromptViewModel : CheckInTemplatedViewModel
    {
        private string _promptText;
        private ICommand _yesCommand;
        private ICommand _noCommand;

        public string PromptText
        {
            get => _promptText;
            private set
            {
                // Ordinal comparison skips the change notification when the text is unchanged.
                if (string.Equals(_promptText, value, StringComparison.Ordinal))
                    return;

                _promptText = value;
                OnPropertyChanged(nameof(PromptText));
            }
        }

        public ICommand YesCommand
        {
            get => _yesCommand;
            private set
            {
                if (Equals(_yesCommand, value))
                    return;

                _yesCommand = value;
                OnPropertyChanged(nameof(YesCommand));
            }
        }

        public ICommand NoCommand
        {
            get => _noCommand;
            private set
            {
                if (Equals(_noCommand, value))
                    return;

                _noCommand = value;
                OnPropertyChanged(nameof(NoCommand));
            }
        }

        public SelfServicePromptViewModel()
        {
            // The command runs OnYes without awaiting its task, so it returns as soon as the
            // handler reaches its first await.
            YesCommand = new Command(() => OnYes());
            NoCommand = new Command(() => OnNo());
        }

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);
            // A null Config or a null or empty configured text both fall back to the resource
            // string. For example, a null Config makes Config?.CheckInSelfServiceText null, so
            // IsNullOrEmpty is true.
            PromptText = string.IsNullOrEmpty(Config?.CheckInSelfServiceText)
                ? Resources.Strings.CheckInSelfServicePrompt
                : Config.CheckInSelfServiceText;
        }

        private async Task OnNo()
        {
            // A tap while a call is pending is dropped, not queued.
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Controller.SelfServicePrompt_No();
            }
            finally
            {
                // Resetting in finally keeps a failed controller call from leaving the prompt
                // stuck busy.
                IsBusy = false;
            }
        }

        private async Task OnYes()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await Controller.SelfServicePrompt_Yes();
            }
            finally
            {
                // Same guard as OnNo, so a throwing SelfServicePrompt_Yes still clears IsBusy.
                IsBusy = false;
            }
        }
    }
}
