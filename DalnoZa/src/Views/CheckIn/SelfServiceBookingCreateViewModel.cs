/*
 * Submits a self-service visitor booking when its check-in screen first appears. It builds a
 * CheckInBookingCreateCommand request from the visitor details held on the shared Controller and
 * executes it. It then either passes the new booking visitor id to the Controller or shows an
 * error alert. A one-shot flag and IsBusy together keep the request from being sent twice.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using System.Threading.Tasks;
using DalnoZa.Resources;
using DalnoZa.Services;
using System.Net;

namespace DalnoZa.Views.CheckIn
{
	public class SelfServiceBookingCreateViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "createbooking_save";

        /// <summary>
        /// Set before the call starts, so later appearances of the same view instance never send
        /// the booking again.
        /// </summary>
        bool _hasCalledBookingCreate = false;

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            if (!_hasCalledBookingCreate)
            {
                _hasCalledBookingCreate = true;
                // The task is started without being awaited, so OnViewAppearing returns while the
                // request is still running.
                CallBookingCreate();
            }
        }

        ////////////////////////////////////////////////////////////////

        async Task CallBookingCreate()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                var command = ServiceLocator.Current.Resolve<CheckInBookingCreateCommand>();

                command.Request = new CheckInBookingCreateCommand.RequestModel
                {
                    VisitorFirstname = Controller.VisitorFirstname,
                    VisitorSurname = Controller.VisitorSurname,
                    VisitorCompany = Controller.VisitorCompany,
                    VisitorMobile = Controller.VisitorMobile,
                    VisitorEmail = Controller.VisitorEmail,
                    HostUserId = Controller.HostUserId,
                    VisitorType = Controller.VisitorTypeID,
                    VisitorLocation = Controller.VisitorLocationID,
                    VisitorNationalityID = Controller.VisitorNationalityID,
                    VisitorNationality = Controller.VisitorNationality,
                    VisitorCitizenshipID = Controller.VisitorCitizenshipID,
                    VisitorCitizenship = Controller.VisitorCitizenship
                };

                await command.Execute();

                // Both conditions must hold; an OK status with a null body, or any other status,
                // goes to the error branch.
                if (command.ResponseStatusCode == HttpStatusCode.OK && command.Response != null)
                {
                    await Controller.SelfServiceBookingCreate_Success(command.Response.BookingVisitorId);
                }
                else
                {
                    // The app is reset only when the alert returns true; otherwise the screen
                    // stays as it is.
                    if (await Controller.DisplayAlert(
                        Strings.CheckInActivitySaveErrorTitle,
                        Strings.CheckInActivitySaveErrorMessage,
                        Strings.Dialog_OkButton))
                    {
                        await Controller.ResetApp();
                    }
                }
            }
            finally
            {
                // Runs even if Execute or a Controller call throws, so IsBusy is never left set.
                IsBusy = false;
            }
        }
    }
}
