/*
 * Drives the completion screen for check-in or check-out: once given a controller, it hides the
 * back button and home prompt and shows the matching completed text, and its OK command hands
 * control back to the controller.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class SuccessViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "success";

        private string _messageText;
        private ICommand _okCommand;

        #region Bindable Properties

        public string MessageText
        {
            get => _messageText;
            private set => SetProperty(ref _messageText, value);
        }

        public ICommand OkCommand
        {
            get => _okCommand;
            private set => SetProperty(ref _okCommand, value);
        }

        #endregion

        public SuccessViewModel()
        {
            OkCommand = new Command(() => OnOk());
        }

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);

            ShowBackButton = false;
            ShowHomePrompt = false;
            // When IsCheckIn is true this picks the check-in text; when it is false, the check-out
            // text.
            MessageText = Controller.IsCheckIn ? Config.CheckInCompletedText : Config.CheckOutCompletedText;
        }

        private void OnOk()
        {
            // A second tap while Success_Ok is still running is ignored, and the finally block
            // clears IsBusy even if that call throws.
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                Controller.Success_Ok();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
