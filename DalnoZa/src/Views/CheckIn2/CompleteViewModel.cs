/*
 * Shows the message that ends a check-in or check-out and passes the user's OK back to the
 * controller. InitFromController picks the text, and OkCommand calls Controller.Complete_Ok under
 * the shared IsBusy guard.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    public class CompleteViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "complete";

        private string message;
        public string MessageText
        {
            get => message;
            private set
            {
                // Compares ordinally and returns early, so bound views are notified only when the
                // text really changes.
                if (string.Equals(message, value, StringComparison.Ordinal))
                    return;
                message = value;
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

        public CompleteViewModel() : base()
        {
            OkCommand = new Command(() => OnOk());
        }

        public override void InitFromController(ICheckInControllerOld controller)
        {
            base.InitFromController(controller);

            // Controller is available here only because the base call above sets it first; a null
            // Config leaves the message null.
            MessageText = Controller.IsCheckIn
                ? Config?.CheckInCompletedText
                : Config?.CheckOutCompletedText;
        }

        private void OnOk()
        {
            // Ignores repeated taps while a call is running; the finally block clears IsBusy even
            // if Complete_Ok throws.
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                Controller.Complete_Ok();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
