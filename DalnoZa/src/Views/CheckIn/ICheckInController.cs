/*
 * Declares what the kiosk's check-in pages need from the flow: getters for the visitor's answers
 * so far, and one handler per page and outcome that the page awaits to move on. Later pages read
 * earlier answers through the getters; for example, VisitorConfirmViewModel builds its card from
 * the names, company, type, host, due time and location. The popups and pickers return the item
 * the visitor chose, and a found person's Data carries the search's own model.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// Runs the kiosk's check-in and check-out flow: holds the visitor's answers and moves the
	/// pages on, step by step.
	/// </summary>
	public interface ICheckInController
	{
		CheckInConfig Config { get; }
		bool IsCheckIn { get; }
		string VisitorFirstname { get; }
		string VisitorSurname { get; }
		string VisitorCompany { get; }
		string VisitorMobile { get; }
		string VisitorEmail { get; }
		string VisitorType { get; }
		int VisitorTypeID { get; }
		int VisitorLocationID { get; }
		int VisitorNationalityID { get; }
		string VisitorNationality { get; }
		int VisitorCitizenshipID { get; }
		string VisitorCitizenship { get; }
		string HostUserName { get; }
		int HostUserId { get; }
		int BookingVisitorId { get; }
		string VisitorLocation { get; }
		/// <summary>
		/// Null means there is no due time. VisitorConfirmViewModel then hides the due-time row;
		/// otherwise it shows this value in local time.
		/// </summary>
		DateTime? VisitorDueTimeUtc { get; }
		string PhotoBase64 { get; }
		string VisitorSignatureBase64 { get; }
		string ManualBadgeNo { get; }

		Page CreateStartPage();
		Task Start_CheckIn();
		Task Start_CheckOut();
		Task Back();
		Task ResetApp();
		Task DisplayAssistance();
		Task<bool> DisplayAlert(string title, string message, string accept, string cancel = null);
		Task<CheckInItemViewModel> DisplayPersonPicker(string title, CheckInItemViewModel[] items);
		Task<CheckInDialogItemViewModel> CreatePopUp(string title, CheckInDialogItemViewModel[] items);

		Task QrPrompt_No_CheckIn();
		Task QrScan_CheckIn();
		Task SelfServicePrompt_No();
		Task SelfServicePrompt_Yes();
		/// <summary>
		/// Each list choice arrives as both its Id and its Name, matching the fields of
		/// CheckInDialogItemViewModel.
		/// </summary>
		Task SelfServiceVisitorDetails_Ok(string firstname, string surname, string company, string mobile, string email,
			string visitorLocation, string visitorType, int visitorTypeId, int visitorLocationId,
			int nationalityId, string nationality, int citizenshipId, string citizenship);
		Task HostSearchItemSelected(int hostUserId, string hostUserName);
		Task SelfServiceBookingCreate_Success(int bookingVisitorId);
		/// <summary>
		/// Here the due time is always given, while VisitorDueTimeUtc can still be null when the
		/// visitor came another way.
		/// </summary>
		Task VisitorSearchItemSelected(int bookingVisitorId, string visitorFirstname, string visitorSurname, string visitorCompany,
			string visitorType, string visitorLocation, DateTime visitorDueTimeUtc, string hostUserName);
		Task VisitorConfirm_Yes();
		/// <summary>
		/// VehicleRegViewModel passes the typed text trimmed, or null when nothing was typed.
		/// </summary>
		Task VehicleReg_Ok(string vehicleReg);
		Task Question_Ok(int questionId, Dictionary<int, string> answers);
		Task Agreement_Accept(int agreementId);
		Task Agreement_No(int agreementId);
		Task Photo_Ok(string photoBase64);
		Task ManualBadgeNo_Ok(string manualBadgeNo);
		Task Signature_Ok(string signatureBase64);
		Task ActivitySave_Ok();
		Task BadgePrint_Ok();
		Task BadgeReturn_Yes();
		Task ReceptionWait_Ok();
		Task Success_Ok();

		/// <summary>
		/// Returns the request model that CheckInActivitySaveCommand sends to record the visit.
		/// </summary>
		CheckInActivitySaveCommand.RequestModel CreateActivitySaveRequest();
	}
}
