/*
 * CreateStartPage must run first. It loads agreements, questions and the config from the local
 * database, cuts the full step lists down to the steps the config enables, and wraps the start
 * page in the NavigationPage that every later push, pop and dialog uses. Each public handler sends
 * an auto-reset pulse, stores what its page collected in the properties or answer dictionaries,
 * and pushes the next page. At the save step the stored answers decide between saving the visit
 * and sending the visitor to reception, and CreateActivitySaveRequest bundles the collected state
 * for the save command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// The check-in flow of the new design. Each page's view model calls back here, and the next
	/// page is the step after the current one in the active step list.
	/// </summary>
	public class CheckInController : ICheckInController
	{
		/// <summary>
		/// Selects the active step and agreement lists; Start_CheckIn and Start_CheckOut set it.
		/// </summary>
		public bool IsCheckIn { get; private set; } = true;
		public bool IsSelfService { get; private set; }
		/// <summary>
		/// Fields not set by the path taken keep their earlier value. For example, VisitorMobile
		/// and VisitorEmail are set only by the self-service details step.
		/// </summary>
		public string VisitorFirstname { get; private set; } = "";
		public string VisitorSurname { get; private set; } = "";
		public string VisitorCompany { get; private set; } = "";
		public string VisitorMobile { get; private set; } = "";
		public string VisitorEmail { get; private set; } = "";
		public string VisitorType { get; private set; } = "";
		public int VisitorTypeID { get; private set; }
		public string VisitorLocation { get; private set; } = "";
		public int VisitorLocationID { get; private set; }
		public int VisitorNationalityID { get; private set; }
		public string VisitorNationality { get; private set; } = "";
		public int VisitorCitizenshipID { get; private set; }
		public string VisitorCitizenship { get; private set; } = "";
		/// <summary>
		/// Set only when the visitor came from search or a QR scan.
		/// </summary>
		public DateTime? VisitorDueTimeUtc { get; private set; }
		public string HostUserName { get; private set; } = "";
		/// <summary>
		/// Zero after a visitor search, which supplies only the host's name.
		/// </summary>
		public int HostUserId { get; private set; }
		/// <summary>
		/// Zero for a self-service visitor until SelfServiceBookingCreate_Success supplies the new
		/// booking's id.
		/// </summary>
		public int BookingVisitorId { get; private set; }
		public string VehicleReg { get; private set; } = "";
		public string ManualBadgeNo { get; private set; } = "";
		public string PhotoBase64 { get; private set; } = "";
		public string VisitorSignatureBase64 { get; private set; } = "";
		/// <summary>
		/// Stays 0 unless the save step is reached with a valid activity, which sets it to
		/// Approval_Auto.
		/// </summary>
		public int ApprovalStatus { get; private set; }
		/// <summary>
		/// Null when the database has no config row, in which case LoadConfig returns early without
		/// building the step lists.
		/// </summary>
		public CheckInConfig Config { get; private set; }

		/// <summary>
		/// The stored agreement answers; IsActivityValid looks for AnswerNo among them.
		/// </summary>
		private const string AnswerNo = "No";
		private const string AnswerYes = "Yes";
		private const int Approval_Auto = 1;

		/// <summary>
		/// The full check-in order. LoadConfig removes disabled steps but never reorders them, and
		/// it never removes "visitor_id", the save step or the success step. "visitor_id" marks the
		/// point reached once the visitor is identified.
		/// </summary>
		private static readonly string[] AllCheckInSteps =
		{
			"visitor_id", QuestionViewModel.Id, AgreementViewModel.Id, "vehicle_reg", PhotoViewModel.Id,
			ManualBadgeNoViewModel.Id, SignatureViewModel.Id, ActivitySaveViewModel.Id, BadgePrintViewModel.Id, SuccessViewModel.Id,
		};

		/// <summary>
		/// Check-out has no question, vehicle, photo, badge number or badge print steps; only
		/// agreement, badge return and signature can be removed.
		/// </summary>
		private static readonly string[] AllCheckOutSteps =
		{
			"visitor_id", AgreementViewModel.Id, BadgeReturnViewModel.Id, SignatureViewModel.Id, ActivitySaveViewModel.Id, SuccessViewModel.Id,
		};

		private readonly IMessageService _messageService;
		/// <summary>
		/// Maps agreement id to AnswerYes or AnswerNo; answering again after going back overwrites
		/// the earlier answer.
		/// </summary>
		private readonly Dictionary<int, string> _agreementAnswers = new Dictionary<int, string>();
		/// <summary>
		/// Keyed by question id and item id. IsActivityValid reads item id 0 as the question's own
		/// answer.
		/// </summary>
		private readonly Dictionary<(int QuestionId, int QuestionItemId), string> _questionAnswers = new Dictionary<(int, int), string>();
		private List<string> _checkInSteps;
		private List<string> _checkOutSteps;
		private CheckInAgreement[] _checkInAgreements;
		private CheckInAgreement[] _checkOutAgreements;
		private CheckInQuestion[] _checkInQuestions;
		/// <summary>
		/// Set by CreateStartPage. Every push, pop and dialog goes through it.
		/// </summary>
		private NavigationPage _navigationPage;

		public CheckInController(IMessageService messageService)
		{
			_messageService = messageService;
		}

		private void LoadConfig()
		{
			using (var database = new DaldeVik())
			{
				// Agreements are split by type and kept in display order, which is the order their
				// pages appear.
				_checkInAgreements = database.CheckInAgreements.Where(a => a.AgreementType == AgreementType.CheckIn).OrderBy(s => s.DisplayOrder).AsNoTracking().ToArray();
				_checkOutAgreements = database.CheckInAgreements.Where(a => a.AgreementType == AgreementType.CheckOut).OrderBy(s => s.DisplayOrder).AsNoTracking().ToArray();
				_checkInQuestions = database.CheckInQuestions.Include(q => q.CheckInQuestionItems).OrderBy(q => q.Order).ThenBy(q => q.Number).AsNoTracking().ToArray();
				// Items are sorted in memory because the Include loads them unordered. The new
				// collection replaces the loaded one on these untracked copies.
				foreach (var q in _checkInQuestions)
					q.CheckInQuestionItems = new System.Collections.ObjectModel.ObservableCollection<CheckInQuestionItem>(q.CheckInQuestionItems.OrderBy(i => i.Order).ThenBy(i => i.Number));
				Config = database.CheckInConfigs.AsNoTracking().FirstOrDefault();
			}

			// Without a config row, the step lists are left as they were.
			if (Config == null)
				return;

			_checkInSteps = new List<string>(AllCheckInSteps);
			// Questions and agreements are also dropped when there are none to show, since their
			// page builders return null for an empty list.
			if (!Config.CheckInQuestionsEnabled || _checkInQuestions.Length == 0)
				_checkInSteps.Remove(QuestionViewModel.Id);
			if (!Config.CheckInAgreementEnabled || _checkInAgreements.Length == 0)
				_checkInSteps.Remove(AgreementViewModel.Id);
			if (!Config.CheckInVehicleRegEnabled)
				_checkInSteps.Remove("vehicle_reg");
			if (!Config.CheckInPhotoEnabled)
				_checkInSteps.Remove(PhotoViewModel.Id);
			if (!Config.CheckInManualBadgeNoEnabled)
				_checkInSteps.Remove(ManualBadgeNoViewModel.Id);
			if (!Config.CheckInSignatureEnabled)
				_checkInSteps.Remove(SignatureViewModel.Id);
			if (!Config.CheckInBadgePrintEnabled)
				_checkInSteps.Remove(BadgePrintViewModel.Id);

			_checkOutSteps = new List<string>(AllCheckOutSteps);
			if (!Config.CheckOutAgreementEnabled || _checkOutAgreements.Length == 0)
				_checkOutSteps.Remove(AgreementViewModel.Id);
			if (!Config.CheckOutBadgeReturnEnabled)
				_checkOutSteps.Remove(BadgeReturnViewModel.Id);
			if (!Config.CheckOutSignatureEnabled)
				_checkOutSteps.Remove(SignatureViewModel.Id);
		}

		public Page CreateStartPage()
		{
			// Runs on every call, so each new start page reflects the current config and
			// agreements.
			LoadConfig();

			var startPage = PageFactory.Create<StartViewModel>();
			((StartViewModel)startPage.BindingContext).InitFromController(this);
			_navigationPage = new NavigationPage(startPage);
			return _navigationPage;
		}

		public Task Start_CheckIn()
		{
			// Every handler that moves the flow sends this pulse through the message service;
			// ResetApp sends it with true instead.
			SendAutoResetPulse();
			IsCheckIn = true;

			// With QR disabled, the flow continues exactly as if the visitor had declined the QR
			// prompt.
			if (Config.CheckInQrEnabled)
				return Push(CreatePage<CheckInQrPromptViewModel>());
			return QrPrompt_No_CheckIn();
		}

		public Task Start_CheckOut()
		{
			SendAutoResetPulse();
			IsCheckIn = false;
			// Check-out always starts at visitor search, with no QR or self-service prompt.
			return Push(CreatePage<VisitorSearchViewModel>());
		}

		public Task QrPrompt_No_CheckIn()
		{
			SendAutoResetPulse();

			// When self-service is off, the flow goes straight to search and leaves IsSelfService
			// as it was.
			if (Config.CheckInSelfServiceEnabled)
				return Push(CreatePage<SelfServicePromptViewModel>());
			return Push(CreatePage<VisitorSearchViewModel>());
		}

		/// <summary>
		/// Opens the scanner; a code that names one booked visitor goes on as if that visitor had
		/// been found by search, any other answer shows the no-result alert.
		/// </summary>
		public Task QrScan_CheckIn()
		{
			SendAutoResetPulse();

			var scannerPage = new ZXingScannerPage();
			// The result is handled on the main thread, where the pops, pushes and popups below
			// run.
			scannerPage.OnScanResult += result => Device.BeginInvokeOnMainThread(async () =>
			{
				// Scanning stops first, so further results do not run this handler again while the
				// scanner is popped.
				scannerPage.IsScanning = false;
				await _navigationPage.PopAsync();

				var command = ServiceLocator.Current.Resolve<CheckInQRCodeCommand>();
				command.Request = new CheckInQRCodeCommand.RequestModel { QrCode = result.Text };
				await command.Execute();

				var visitors = command.Response?.Visitors;
				// Exactly one visitor must match. No response, a non-OK status, zero visitors or
				// several all show the same alert and leave the page under the scanner showing.
				if (command.ResponseStatusCode != HttpStatusCode.OK || visitors == null || visitors.Length != 1)
				{
					await DisplayAlert(Strings.CheckInNoVisitorData, Strings.CheckInNoVisitorResults, Strings.Dialog_OkButton);
					return;
				}

				var visitor = visitors[0];
				// Reuses the search path, so a QR visitor gets the same properties set and the
				// same confirmation page.
				await VisitorSearchItemSelected(visitor.BookingVisitorId, visitor.VisitorFirstname, visitor.VisitorSurname,
					visitor.VisitorCompany, visitor.VisitorType, visitor.VisitorLocation, visitor.DueUtc, visitor.HostName);
			});
			// Pushed directly rather than through CreatePage, because the scanner page has no step
			// view model.
			return _navigationPage.PushAsync(scannerPage);
		}

		public Task SelfServicePrompt_No()
		{
			SendAutoResetPulse();

			IsSelfService = false;
			// Clears a type chosen on an earlier self-service details step, so a search does not
			// carry it.
			VisitorType = "";
			VisitorTypeID = 0;
			return Push(CreatePage<VisitorSearchViewModel>());
		}

		public Task SelfServicePrompt_Yes()
		{
			SendAutoResetPulse();

			IsSelfService = true;
			return Push(CreatePage<SelfServiceVisitorDetailsViewModel>());
		}

		public Task SelfServiceVisitorDetails_Ok(string firstname, string surname, string company, string mobile, string email,
			string visitorLocation, string visitorType, int visitorTypeId, int visitorLocationId,
			int nationalityId, string nationality, int citizenshipId, string citizenship)
		{
			SendAutoResetPulse();

			// Zero until booking creation supplies the new booking's id.
			BookingVisitorId = 0;
			VisitorFirstname = firstname;
			VisitorSurname = surname;
			VisitorCompany = company;
			VisitorMobile = mobile;
			VisitorEmail = email;
			VisitorLocation = visitorLocation;
			VisitorType = visitorType;
			VisitorTypeID = visitorTypeId;
			VisitorLocationID = visitorLocationId;
			VisitorNationalityID = nationalityId;
			VisitorNationality = nationality;
			VisitorCitizenshipID = citizenshipId;
			VisitorCitizenship = citizenship;

			return Push(CreatePage<SelfServiceHostSearchViewModel>());
		}

		public Task HostSearchItemSelected(int hostUserId, string hostUserName)
		{
			SendAutoResetPulse();

			HostUserId = hostUserId;
			HostUserName = hostUserName;

			return Push(CreatePage<VisitorConfirmViewModel>());
		}

		/// <summary>
		/// A self-service visitor gets a booking first, and SelfServiceBookingCreate_Success then
		/// goes on from "visitor_id".
		/// </summary>
		public Task VisitorConfirm_Yes()
		{
			SendAutoResetPulse();

			// A self-service check-in first goes through booking creation; a searched or scanned
			// visitor already has a booking.
			if (IsCheckIn && IsSelfService)
				return Push(CreatePage<SelfServiceBookingCreateViewModel>());
			return Push(CreateNextPage("visitor_id"));
		}

		public Task SelfServiceBookingCreate_Success(int bookingVisitorId)
		{
			SendAutoResetPulse();

			BookingVisitorId = bookingVisitorId;
			return Push(CreateNextPage("visitor_id"));
		}

		public Task VisitorSearchItemSelected(int bookingVisitorId, string visitorFirstname, string visitorSurname, string visitorCompany,
			string visitorType, string visitorLocation, DateTime visitorDueTimeUtc, string hostUserName)
		{
			SendAutoResetPulse();

			BookingVisitorId = bookingVisitorId;
			VisitorFirstname = visitorFirstname;
			VisitorSurname = visitorSurname;
			VisitorCompany = visitorCompany;
			VisitorType = visitorType;
			VisitorLocation = visitorLocation;
			VisitorDueTimeUtc = visitorDueTimeUtc;
			// Cleared because a search result gives only the host's name.
			HostUserId = 0;
			HostUserName = hostUserName;

			return Push(CreatePage<VisitorConfirmViewModel>());
		}

		public Task VehicleReg_Ok(string vehicleReg)
		{
			SendAutoResetPulse();

			// Null becomes empty, so the save request carries an empty string rather than null.
			VehicleReg = vehicleReg ?? string.Empty;
			return Push(CreateNextPage("vehicle_reg"));
		}

		public Task Question_Ok(int questionId, Dictionary<int, string> answers)
		{
			SendAutoResetPulse();

			// Answers merge per item into the shared dictionary. Items not in this call keep their
			// earlier values, including answers given before going back.
			foreach (var kvpAnswer in answers)
				_questionAnswers[(questionId, kvpAnswer.Key)] = kvpAnswer.Value;

			// Moves to the next question, or past the question step once CreateNextQuestionPage
			// returns null after the last question.
			return Push(CreateNextQuestionPage(questionId) ?? CreateNextPage(QuestionViewModel.Id));
		}

		public Task Agreement_Accept(int agreementId)
		{
			return AnswerAgreement(agreementId, AnswerYes);
		}

		public Task Agreement_No(int agreementId)
		{
			return AnswerAgreement(agreementId, AnswerNo);
		}

		private Task AnswerAgreement(int agreementId, string answer)
		{
			SendAutoResetPulse();

			_agreementAnswers[agreementId] = answer;
			// The agreement step ends the same way, when CreateNextAgreementPage returns null
			// after the last agreement.
			return Push(CreateNextAgreementPage(agreementId) ?? CreateNextPage(AgreementViewModel.Id));
		}

		public Task Photo_Ok(string photoBase64)
		{
			SendAutoResetPulse();

			PhotoBase64 = photoBase64 ?? string.Empty;
			return Push(CreateNextPage(PhotoViewModel.Id));
		}

		public Task ManualBadgeNo_Ok(string manualBadgeNo)
		{
			SendAutoResetPulse();

			ManualBadgeNo = manualBadgeNo ?? string.Empty;
			return Push(CreateNextPage(ManualBadgeNoViewModel.Id));
		}

		public Task Signature_Ok(string signatureBase64)
		{
			SendAutoResetPulse();

			VisitorSignatureBase64 = signatureBase64 ?? string.Empty;
			return Push(CreateNextPage(SignatureViewModel.Id));
		}

		public Task ActivitySave_Ok()
		{
			SendAutoResetPulse();
			return Push(CreateNextPage(ActivitySaveViewModel.Id));
		}

		public Task BadgePrint_Ok()
		{
			SendAutoResetPulse();
			return Push(CreateNextPage(BadgePrintViewModel.Id));
		}

		public Task BadgeReturn_Yes()
		{
			SendAutoResetPulse();
			return Push(CreateNextPage(BadgeReturnViewModel.Id));
		}

		public Task ReceptionWait_Ok()
		{
			// The reception-wait and success pages both end the visit through ResetApp.
			return ResetApp();
		}

		public Task Success_Ok()
		{
			return ResetApp();
		}

		public Task Back()
		{
			SendAutoResetPulse();
			// Pops one page without consulting the step list; answers already stored stay in
			// place.
			return _navigationPage.PopAsync();
		}

		public Task ResetApp()
		{
			SendAutoResetPulseWithClear();

			// Shows the main page through its navigator and completes at once, without waiting for
			// it.
			ServiceLocator.Current.Resolve<IMainPageNavigator>().Show();
			return Task.CompletedTask;
		}

		public Task DisplayAssistance()
		{
			return ShowPopUp(typeof(CheckInAssistanceViewModel), null);
		}

		public Task<bool> DisplayAlert(string title, string message, string accept, string cancel = null)
		{
			// The popup's choice callback completes the task, and until then the caller's await
			// stays pending. TrySetResult ignores any second choice.
			var tcs = new TaskCompletionSource<bool>();
			ShowPopUp(typeof(CheckInAlertViewModel), new CheckInAlertViewModel.InitObj
			{
				Title = title,
				Message = message,
				Accept = accept,
				Cancel = cancel,
				OnChoiceAction = choice => tcs.TrySetResult(choice)
			});
			return tcs.Task;
		}

		public Task<CheckInItemViewModel> DisplayPersonPicker(string title, CheckInItemViewModel[] items)
		{
			var tcs = new TaskCompletionSource<CheckInItemViewModel>();
			ShowPopUp(typeof(CheckInPersonPickerViewModel), new CheckInPersonPickerViewModel.InitObj
			{
				Title = title,
				Items = items,
				OnItemSelectedAction = choice => tcs.TrySetResult(choice)
			});
			return tcs.Task;
		}

		/// <summary>
		/// The choice list is shown as an action sheet; cancelling it answers null.
		/// </summary>
		public async Task<CheckInDialogItemViewModel> CreatePopUp(string title, CheckInDialogItemViewModel[] items)
		{
			// Cancelling returns the cancel text or null. That value matches no item unless an
			// item has the same name, so FirstOrDefault then gives null.
			var name = await _navigationPage.DisplayActionSheet(title, Strings.Dialog_CancelButton, null, items.Select(i => i.Name).ToArray());
			return items.FirstOrDefault(i => i.Name == name);
		}

		/// <summary>
		/// Pushes an OverFullScreen page over the flow, the page's navigator closing it again.
		/// </summary>
		private async Task ShowPopUp(Type viewModelType, object initObj)
		{
			var page = PageFactory.Create(viewModelType, initObj);
			// Only a BaseView whose ModalStyle is OverFullScreen is shown; any other page is
			// created but never pushed.
			if (page is BaseView view && view.ModalStyle == ModalStyle.OverFullScreen)
			{
				var modalView = new OverFullScreenModalView(page);
				PageFactory.SetNavigator(page, new OverFullScreenModalNavigator(modalView));
				// The animation state is set up before a non-animated modal push and played after
				// it, so the platform's own modal animation does not run.
				modalView.BeforeAppearingAnimation();
				await _navigationPage.Navigation.PushModalAsync(modalView, false);
				await modalView.AppearingAnimation();
			}
		}

		private Page CreateNextPage(string currentStep)
		{
			try
			{
				var steps = IsCheckIn ? _checkInSteps : _checkOutSteps;
				// For example, a check-in with only photo enabled has the steps visitor_id, Photo,
				// ActivitySave and Success. After Photo the index goes from 1 to 2, so
				// ActivitySave is chosen. A step that is not in the list gives index 0,
				// "visitor_id", which ends in the default case.
				var i = steps.IndexOf(currentStep);
				// Asking for the step after the last one throws.
				if (++i >= steps.Count)
					throw new Exception("Unexpected next page index");

				var nextStep = steps[i];
				switch (nextStep)
				{
					case ActivitySaveViewModel.Id:
						// The save step may become the reception wait page instead.
						return CreateActivitySaveOrReceptionPage();
					case AgreementViewModel.Id:
						// The agreement and question steps start at their first item; later items
						// come from AnswerAgreement and Question_Ok.
						return CreateNextAgreementPage();
					case BadgePrintViewModel.Id:
						return CreatePage<BadgePrintViewModel>();
					case BadgeReturnViewModel.Id:
						return CreatePage<BadgeReturnViewModel>();
					case SuccessViewModel.Id:
						return CreatePage<SuccessViewModel>();
					case ManualBadgeNoViewModel.Id:
						return CreatePage<ManualBadgeNoViewModel>();
					case PhotoViewModel.Id:
						return CreatePage<PhotoViewModel>();
					case QuestionViewModel.Id:
						return CreateNextQuestionPage();
					case SignatureViewModel.Id:
						return CreatePage<SignatureViewModel>();
					case "vehicle_reg":
						return CreatePage<VehicleRegViewModel>();
					default:
						throw new Exception($"Unexpected page id '{nextStep}'");
				}
			}
			catch (Exception ex)
			{
				// Any failure is reported to analytics and rethrown unchanged, so the caller's
				// push never happens.
				ServiceLocator.Current.Resolve<IAnalyticsService>().TrackError(ex);
				throw;
			}
		}

		/// <summary>
		/// A flagged answer or a declined agreement is not saved: the visitor is asked to wait at
		/// reception, where it is approved or rejected.
		/// </summary>
		private Page CreateActivitySaveOrReceptionPage()
		{
			if (!IsActivityValid())
			{
				return CreatePage<VisitorWaitReceptionViewModel>();
			}

			// Only this path sets the status; a visit sent to reception keeps its earlier value.
			ApprovalStatus = Approval_Auto;
			return CreatePage<ActivitySaveViewModel>();
		}

		private Page CreateNextAgreementPage(int? currentAgreementId = null)
		{
			var agreements = IsCheckIn ? _checkInAgreements : _checkOutAgreements;
			// FindIndex gives -1 for an unknown id, so adding 1 restarts at the first agreement.
			// For example, with three agreements, answering the second (index 1) gives index 2,
			// the third; answering the third gives 3, which returns null.
			var i = currentAgreementId.HasValue ? Array.FindIndex(agreements, a => a.AgreementId == currentAgreementId.Value) + 1 : 0;
			if (i >= agreements.Length)
				return null;

			return CreatePage<AgreementViewModel>(new AgreementViewModel.InitObj { Agreement = agreements[i] });
		}

		/// <summary>
		/// Answers already given to the question are handed back, so going back and forth keeps them.
		/// </summary>
		private Page CreateNextQuestionPage(int? currentQuestionId = null)
		{
			// Works like the agreement version but uses the check-in questions only, since
			// check-out has no question step.
			var i = currentQuestionId.HasValue ? Array.FindIndex(_checkInQuestions, q => q.Id == currentQuestionId.Value) + 1 : 0;
			if (i >= _checkInQuestions.Length)
				return null;

			var question = _checkInQuestions[i];
			// The composite keys are turned back into an item id to answer map for the page.
			var answers = _questionAnswers
				.Where(kvp => kvp.Key.QuestionId == question.Id)
				.ToDictionary(kvp => kvp.Key.QuestionItemId, kvp => kvp.Value);

			return CreatePage<QuestionViewModel>(new QuestionViewModel.InitObj { Question = question, Answers = answers });
		}

		/// <summary>
		/// A visit is valid when no answer equals the flagged answer of its question or question
		/// item (check-in only) and no agreement was declined.
		/// </summary>
		private bool IsActivityValid()
		{
			if (IsCheckIn)
			{
				foreach (var question in _checkInQuestions)
				{
					// An empty flagged answer never flags a visit. Only a stored answer equal to
					// the non-empty flagged text does.
					if (!string.IsNullOrEmpty(question.FlaggedAnswer) && GetQuestionAnswer(question.Id, 0) == question.FlaggedAnswer)
						return false;

					foreach (var item in question.CheckInQuestionItems)
					{
						if (!string.IsNullOrEmpty(item.FlaggedAnswer) && GetQuestionAnswer(question.Id, item.Id) == item.FlaggedAnswer)
							return false;
					}
				}
			}

			// Any declined agreement, at check-in or check-out, makes the visit invalid.
			return !_agreementAnswers.ContainsValue(AnswerNo);
		}

		private string GetQuestionAnswer(int questionId, int questionItemId)
		{
			// A missing answer gives null, which never equals a non-empty flagged answer.
			_questionAnswers.TryGetValue((questionId, questionItemId), out string answer);
			return answer;
		}

		public CheckInActivitySaveCommand.RequestModel CreateActivitySaveRequest()
		{
			// Check-out sends an empty photo, vehicle and badge number even if check-in values are
			// still held, and the reception signature is always empty here.
			return new CheckInActivitySaveCommand.RequestModel
			{
				ApprovalStatusId = ApprovalStatus,
				BookingVisitorId = BookingVisitorId,
				IsCheckIn = IsCheckIn,
				PhotoBase64 = IsCheckIn ? PhotoBase64 : string.Empty,
				VisitorSignatureBase64 = VisitorSignatureBase64,
				ReceptionSignatureBase64 = string.Empty,
				VehicleReg = IsCheckIn ? VehicleReg : string.Empty,
				ManualBadgeNo = IsCheckIn ? ManualBadgeNo : string.Empty,
				AgreementAnswers = _agreementAnswers.Select(kvp => new CheckInActivitySaveCommand.AgreementAnswerModel { AgreementId = kvp.Key, Agreed = kvp.Value }).ToArray(),
				QuestionAnswers = _questionAnswers.Select(a => new CheckInActivitySaveCommand.QuestionAnswerModel { QuestionId = a.Key.QuestionId, QuestionItemId = a.Key.QuestionItemId, Answer = a.Value }).ToArray()
			};
		}

		private Task Push(Page page)
		{
			return _navigationPage.PushAsync(page);
		}

		private void SendAutoResetPulse()
		{
			_messageService.Send("AutoResetPulse");
		}

		private void SendAutoResetPulseWithClear()
		{
			_messageService.Send("AutoResetPulse", true);
		}

		/// <summary>
		/// Every step page gets this controller through InitFromController.
		/// </summary>
		private Page CreatePage<TViewModel>(object initObj = null) where TViewModel : CheckInTemplatedViewModel
		{
			// PageFactory creates the page from the view model type, and the page is then given
			// this controller.
			var page = PageFactory.Create<TViewModel>(initObj);
			((TViewModel)page.BindingContext).InitFromController(this);
			return page;
		}
	}
}
