/*
 * Declares the legacy flow that the CheckIn2 pages call. Getters expose the visitor's answers so
 * far, and most steps pair an _Ok or _Accept handler with a _Back handler. Pages read earlier
 * answers through the getters; BadgePrintViewModel, for example, fills the badge from the names,
 * host, photo and badge number. ActivitySaveViewModel gets its request from
 * CreateActivitySaveRequest and then calls ActivitySave_Ok or ActivitySave_Error.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	/// <summary>
	/// The legacy check-in flow: visitor state and the step handlers the check-in pages call.
	/// </summary>
	public interface ICheckInControllerOld
	{
		bool IsCheckIn { get; }
		string VisitorFirstname { get; }
		string VisitorSurname { get; }
		string VisitorCompany { get; }
		string VisitorMobile { get; }
		string VisitorType { get; }
		string HostUserName { get; }
		string ManualBadgeNo { get; }
		string Logo { get; }
		/// <summary>
		/// Placed into the badge as a JPEG data URI.
		/// </summary>
		string PhotoBase64 { get; }
		string VisitorSignatureBase64 { get; }
		int BookingVisitorId { get; }
		int VisitorTypeID { get; }
		int VisitorLocationID { get; }
		string VisitorLocation { get; }
		DateTime? VisitorDueTimeUtc { get; }
		int HostUserId { get; }
		/// <summary>
		/// BadgePrintViewModel reads the badge HTML and preview size here, and other pages read the
		/// location settings.
		/// </summary>
		CheckInConfig Config { get; }

		Page CreateStartPage();
		/// <summary>
		/// Takes the popup view model's type with an init object, not item arrays as the newer
		/// controller does.
		/// </summary>
		Task CreatePopUp(Type viewModelType, object initObj);
		Task Start_CheckIn();
		Task Start_CheckOut();
		Task SelfServicePrompt_Back();
		Task SelfServicePrompt_No();
		Task SelfServicePrompt_Yes();
		Task SelfServiceVisitorDetails_Back();
		Task SelfServiceVisitorDetails_Ok(string firstname, string surname, string company, string mobile,
			string visitorLocation, string visitorType, int visitorTypeId, int visitorLocationId);
		Task SelfServiceHostSearch_Back();
		Task SelfServiceHostSearch_Ok(int hostUserId, string hostUserName);
		Task SelfServiceBookingCreate_Back();
		Task SelfServiceBookingCreate_Success(int bookingVisitorId);
		Task VisitorSearch_Back();
		Task VisitorSearch_Ok(int bookingVisitorId, string visitorFirstname, string visitorSurname, string visitorCompany, string visitorType, string visitorLocation, DateTime visitorDueTimeUtc, string hostUserName);
		Task CheckInScaner_Back();
		Task CheckInScaner_Ok(string scanResult);
		Task VisitorConfirm_Back();
		Task VisitorConfirm_Yes();
		Task VehicleReg_Back();
		Task VehicleReg_Ok(string vehicleReg);
		Task ManualBadgeNo_Back();
		Task ManualBadgeNo_Ok(string manualBadgeNo);
		Task Signature_Back();
		Task Signature_Ok(string signatureBase64);
		Task Photo_Back();
		Task Photo_Ok(string photoBase64);
		Task BadgePrint_Back();
		/// <summary>
		/// Called after the print service finished printing.
		/// </summary>
		Task BadgePrint_Ok();
		/// <summary>
		/// Bound to the error button of the activity save page, which its view model describes as
		/// resetting the kiosk.
		/// </summary>
		Task ActivitySave_Error();
		/// <summary>
		/// Called only after the save returned HTTP 200.
		/// </summary>
		Task ActivitySave_Ok();
		Task BadgeReturn_Back();
		Task BadgeReturn_Yes();
		Task Agreement_Back();
		/// <summary>
		/// Agreements are told apart by id; per the agreement view model's summary, a No sends the
		/// visit to reception for approval.
		/// </summary>
		Task Agreement_No(int agreementId);
		Task Agreement_Accept(int agreementId);
		/// <summary>
		/// Back also carries the answers given so far on that question.
		/// </summary>
		Task Question_Back(int questionId, Dictionary<int, string> answers);
		Task Question_Ok(int questionId, Dictionary<int, string> answers);
		Task ReceptionApproval_Back();
		/// <summary>
		/// Both reception outcomes carry a signature image as Base64.
		/// </summary>
		Task ReceptionApproval_Approve(string signatureBase64);
		Task ReceptionApproval_Reject(string signatureBase64);
		Task Complete_Ok();
		Task ShowSettings();
		Task ResetApp();
		CheckInApprovalRequestCommand.RequestModel CreateApprovalRequestRequest();
		/// <summary>
		/// ActivitySaveViewModel sets this as CheckInActivitySaveCommand's request before executing
		/// it.
		/// </summary>
		CheckInActivitySaveCommand.RequestModel CreateActivitySaveRequest();
	}
}
