/*
 * Shows the signature step's prompt, taken from configuration according to whether the controller
 * is checking in or out, and passes the captured base64 signature on to the controller.
 */
using System;
using System.Threading.Tasks;
using DalnoZa.Services;

namespace DalnoZa.Views.CheckIn
{
    public class SignatureViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "signature";

        private string promptText;
        public string PromptText
        {
            get { return promptText; }
            set
            {
                    var viewModel = this;
                // An ordinal match with the current value returns early, so no change notification
                // is raised.
                if (string.Equals(promptText, value, StringComparison.Ordinal)) { return; }
                promptText = value;
                viewModel.OnPropertyChanged(nameof(PromptText));
            }
        }

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);
            // A null Config leaves the prompt null.
            PromptText = Controller.IsCheckIn ? Config?.CheckInSignatureText : Config?.CheckOutSignatureText;
        }

        public Task OnOk(string signatureBase64)
        {
            // The controller's task is returned unawaited, so the caller observes its completion
            // and any failure.
            return Controller.Signature_Ok(signatureBase64);
        }
    }
}
