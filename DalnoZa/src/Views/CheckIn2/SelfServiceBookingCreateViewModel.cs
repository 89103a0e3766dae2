/*
 * Submits a self-service visitor booking once, using the visitor details held by the check-in
 * controller, and shows either a creating message or an error. When the view first appears, it
 * resolves a booking-create command, fills the request from the controller and awaits it. An OK
 * response with a body passes the booking visitor id to the controller. Any other result replaces
 * the creating message with the error message. The back command hands off to the controller,
 * guarded by IsBusy.
 */
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using Xamarin.Forms;
// ReSharper disable InconsistentlySynchronizedField
// ReSharper disable InvertIf
// ReSharper disable UseNullPropagation
// ReSharper disable ConvertInstanceofToNull

namespace DalnoZa.Views.CheckIn2
{
    public class SelfServiceBookingCreateViewModel : CheckInTemplatedViewModel
    {
        private bool _showCreatingMessage;
        private bool _showErrorMessage;
        private ICommand _backCommand;
        public bool ShowCreatingMessage { get { return _showCreatingMessage; } private set { if (_showCreatingMessage == value) { return; } _showCreatingMessage = value; OnPropertyChanged(nameof(ShowCreatingMessage)); } }
        public bool ShowErrorMessage { get { return _showErrorMessage; } private set { if (_showErrorMessage == value) { return; } _showErrorMessage = value; OnPropertyChanged(nameof(ShowErrorMessage)); } }
        public ICommand BackCommand { get { return _backCommand; } private set { if (Equals(_backCommand, value)) { return; } _backCommand = value; OnPropertyChanged(nameof(BackCommand)); } }

        /// <summary>
        /// Set before the request starts, so a later OnViewAppearing call skips it.
        /// </summary>
        private bool _hasCalledBookingCreate;

        public SelfServiceBookingCreateViewModel()
        {
            // The view starts in the creating state because the request begins as soon as the view
            // appears.
            ShowCreatingMessage = true;

            BackCommand = new Command(() => { OnBack(); });
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Returning to this view does not send a second booking request.
            if (!_hasCalledBookingCreate)
            {
                _hasCalledBookingCreate = true;
                CallBookingCreate();
            }
        }

        private async Task CallBookingCreate()
        {
            var command = ServiceLocator.Current.Resolve<CheckInBookingCreateCommand>();

            command.Request = new CheckInBookingCreateCommand.RequestModel
            {
                VisitorFirstname = Controller.VisitorFirstname,
                VisitorSurname = Controller.VisitorSurname,
                VisitorCompany = Controller.VisitorCompany,
                VisitorMobile = Controller.VisitorMobile,
                HostUserId = Controller.HostUserId,
                VisitorType = Controller.VisitorTypeID,
                VisitorLocation = Controller.VisitorLocationID,
            };

            await command.Execute();

            // A non-OK status and a missing body are both treated as failure. On success,
            // ShowCreatingMessage stays true while the controller moves on.
            if (command.ResponseStatusCode != HttpStatusCode.OK || command.Response == null)
            {
                ShowCreatingMessage = false;
                ShowErrorMessage = true;
                return;
            }

            await Controller.SelfServiceBookingCreate_Success(command.Response.BookingVisitorId);
        }

        private async Task OnBack()
        {
            // Ignores repeated taps while a back navigation is running. The finally block clears
            // the flag even if the controller call throws.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                await Controller.SelfServiceBookingCreate_Back();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
