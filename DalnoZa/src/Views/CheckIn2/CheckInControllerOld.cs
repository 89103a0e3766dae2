/*
 * Drives a kiosk visitor check-in and check-out flow as a step machine over one Xamarin.Forms
 * NavigationPage. View models call the public handlers (Back, Ok, Yes, No and similar), and each
 * handler stores what the visitor entered in this controller's properties or answer dictionaries,
 * then pushes or pops a page. LoadConfig reads agreements, questions and the config row from the
 * local database and trims the fixed step lists to the enabled steps, and CreateNextPage walks
 * those lists to find the page after a given step. Each page goes through CreatePage, which hands
 * this controller to its view model, so state has to be set before the next page is created.
 * Before saving, the collected answers are checked against flagged answers to choose automatic
 * approval or reception approval, and the two request builders turn the shared state into command
 * requests. CreateStartPage must run first, since it loads the configuration and creates the
 * navigation page the other handlers use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	public class CheckInControllerOld : ICheckInControllerOld
	{
		/// <summary>
		/// Chooses which step list, agreement set and answer dictionary every later lookup uses;
		/// Start_CheckIn and Start_CheckOut set it.
		/// </summary>
		public bool IsCheckIn { get; set; } = true;
		public bool IsSelfService { get; set; }
		public bool VisitorTypeEnabled { get; set; }
		public string VisitorFirstname { get; set; } = "";
		public string VisitorSurname { get; set; } = "";
		public string VisitorCompany { get; set; } = "";
		public string VisitorMobile { get; set; } = "";
		public string VisitorType  { get; set; } = "";
		public string HostUserName { get; set; } = "";
		public string VehicleReg { get; set; } = "";
		public string ManualBadgeNo { get; set; } = "";
		public string Logo { get; set; } = "";
		public string PhotoBase64 { get; set; } = "";
		public string VisitorSignatureBase64 { get; set; } = "";
		public string ReceptionSignatureBase64 { get; set; } = "";
		public int CurrentAgreementId { get; set; }
		public int CurrentQuestionId { get; set; }
		public int ApprovalStatus { get; set; }
		public int BookingVisitorId { get; set; }
		public int VisitorTypeID { get; set; }
		public int VisitorLocationID { get; set; } = 1;
		public string VisitorLocation { get; set; } = "";
		public DateTime? VisitorDueTimeUtc { get; set; }
		public int HostUserId { get; set; }
		/// <summary>
		/// Set by LoadConfig from the first config row, or null when the table has none.
		/// </summary>
		public CheckInConfig Config { get; private set; }

		/// <summary>
		/// Values stored per agreement; IsActivityValid treats only AnswerNo as a refusal, and both
		/// values go out as the Agreed field of the requests.
		/// </summary>
		private const string AnswerNo = "No";
		private const string AnswerYes = "Yes";

		// See ApprovalStatusEnum
		private const int Approval_Auto = 1;
		private const int Approval_ManualApproved = 2;
		private const int Approval_ManualRejected = 3;

		/// <summary>
		/// The order here is the order of the check-in flow; LoadConfig copies it and removes
		/// disabled steps, but never visitor_id, activity_save or complete.
		/// </summary>
		private static readonly string[] AllCheckInSteps = new[]
		{
			"visitor_id",
			"question",
			"agreement",
			"vehicle_reg",
			"photo",
			"manual_badge_no",
			"signature",
			"activity_save",
			"badge_print",
			"complete",
		};

		/// <summary>
		/// Check-out counterpart; visitor_id, activity_save and complete are never removed from it.
		/// </summary>
		private static readonly string[] AllCheckOutSteps = new[]
		{
			"visitor_id",
			"agreement",
			"badge_return",
			"signature",
			"activity_save",
			"complete",
		};

		private readonly IMessageService _messageService;
		/// <summary>
		/// Answers per agreement id, kept apart for check-in and check-out; answering the same id
		/// again replaces the earlier value.
		/// </summary>
		private readonly Dictionary<int, string> _checkInAgreementAnswers = new Dictionary<int, string>();
		private readonly Dictionary<int, string> _checkOutAgreementAnswers = new Dictionary<int, string>();
		/// <summary>
		/// Answers per question and item; item id 0 holds the answer to the question itself, as
		/// GetQuestionAnswer's default shows.
		/// </summary>
		private readonly Dictionary<QuestionAnswerKey, string> _checkInQuestionAnswers = new Dictionary<QuestionAnswerKey, string>();

		/// <summary>
		/// Enabled steps for the loaded configuration; built by LoadConfig and left null when no
		/// config row exists.
		/// </summary>
		private List<string> _checkInSteps;
		private List<string> _checkOutSteps;
		private CheckInAgreement[] _checkInAgreements;
		private CheckInAgreement[] _checkOutAgreements;
		private CheckInQuestion[] _checkInQuestions;
		/// <summary>
		/// Created by CreateStartPage and used by every push and pop in the handlers.
		/// </summary>
		private NavigationPage _navigationPage;

		public CheckInControllerOld(IMessageService messageService)
		{
			_messageService = messageService;
		}

		private void LoadConfig()
		{
			using (var database = new DaldeVik())
			{
				// Agreements are read untracked and ordered by DisplayOrder, which fixes the order
				// their pages appear in.
				_checkInAgreements = database.CheckInAgreements.Where(a => a.AgreementType == AgreementType.CheckIn).OrderBy(s => s.DisplayOrder).AsNoTracking().ToArray();
				_checkOutAgreements = database.CheckInAgreements.Where(a => a.AgreementType == AgreementType.CheckOut).OrderBy(s => s.DisplayOrder).AsNoTracking().ToArray();
				_checkInQuestions = database.CheckInQuestions.Include(q => q.CheckInQuestionItems).OrderBy(q => q.Order).ThenBy(q => q.Number).AsNoTracking().ToArray();
				// Include loads items in no guaranteed order, so each question's items are
				// re-sorted in memory by Order then Number into a new ObservableCollection.
				foreach (var q in _checkInQuestions)
					q.CheckInQuestionItems = new System.Collections.ObjectModel.ObservableCollection<CheckInQuestionItem>(q.CheckInQuestionItems.OrderBy(i => i.Order).ThenBy(i => i.Number));
				Config = database.CheckInConfigs.AsNoTracking().FirstOrDefault();
			}

			// With no config row the step lists stay unset and Logo keeps its current value.
			if (Config == null)
				return;

			// For example, with questions, agreements and vehicle registration off and everything
			// else on, the check-in list becomes visitor_id, photo, manual_badge_no, signature,
			// activity_save, badge_print, complete.
			_checkInSteps = new List<string>(AllCheckInSteps);
			// Steps that need records are dropped both when disabled and when there are no
			// records, so CreateNextAgreementPage and CreateNextQuestionPage can take index 0
			// whenever their step is reached.
			if (!Config.CheckInQuestionsEnabled || _checkInQuestions.Length == 0)
				_checkInSteps.Remove("question");
			if (!Config.CheckInAgreementEnabled || _checkInAgreements.Length == 0)
				_checkInSteps.Remove("agreement");
			if (!Config.CheckInVehicleRegEnabled)
				_checkInSteps.Remove("vehicle_reg");
			if (!Config.CheckInPhotoEnabled)
				_checkInSteps.Remove("photo");
			if (!Config.CheckInManualBadgeNoEnabled)
				_checkInSteps.Remove("manual_badge_no");
			if (!Config.CheckInSignatureEnabled)
				_checkInSteps.Remove("signature");
			if (!Config.CheckInBadgePrintEnabled)
				_checkInSteps.Remove("badge_print");

			_checkOutSteps = new List<string>(AllCheckOutSteps);
			if (!Config.CheckOutAgreementEnabled || _checkOutAgreements.Length == 0)
				_checkOutSteps.Remove("agreement");
			if (!Config.CheckOutBadgeReturnEnabled)
				_checkOutSteps.Remove("badge_return");
			if (!Config.CheckOutSignatureEnabled)
				_checkOutSteps.Remove("signature");

			// Falls back to the built-in image name when the config has no logo.
			Logo = string.IsNullOrEmpty(Config?.Logo) ? "oblatra_toolbar" : Config?.Logo;
		}

		public Page CreateStartPage()
		{
			// The config must be loaded before the start page's view model is initialised from
			// this controller.
			LoadConfig();

			var startPage = CreatePage<StartViewModel>();
			_navigationPage = new NavigationPage(startPage);
			return _navigationPage;
		}

		public async Task CreatePopUp(Type viewModelType, object initObj)
		{
			// Created by PageFactory directly rather than CreatePage, so its view model is not
			// given this controller.
			var pageTransit = PageFactory.Create(viewModelType, initObj);

			if (pageTransit is BaseView view)
			{
				// Only BaseView pages with the OverFullScreen style are shown; any other page is
				// created and then dropped.
				if (view.ModalStyle == ModalStyle.OverFullScreen)
				{
					var modalView = new OverFullScreenModalView(pageTransit);
					var navigator = new OverFullScreenModalNavigator(modalView);
					PageFactory.SetNavigator(pageTransit, navigator);
					// The starting state is set before the non-animated push, and the view's own
					// appearing animation runs once the modal is on the stack.
					modalView.BeforeAppearingAnimation();
					await _navigationPage.Navigation.PushModalAsync(modalView, false);
					await modalView.AppearingAnimation();
				}
			}
		}

		public Task Start_CheckIn()
		{
			SendAutoResetPulse();

			IsCheckIn = true;

			// With self-service on, the visitor first chooses between entering their own details
			// and searching for a booking.
			if (Config.CheckInSelfServiceEnabled)
			{
				var selfServicePromptPage = CreatePage<SelfServicePromptViewModel>();
				return _navigationPage.PushAsync(selfServicePromptPage);
			}
			else
			{
				var visitorSearchPage = CreatePage<VisitorSearchViewModel>();
				return _navigationPage.PushAsync(visitorSearchPage);
			}
		}

		public Task Start_CheckOut()
		{
			SendAutoResetPulse();

			IsCheckIn = false;
			// Check-out always goes through visitor search, so the self-service flag is cleared
			// here.
			IsSelfService = false;

			var visitorSearchPage = CreatePage<VisitorSearchViewModel>();
			return _navigationPage.PushAsync(visitorSearchPage);
		}

		public Task SelfServicePrompt_Back()
		{
			SendAutoResetPulse();

			return _navigationPage.PopAsync();
		}

		public Task SelfServicePrompt_No()
		{
			SendAutoResetPulse();

			IsSelfService = false;
			// A booking found by search brings its own visitor type, so the default type is
			// cleared.
			VisitorType = "";
			VisitorTypeID = 0;
			var visitorSearchPage = CreatePage<VisitorSearchViewModel>();
			return _navigationPage.PushAsync(visitorSearchPage);
		}

		public Task SelfServicePrompt_Yes()
		{
			SendAutoResetPulse();

			IsSelfService = true;
			// Starts from a default type that SelfServiceVisitorDetails_Ok later replaces with the
			// visitor's choice.
			VisitorType = "Visitor";
			VisitorTypeID = 1;
			var visitorDetailsPage = CreatePage<SelfServiceVisitorDetailsViewModel>();
			return _navigationPage.PushAsync(visitorDetailsPage);
		}

		public Task SelfServiceVisitorDetails_Back()
		{
			SendAutoResetPulse();

			return _navigationPage.PopAsync();
		}

		public Task SelfServiceVisitorDetails_Ok(string firstname, string surname, string company, string mobile, 
			string visitorLocation, string visitorType, int visitorTypeId, int visitorLocationId)
		{
			SendAutoResetPulse();

			// SS - Save Visitor Details
			BookingVisitorId = 0;
			// No booking exists yet in self-service, so the booking id stays 0 until
			// SelfServiceBookingCreate_Success stores the new one.
			VisitorFirstname = firstname;
			VisitorSurname = surname;
			VisitorCompany = company;
			VisitorMobile = mobile;
			VisitorLocation = visitorLocation;
			VisitorTypeID = visitorTypeId;
			VisitorLocationID = visitorLocationId;
			VisitorType = visitorType;

			// Next Page - Host Search
			var hostSearchPage = CreatePage<SelfServiceHostSearchViewModel>();
			return _navigationPage.PushAsync(hostSearchPage);
		}

		public Task SelfServiceHostSearch_Back()
		{
			SendAutoResetPulse();

			return _navigationPage.PopAsync();
		}

		public Task SelfServiceHostSearch_Ok(int hostUserId, string hostUserName)
		{
			SendAutoResetPulse();

			// SS - Save Host details
			HostUserId = hostUserId;
			HostUserName = hostUserName;

			// Next Page - Visitor Confirm
			var hostSearchPage = CreatePage<VisitorConfirmViewModel>();
			// Self-service joins the search path here: both continue at the visitor confirm page.
			return _navigationPage.PushAsync(hostSearchPage);
		}

		public Task SelfServiceBookingCreate_Back()
		{
			SendAutoResetPulse();

			return _navigationPage.PopAsync();
		}

		public Task SelfServiceBookingCreate_Success(int bookingVisitorId)
		{
            SendAutoResetPulse();

            // SS - Save Book Id
            BookingVisitorId = bookingVisitorId;

            // The new booking id is stored first, then the flow continues with the step that
            // follows visitor_id.
            var nextPage = CreateNextPage("visitor_id");
            return _navigationPage.PushAsync(nextPage);
			
		}

		public Task VisitorSearch_Back()
		{
			SendAutoResetPulse();

			return _navigationPage.PopAsync();
		}

		public Task VisitorSearch_Ok(int bookingVisitorId, string visitorFirstname, string visitorSurname, string visitorCompany, string visitorType, string visitorLocation, DateTime visitorDueTimeUtc, string hostUserName)
		{
			SendAutoResetPulse();

			// Each field the confirm page and request builders read is overwritten from the
			// selected booking.
			BookingVisitorId = bookingVisitorId;
			VisitorFirstname = visitorFirstname;
			VisitorSurname = visitorSurname;
			VisitorCompany = visitorCompany;
			VisitorType = visitorType;
			VisitorLocation = visitorLocation;
			VisitorDueTimeUtc = visitorDueTimeUtc;
			// Search results carry only the host's name, so the host id is zeroed rather than kept
			// from a self-service entry.
			HostUserId = 0;
			HostUserName = hostUserName;

			var visitorConfirmPage = CreatePage<VisitorConfirmViewModel>();
			return _navigationPage.PushAsync(visitorConfirmPage);
		}

		public Task CheckInScaner_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		/// <summary>
		/// A code that names one booked visitor goes on as if that visitor had been found by search;
		/// any other answer leaves the visitor on the scan step.
		/// </summary>
		public async Task CheckInScaner_Ok(string scanResult)
		{
			SendAutoResetPulse();

			var command = ServiceLocator.Current.Resolve<CheckInQRCodeCommand>();
			command.Request = new CheckInQRCodeCommand.RequestModel { QrCode = scanResult };
			await command.Execute();

			var visitors = command.Response?.Visitors;
			if (command.ResponseStatusCode != HttpStatusCode.OK || visitors == null || visitors.Length != 1)
				return;

			var visitor = visitors[0];
			// Going through VisitorSearch_Ok gives scanned and searched visitors the same state
			// and the same next page.
			await VisitorSearch_Ok(visitor.BookingVisitorId, visitor.VisitorFirstname, visitor.VisitorSurname,
				visitor.VisitorCompany, visitor.VisitorType, visitor.VisitorLocation, visitor.DueUtc, visitor.HostName);
		}

		public Task VisitorConfirm_Back()
		{
			SendAutoResetPulse();

			// Visitor details can only be changed in kiosk mode, which resets on visit search page
			VisitorFirstname = string.Empty;
			VisitorSurname = string.Empty;
			VisitorCompany = string.Empty;
			HostUserName = string.Empty;


			return _navigationPage.PopAsync();
		}

		public Task VisitorConfirm_Yes()
		{
			SendAutoResetPulse();

			// Self-service check-ins have no booking yet, so one is created first and its success
			// handler takes the step after visitor_id; every other case goes to that step
			// directly.
			if (IsCheckIn && IsSelfService)
			{
				var bookingPage = CreatePage<SelfServiceBookingCreateViewModel>();
				return _navigationPage.PushAsync(bookingPage);
			}
			else
			{
				var nextPage = CreateNextPage("visitor_id");
				return _navigationPage.PushAsync(nextPage);
			}
		}

		public Task VehicleReg_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		public Task VehicleReg_Ok(string vehicleReg)
		{
			SendAutoResetPulse();

			// A null from the page is stored as an empty string; the other Ok handlers below
			// follow the same pattern.
			VehicleReg = vehicleReg ?? string.Empty;

			var nextPage = CreateNextPage("vehicle_reg");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task ManualBadgeNo_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		public Task ManualBadgeNo_Ok(string manualBadgeNo)
		{
			SendAutoResetPulse();

			ManualBadgeNo = manualBadgeNo ?? string.Empty;

			var nextPage = CreateNextPage("manual_badge_no");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task Signature_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		public Task Signature_Ok(string signatureBase64)
		{
			SendAutoResetPulse();

			VisitorSignatureBase64 = signatureBase64 ?? string.Empty;

			var nextPage = CreateNextPage("signature");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task Photo_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		public Task Photo_Ok(string photoBase64)
		{
			SendAutoResetPulse();

			PhotoBase64 = photoBase64 ?? string.Empty;

			var nextPage = CreateNextPage("photo");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task BadgePrint_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		public Task BadgePrint_Ok()
		{
			SendAutoResetPulse();

			var nextPage = CreateNextPage("badge_print");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task ActivitySave_Error()
		{
			// A failed save ends the visit the same way as completion, with a cleared reset pulse
			// and the main page.
			return ResetApp();
		}

		public Task ActivitySave_Ok()
		{
			SendAutoResetPulse();

			// A rejected visit ends right after the save instead of going on to badge print or
			// completion.
			if (ApprovalStatus == Approval_ManualRejected)
			{
				return ResetApp();
			}

			var nextPage = CreateNextPage("activity_save");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task BadgeReturn_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		public Task BadgeReturn_Yes()
		{
			SendAutoResetPulse();

			var nextPage = CreateNextPage("badge_return");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task Agreement_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		public Task Agreement_No(int agreementId)
		{
			SendAutoResetPulse();

			// The answer goes to the current direction's dictionary keyed by agreement id, so
			// going back and answering again replaces it.
			var agreementAnswers = IsCheckIn ? _checkInAgreementAnswers : _checkOutAgreementAnswers;
			agreementAnswers[agreementId] = AnswerNo;

			// A null page means this was the last agreement, so the flow moves to the step after
			// agreement.
			var nextPage = CreateNextAgreementPage(agreementId) ?? CreateNextPage("agreement");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task Agreement_Accept(int agreementId)
		{
			SendAutoResetPulse();

			var agreementAnswers = IsCheckIn ? _checkInAgreementAnswers : _checkOutAgreementAnswers;
			agreementAnswers[agreementId] = AnswerYes;

			var nextPage = CreateNextAgreementPage(agreementId) ?? CreateNextPage("agreement");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task Question_Back(int questionId, Dictionary<int, string> answers)
		{
			SendAutoResetPulse();

			// Answers are kept even when going back, so the question page shows them again when
			// revisited.
			foreach (var kvpAnswer in answers)
			{
				var key = new QuestionAnswerKey(questionId, kvpAnswer.Key);
				_checkInQuestionAnswers[key] = kvpAnswer.Value;
			}

			return _navigationPage.PopAsync();
		}

		public Task Question_Ok(int questionId, Dictionary<int, string> answers)
		{
			SendAutoResetPulse();

			foreach (var kvpAnswer in answers)
			{
				var key = new QuestionAnswerKey(questionId, kvpAnswer.Key);
				_checkInQuestionAnswers[key] = kvpAnswer.Value;
			}

			// A null page means this was the last question, so the flow moves to the step after
			// question.
			var nextPage = CreateNextQuestionPage(questionId) ?? CreateNextPage("question");
			return _navigationPage.PushAsync(nextPage);
		}

		public Task ReceptionApproval_Back()
		{
			SendAutoResetPulse();
			return _navigationPage.PopAsync();
		}

		public Task ReceptionApproval_Approve(string signatureBase64)
		{
			SendAutoResetPulse();
			// Both reception outcomes go straight to the save page, skipping the validity check,
			// so the chosen status and the reception signature end up in the saved request.
			ApprovalStatus = Approval_ManualApproved;
			ReceptionSignatureBase64 = signatureBase64;
			var nextPage = CreatePage<ActivitySaveViewModel>();
			return _navigationPage.PushAsync(nextPage);
		}

		public Task ReceptionApproval_Reject(string signatureBase64)
		{
			SendAutoResetPulse();
			ApprovalStatus = Approval_ManualRejected;
			ReceptionSignatureBase64 = signatureBase64;
			var nextPage = CreatePage<ActivitySaveViewModel>();
			return _navigationPage.PushAsync(nextPage);
		}

		public Task Complete_Ok()
		{
			return ResetApp();
		}

		public Task ShowSettings()
		{
			SendAutoResetPulse();

			// Built with PageFactory rather than CreatePage, so its view model gets a navigator
			// over the same navigation page instead of this controller.
			var settingsPage = PageFactory.Create<SettingsViewModel>();
			((SettingsViewModel)settingsPage.BindingContext).SetNavigator(new NavigationPageNavigator(_navigationPage));
			return _navigationPage.PushAsync(settingsPage);
		}

		public Task ResetApp()
		{
			// Sends the pulse with the clear flag, then shows the main page; the returned task is
			// already complete.
			SendAutoResetPulseWithClear();
			
			ServiceLocator.Current.Resolve<IMainPageNavigator>().Show();
			return Task.CompletedTask;
		}

		private Page CreateNextPage(string currentStep)
		{
			try
			{
				var steps = IsCheckIn ? _checkInSteps : _checkOutSteps;
				// visitor_id is never removed, so passing it yields the first enabled step after
				// it. For example, with visitor_id, photo, signature, activity_save, complete,
				// passing photo finds index 1, increments it to 2 and returns the signature page.
				var i = steps.IndexOf(currentStep);
				// Asking for the step after the last one, complete, raises an error.
				if (++i >= steps.Count)
					throw new Exception("Unexpected next page index");

				var nextStep = steps[i];

				switch (nextStep)
				{
					case "activity_save":
						return CreateActivitySaveOrReceptionPage();
					case "agreement":
						return CreateNextAgreementPage();
					case "badge_print":
						return CreatePage<BadgePrintViewModel>();
					case "badge_return":
						return CreatePage<BadgeReturnViewModel>();
					case "complete":
						return CreatePage<CompleteViewModel>();
					case "manual_badge_no":
						return CreatePage<ManualBadgeNoViewModel>();
					case "photo":
						return CreatePage<PhotoViewModel>();
					case "question":
						return CreateNextQuestionPage();
					case "signature":
						return CreatePage<SignatureViewModel>();
					case "vehicle_reg":
						return CreatePage<VehicleRegViewModel>();

					default:
						throw new Exception($"Unexpected page id '{nextStep}'");
				}
			}
			catch (Exception ex)
			{
				// Errors are reported to analytics, then rethrown to the calling handler.
				ServiceLocator.Current.Resolve<IAnalyticsService>().TrackError(ex);
				throw;
			}
		}

		private Page CreateActivitySaveOrReceptionPage()
		{
			// A flagged answer or a refused agreement sends the visit to reception approval
			// instead of saving it, and the clear pulse is sent before that page is built.
			if (!IsActivityValid())
			{
				SendAutoResetPulseWithClear();
				return CreatePage<ReceptionApprovalViewModel>();
			}

			// Only this path marks the visit auto-approved; the reception handlers set the manual
			// statuses.
			ApprovalStatus = Approval_Auto;
			return CreatePage<ActivitySaveViewModel>();
		}

		private Page CreateNextAgreementPage(int? currentAgreementId = null)
		{
			var agreements = IsCheckIn ? _checkInAgreements : _checkOutAgreements;
			CheckInAgreement nextAgreement = null;

			if (currentAgreementId.HasValue)
			{
				// An id not in the array gives -1, which the increment turns into 0, the first
				// agreement.
				var i = Array.FindIndex(agreements, a => a.AgreementId == currentAgreementId.Value);
				// Null tells the caller the last agreement has been answered.
				if (++i >= agreements.Length)
					return null;

				nextAgreement = agreements[i];
			}
			else
			{
				// Index 0 exists here because LoadConfig drops the agreement step when the list is
				// empty.
				nextAgreement = agreements[0];
			}

			var initObj = new AgreementViewModel.InitObj {Agreement = nextAgreement};
			var page = CreatePage<AgreementViewModel>(initObj);
			return page;
		}

		private Page CreateNextQuestionPage(int? currentQuestionId = null)
		{
			CheckInQuestion question = null;

			if (currentQuestionId.HasValue)
			{
				var i = Array.FindIndex(_checkInQuestions, q => q.Id == currentQuestionId.Value);
				if (++i >= _checkInQuestions.Length)
					return null;

				question = _checkInQuestions[i];
			}
			else
			{
				question = _checkInQuestions[0];
			}

			// Only the stored answers for this question are passed on, re-keyed by item id; for
			// example, stored keys (5,0) Yes, (5,12) No and (7,0) Yes give question 5 the
			// dictionary {0: Yes, 12: No}.
			var answers = _checkInQuestionAnswers
				.Where(kvp => kvp.Key.QuestionId == question.Id)
				.ToDictionary(kvp => kvp.Key.QuestionItemId, kvp => kvp.Value);

			var initObj = new QuestionViewModel.InitObj {Question = question, Answers = answers};
			return CreatePage<QuestionViewModel>(initObj);
		}

		private void SendAutoResetPulse()
		{
			// Each handler sends this pulse before acting; ResetApp and
			// CreateActivitySaveOrReceptionPage send the variant with the true flag.
			_messageService.Send("AutoResetPulse");
		}


		private void SendAutoResetPulseWithClear()
		{
			_messageService.Send("AutoResetPulse", true);
		}
		

		/// <summary>
		/// Returns false at the first flagged answer. An answer never given reads as null and
		/// cannot equal a non-empty flagged answer, so unanswered questions do not fail the check.
		/// </summary>
		private bool IsActivityValid()
		{
			if (IsCheckIn)
			{
				// Questions are checked only for check-in, since only that flow has a question
				// step.
				foreach (var question in _checkInQuestions)
				{
					if (!string.IsNullOrEmpty(question.FlaggedAnswer))
					{
						// Item id 0 is the question's own answer.
						var answer = GetQuestionAnswer(question.Id);
						if (answer == question.FlaggedAnswer)
						{
							return false;
						}
					}

					foreach (var item in question.CheckInQuestionItems)
					{
						if (!string.IsNullOrEmpty(item.FlaggedAnswer))
						{
							var answer = GetQuestionAnswer(question.Id, item.Id);
							if (answer == item.FlaggedAnswer)
							{
								return false;
							}
						}
					}
				}
			}

			// Only an explicit AnswerNo fails; an agreement with no stored answer passes.
			var agreements = IsCheckIn ? _checkInAgreements : _checkOutAgreements;
			foreach (var agreement in agreements)
			{
				var answer = GetAgreementAnswer(agreement.AgreementId);
				if (answer == AnswerNo)
				{
					return false;
				}
			}

			return true;
		}

		private string GetQuestionAnswer(int questionId, int questionItemId = 0)
		{
			var questionAnswerKey = new QuestionAnswerKey(questionId, questionItemId);
			// TryGetValue leaves the answer null when the key is missing.
			_checkInQuestionAnswers.TryGetValue(questionAnswerKey, out string answer);
			return answer;
		}

		private string GetAgreementAnswer(int agreementId)
		{
			var agreementAnswers = IsCheckIn ? _checkInAgreementAnswers : _checkOutAgreementAnswers;
			agreementAnswers.TryGetValue(agreementId, out string answer);
			return answer;
		}

		public CheckInApprovalRequestCommand.RequestModel CreateApprovalRequestRequest()
		{
			var request = new CheckInApprovalRequestCommand.RequestModel
			{
				IsCheckIn = IsCheckIn,
				VisitorFirstname = VisitorFirstname,
				VisitorSurname = VisitorSurname,
				VisitorCompany = VisitorCompany,
				HostUserId = HostUserId,
				PhotoBase64 = PhotoBase64,
				VisitorSignatureBase64 = VisitorSignatureBase64
			};

			// Answers come from the current direction's dictionary; question answers go out only
			// for check-in, and an empty array is sent otherwise.
			var agreementAnswerSource = IsCheckIn ? _checkInAgreementAnswers : _checkOutAgreementAnswers;
			request.AgreementAnswers = agreementAnswerSource.Select(kvp => new CheckInApprovalRequestCommand.AgreementAnswerModel
			{
				AgreementId = kvp.Key,
				Agreed = kvp.Value
			}).ToArray();

			request.QuestionAnswers = IsCheckIn ? _checkInQuestionAnswers.Select(kvp => new CheckInApprovalRequestCommand.QuestionAnswerModel
			{
				QuestionId = kvp.Key.QuestionId,
				QuestionItemId = kvp.Key.QuestionItemId,
				Answer = kvp.Value
			}).ToArray() : Array.Empty<CheckInApprovalRequestCommand.QuestionAnswerModel>();

			return request;
		}

		public CheckInActivitySaveCommand.RequestModel CreateActivitySaveRequest()
		{
			// ApprovalStatus has to be set already, by CreateActivitySaveOrReceptionPage or a
			// reception handler. For check-out the photo, vehicle registration and manual badge
			// number are sent empty even if set earlier.
			var request = new CheckInActivitySaveCommand.RequestModel
			{
				ApprovalStatusId = ApprovalStatus,
				BookingVisitorId = BookingVisitorId,
				IsCheckIn = IsCheckIn
			};

			request.PhotoBase64 = IsCheckIn ? PhotoBase64 : string.Empty;
			request.VisitorSignatureBase64 = VisitorSignatureBase64;
			request.ReceptionSignatureBase64 = ReceptionSignatureBase64;
			request.VehicleReg = IsCheckIn ? VehicleReg : string.Empty;
			request.ManualBadgeNo = IsCheckIn ? ManualBadgeNo : string.Empty;

			var agreementAnswerSource = IsCheckIn ? _checkInAgreementAnswers : _checkOutAgreementAnswers;
			request.AgreementAnswers = agreementAnswerSource.Select(kvp => new CheckInActivitySaveCommand.AgreementAnswerModel
			{
				AgreementId = kvp.Key,
				Agreed = kvp.Value
			}).ToArray();

			request.QuestionAnswers = IsCheckIn ? _checkInQuestionAnswers.Select(kvp => new CheckInActivitySaveCommand.QuestionAnswerModel
			{
				QuestionId = kvp.Key.QuestionId,
				QuestionItemId = kvp.Key.QuestionItemId,
				Answer = kvp.Value
			}).ToArray() : Array.Empty<CheckInActivitySaveCommand.QuestionAnswerModel>();

			return request;
		}

		private Page CreatePage<TViewModel>(object initObj = null) where TViewModel : CheckInTemplatedViewModel
		{
			// The view model is initialised from this controller right after creation, so it reads
			// whatever state the calling handler set before this call.
			var page = PageFactory.Create<TViewModel>(initObj);
			((TViewModel)page.BindingContext).InitFromController(this);
			return page;
		}

		/// <summary>
		/// Tuple's value equality makes two keys with the same question and item ids find the same
		/// dictionary entry.
		/// </summary>
		private class QuestionAnswerKey : Tuple<int, int>
		{
			public int QuestionId => Item1;
			public int QuestionItemId => Item2;

			/// <summary>
			/// The one-argument form keys the question's own answer, item 0.
			/// </summary>
			public QuestionAnswerKey(int questionId) : this(questionId, 0)
			{
			}

			public QuestionAnswerKey(int questionId, int questionIdItem) : base(questionId, questionIdItem)
			{
			}
		}
	}
}
