/*
 * Backs the reception-approval step of check-in. After the controller is supplied, the prompt is
 * taken from its configuration, and the first time the view appears an approval request is sent to
 * reception in the background. The entered password is checked against a securely stored value.
 * Back, approve and reject are passed straight to the controller.
 */
namespace DalnoZa.Views.CheckIn2
{
    using Data.Http;
    using Services;
    using System.Threading.Tasks;

    public class ReceptionApprovalViewModel : CheckInTemplatedViewModel
    {
        private string _promptText;
        public string PromptText
        {
            get => _promptText;
            private set => SetProperty(ref _promptText, value);
        }
        private string _receptionPassword;
        public string ReceptionPassword
        {
            get => _receptionPassword;
            set => SetProperty(ref _receptionPassword, value);
        }
        public ReceptionApprovalViewModel(ISettingsService settingsService)
        {
            _settingsService = settingsService;
            ReceptionPassword = string.Empty;
        }
        private readonly ISettingsService _settingsService;
        public override void InitFromController(ICheckInControllerOld controller)
        {
            base.InitFromController(controller);
            // Config is only read here, so the prompt is set once per InitFromController call.
            PromptText = Config.ReportToReceptionText;
        }
        private bool _hasNotifiedReception;
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The flag is set before sending, so later appearances of the same view never send a
            // second request.
            if (!_hasNotifiedReception)
            {
                _hasNotifiedReception = true;
                // The returned task is not awaited, so OnViewAppearing returns before the request
                // finishes.
                NotifyReception();
            }
        }
        private Task NotifyReception()
        {
            return Task.Run(() =>
            {
                CheckInApprovalRequestCommand command = ServiceLocator.Current.Resolve<CheckInApprovalRequestCommand>();
                command.Request = Controller.CreateApprovalRequestRequest();
                // Blocking here only holds a thread-pool thread, not the caller.
                command.Execute().GetAwaiter().GetResult();
            });
        }
        public async Task<bool> IsPasswordValid()
        {
            // Compares the stored secure setting with the typed text.
            return await _settingsService.GetSecure("receptionPassword") == ReceptionPassword;
        }
        public Task OnBack()
        {
            return Controller.ReceptionApproval_Back();
        }
        public Task OnApprove(string signatureBase64)
        {
            return Controller.ReceptionApproval_Approve(signatureBase64);
        }
        public Task OnReject(string signatureBase64)
        {
            return Controller.ReceptionApproval_Reject(signatureBase64);
        }
    }
}
