using System.Globalization;
using System.Net;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using System.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    /// <summary>
    /// Shows a visitor's details and answers as a list of item view models and records a manual
    /// accept or reject. Init fills the properties and builds Items. The accept and reject commands
    /// save the decision and then show either a confirmation or an error dialog. The close command
    /// returns to the root page.
    /// </summary>
    public class VisitorApprovalViewModel : BaseViewModel
    {
        /// <summary>
        /// The implicit conversion from a number gives an absolute GridLength of 500 units.
        /// </summary>
        private GridLength dialogHeight = 500;
        public GridLength DialogHeight
        {
            get => dialogHeight;
            private set
            {
                // Each setter returns early on an equal value, so bindings are notified only on a
                // real change. Strings compare ordinally, so a change in case alone still counts
                // as a change.
                if (EqualityComparer<GridLength>.Default.Equals(dialogHeight, value))
                    return;

                dialogHeight = value;
                OnPropertyChanged(nameof(DialogHeight));
            }
        }

        private string firstname;
        public string Firstname
        {
            get => firstname;
            private set
            {
                if (string.Equals(firstname, value, StringComparison.Ordinal))
                    return;

                firstname = value;
                OnPropertyChanged(nameof(Firstname));
            }
        }

        private string surname;
        public string Surname
        {
            get => surname;
            private set
            {
                if (string.Equals(surname, value, StringComparison.Ordinal))
                    return;

                surname = value;
                OnPropertyChanged(nameof(Surname));
            }
        }

        private string fullName;
        public string FullName
        {
            get => fullName;
            private set
            {
                if (string.Equals(fullName, value, StringComparison.Ordinal))
                    return;

                fullName = value;
                OnPropertyChanged(nameof(FullName));
            }
        }

        private string company;
        public string Company
        {
            get => company;
            private set
            {
                if (string.Equals(company, value, StringComparison.Ordinal))
                    return;

                company = value;
                OnPropertyChanged(nameof(Company));
            }
        }

        private string visitorMobile;

        public string VisitorMobile
        {
            get => visitorMobile;
            private set
            {
                if (string.Equals(visitorMobile, value, StringComparison.Ordinal))
                    return;

                visitorMobile = value;
                OnPropertyChanged(nameof(VisitorMobile));
            }
        }

        private string visitorType;
        public string VisitorType
        {
            get => visitorType;
            private set
            {
                if (string.Equals(visitorType, value, StringComparison.Ordinal))
                    return;

                visitorType = value;
                OnPropertyChanged(nameof(VisitorType));
            }
        }

        private string visitorCarReg;
        public string VisitorCarReg
        {
            get => visitorCarReg;
            private set
            {
                if (string.Equals(visitorCarReg, value, StringComparison.Ordinal))
                    return;

                visitorCarReg = value;
                OnPropertyChanged(nameof(VisitorCarReg));
            }
        }

        private string hostUserName;
        public string HostUserName
        {
            get => hostUserName;
            private set
            {
                if (string.Equals(hostUserName, value, StringComparison.Ordinal))
                    return;

                hostUserName = value;
                OnPropertyChanged(nameof(HostUserName));
            }
        }

        /// <summary>
        /// Stays 0 until Init copies the booking id, and every save request is sent with this
        /// value.
        /// </summary>
        private int bookingVisitorID = 0;
        public int BookingVisitorID
        {
            get => bookingVisitorID;
            private set
            {
                if (bookingVisitorID == value)
                    return;

                bookingVisitorID = value;
                OnPropertyChanged(nameof(BookingVisitorID));
            }
        }

        /// <summary>
        /// ApprovalString and ApprovalTitle are written by Confirm just before the dialog is built,
        /// so the dialog reads whatever they hold at that moment.
        /// </summary>
        private string approvalString;
        public string ApprovalString
        {
            get => approvalString;
            set
            {
                if (string.Equals(approvalString, value, StringComparison.Ordinal))
                    return;

                approvalString = value;
                OnPropertyChanged(nameof(ApprovalString));
            }
        }

        private string approvalTitle;
        public string ApprovalTitle
        {
            get => approvalTitle;
            set
            {
                if (string.Equals(approvalTitle, value, StringComparison.Ordinal))
                    return;

                approvalTitle = value;
                OnPropertyChanged(nameof(ApprovalTitle));
            }
        }

        //2 approved, 3 rejected on manual approval
        const int Approval_ManualApproved = 2;
        /// <summary>
        /// These values are sent as ApprovalStatusId, and Confirm uses them to choose the dialog
        /// text.
        /// </summary>
        const int Approval_ManualRejected = 3;

        /// <summary>
        /// Starts as an empty array so bindings see a non-null list before Init runs.
        /// </summary>
        private VisitorApprovalItemViewModel[] items = Array.Empty<VisitorApprovalItemViewModel>();
        public VisitorApprovalItemViewModel[] Items
        {
            get => items;
            private set
            {
                // Equals on arrays compares references, so each new array from RefreshItems raises
                // PropertyChanged even when its contents match the old one.
                if (Equals(items, value))
                    return;

                items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// Stays null until Init. RefreshItems loops over it, so Init needs a non-null
        /// VisitorAnswers or the foreach throws.
        /// </summary>
        private QuestionAnswerModel[] questionAnswers;
        public QuestionAnswerModel[] QuestionAnswers
        {
            get => questionAnswers;
            set
            {
                if (Equals(questionAnswers, value))
                    return;

                questionAnswers = value;
                OnPropertyChanged(nameof(QuestionAnswers));
            }
        }

        private ICommand visitorApprovalAcceptCommand;
        public ICommand VisitorApprovalAcceptCommand
        {
            get => visitorApprovalAcceptCommand;
            private set
            {
                if (Equals(visitorApprovalAcceptCommand, value))
                    return;

                visitorApprovalAcceptCommand = value;
                OnPropertyChanged(nameof(VisitorApprovalAcceptCommand));
            }
        }

        private ICommand visitorApprovalRejectCommand;
        public ICommand VisitorApprovalRejectCommand
        {
            get => visitorApprovalRejectCommand;
            private set
            {
                if (Equals(visitorApprovalRejectCommand, value))
                    return;

                visitorApprovalRejectCommand = value;
                OnPropertyChanged(nameof(VisitorApprovalRejectCommand));
            }
        }

        private ICommand closeCommand;
        public ICommand CloseCommand
        {
            get => closeCommand;
            private set
            {
                if (Equals(closeCommand, value))
                    return;

                closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        /// <summary>
        /// The commands are created here, before Init, so RefreshItems can give these same
        /// instances to the button item.
        /// </summary>
        public VisitorApprovalViewModel()
        {
            CloseCommand = new Command(() => OnClose());
            VisitorApprovalAcceptCommand = new Command(() => OnAccept());
            VisitorApprovalRejectCommand = new Command(() => OnReject());
        }

        /// <summary>
        /// The order matters: FullName is built from Firstname and Surname, and RefreshItems runs
        /// last because it reads every property set above it.
        /// </summary>
        public void Init(InitObj initObj)
        {
            var textInfo = CultureInfo.CurrentUICulture.TextInfo;
            Firstname = initObj.VisitorFirstname;
            Surname = initObj.VisitorSurname;
            // ToTitleCase leaves all-capital words unchanged, so the text is lower-cased first.
            // For example, "JOHN smith" becomes "john smith" and then "John Smith". A null part is
            // concatenated as empty, so a null first name with "Smith" gives " Smith".
            FullName = string.Format(textInfo.ToTitleCase((Firstname + " " + Surname).ToLower()));
            Company = initObj.VisitorCompany;
            HostUserName = initObj.HostUserName;
            // Null or empty mobile, type and registration values are replaced by placeholder text,
            // so the visitor card never shows a blank for these three.
            VisitorMobile = string.IsNullOrEmpty(initObj.VisitorMobile) ? "N/A" : initObj.VisitorMobile;
            VisitorType = string.IsNullOrEmpty(initObj.VisitorType) ? Resources.Strings.CheckInDefaultVisitorType : initObj.VisitorType;
            VisitorCarReg = string.IsNullOrEmpty(initObj.VisitorVehicleReg) ? "No car" : initObj.VisitorVehicleReg;
            QuestionAnswers = initObj.VisitorAnswers;
            BookingVisitorID = initObj.BookingVisitorId;
            RefreshItems();
        }

        /// <summary>
        /// Builds the list in a fixed order: one visitor card, then one answer group per distinct
        /// question, then the accept/reject buttons.
        /// </summary>
        private void RefreshItems()
        {
            var questions = new List<int>();
            var questionList = new List<string>();
            // Collects the distinct QuestionIds in the order they first appear. For example,
            // records with ids 5, 7, 5 give [5, 7]. The questionList filled here is not read again
            // in this method.
            foreach (var item in QuestionAnswers)
            {
                if (!(questions.Contains(item.QuestionId)))
                {
                    questions.Add(item.QuestionId);
                    questionList.Add(item.Question);
                }
            }
            var itemList = new List<VisitorApprovalItemViewModel>
            {
                new VisitorApprovalVisitorItemViewModel
                {
                    VisitorFullName = FullName,
                    VisitorCompany = Company,
                    VisitorType = VisitorType,
                    HostUserName = HostUserName,
                    VisitorMobile = VisitorMobile,
                    VisitorVehicleReg = VisitorCarReg
                }
            };

            // Each question id scans all of QuestionAnswers again, so the work grows with
            // questions times records. All records sharing the id become AnswerItems in their
            // original order.
            foreach (var questionId in questions)
            {
                string qtd = "";
                var ansitem = new List<AnswerItems>();
                foreach (var ques in QuestionAnswers.Where(i => i.QuestionId == questionId))
                {
                    ansitem.Add(new AnswerItems { Answer = ques.Answer, QuestionItem = ques.QuestionItem, IsFlagged = ques.IsFlagged });
                    // qtd ends up holding the Question of the last record with this id. For
                    // example, ids 5 "Health", 7 "Car", 5 "Health" give group 5 the title "Health"
                    // and two answers.
                    if (qtd != ques.Question)
                    {
                        qtd = ques.Question;
                    }
                }
                // When a question id has records, qtd is never left empty here, because at least
                // one record set it.
                itemList.Add(new VisitorAnswerItemViewModel
                {
                    Question = qtd.ToString(),
                    AnswerItems = ansitem.ToArray()
                });
            }
            // The button row is always the final item and is bound to the same commands as this
            // view model.
            itemList.Add(new VisitorApprovalButtonsItemViewModel
            {
                AcceptCommand = VisitorApprovalAcceptCommand,
                RejectCommand = VisitorApprovalRejectCommand
            });

            // Assigning a new array raises PropertyChanged, so the list view reloads all items.
            Items = itemList.ToArray();
        }

        public async Task OnAccept()
        {
            // Confirm runs only when the save succeeded; a failed save shows only the error alert.
            if (await CallActivitySave(Approval_ManualApproved, BookingVisitorID))
                Confirm(Approval_ManualApproved);
        }
        /// <summary>
        /// Mirrors OnAccept with the rejected status. The confirmation appears only after an HTTP
        /// 200 save.
        /// </summary>
        public async Task OnReject()
        {
            if (await CallActivitySave(Approval_ManualRejected, BookingVisitorID))
                Confirm(Approval_ManualRejected);
        }

        /// <summary>
        /// One record per answered question item. Several records can share a QuestionId, and
        /// RefreshItems groups them under one heading.
        /// </summary>
        public class QuestionAnswerModel
        {
            public int BookingVisitorId { get; set; }
            public int QuestionId { get; set; }
            public string Question { get; set; }
            public int QuestionItemId { get; set; }
            public string QuestionItem { get; set; }
            public string Answer { get; set; }
            public bool IsFlagged { get; set; }
        }

        /// <summary>
        /// A fresh command is resolved from the service locator on each call. Only
        /// HttpStatusCode.OK counts as success, so any other code, including other 2xx codes, shows
        /// the error alert and returns false. The parameter shadows the BookingVisitorID property,
        /// so the passed value is the one sent.
        /// </summary>
        private async Task<bool> CallActivitySave(int ApprovalStatus, int BookingVisitorID)
        {
            var command = ServiceLocator.Current.Resolve<CheckInAdminActivitySaveCommand>();
            command.Request = CreateRequest(ApprovalStatus, BookingVisitorID);
            await command.Execute();
            if (command.ResponseStatusCode == HttpStatusCode.OK)
            {
                // "AutoResetPulse" is sent with true whether the save succeeds or fails. Only the
                // failure branch adds the error alert.
                MessageService.Send("AutoResetPulse", true);
            }
            else
            {
                MessageService.Send("AutoResetPulse", true);
                ErrorAlert();
            }
            return command.ResponseStatusCode == HttpStatusCode.OK;
        }

        private CheckInAdminActivitySaveCommand.RequestModel CreateRequest(int ApprovalStatus, int BookingVisitorId)
        {
            return new CheckInAdminActivitySaveCommand.RequestModel { ApprovalStatusId = ApprovalStatus, BookingVisitorId = BookingVisitorId };
        }
        /// <summary>
        /// A status other than the two constants leaves the title and text from the previous call
        /// unchanged before the dialog is shown.
        /// </summary>
        private void Confirm(int ApprovalStatus)
        {
            if (ApprovalStatus == Approval_ManualApproved)
            {
                ApprovalTitle = "Visitor Approval";
                ApprovalString = "Visitor Approved and Checked In";
               
            }
            else if (ApprovalStatus == Approval_ManualRejected)
            {
                ApprovalTitle = "Visitor Rejected";
                ApprovalString = "Visitor Rejected and NOT Checked In";
            }

            // The dialog completes onChoice through OnChoiceAction. This method does not await it,
            // so it returns as soon as Navigator.Show is called.
            var onChoice = new TaskCompletionSource<bool>();
            var initObj = new CheckInAlertViewModel.InitObj
            {
                IsAdmin = true,
                Title = ApprovalTitle,
                Message = ApprovalString,
                Accept = Resources.Strings.Dialog_OkButton,
                Cancel = null,
                OnChoiceAction = (choice) => onChoice.SetResult(choice)
            };

            // The alert is shown with IsAdmin set, an OK label as Accept, and Cancel left null.
            Navigator.Show<CheckInAlertViewModel>(initObj);
        }
        /// <summary>
        /// Builds the same kind of dialog as Confirm, but the title and message come from string
        /// resources instead of the approval properties.
        /// </summary>
        private void ErrorAlert()
        {
            var onChoice = new TaskCompletionSource<bool>();
            var initObj = new CheckInAlertViewModel.InitObj
            {
                IsAdmin = true,
                Title = Resources.Strings.CheckInActivitySaveErrorTitle,
                Message = Resources.Strings.CheckInActivitySaveErrorMessage,
                Accept = Resources.Strings.Dialog_OkButton,
                Cancel = null,
                OnChoiceAction = (choice) => onChoice.SetResult(choice)
            };

            Navigator.Show<CheckInAlertViewModel>(initObj);
        }

        /// <summary>
        /// Unlike the save path, this sends "AutoResetPulse" without the true argument. It then
        /// awaits CloseToRoot, which leaves this page.
        /// </summary>
        private async Task OnClose()
        {
            MessageService.Send("AutoResetPulse");
            await Navigator.CloseToRoot();
        }

        /// <summary>
        /// Carries the values Init copies into the view model. BookingVisitorId becomes the id used
        /// in every save request.
        /// </summary>
        public class InitObj
        {
            public int BookingVisitorId { get; set; }
            public string VisitorFirstname { get; set; }
            public string VisitorSurname { get; set; }
            public string VisitorCompany { get; set; }
            public string VisitorType { get; set; }
            public string VisitorLocation { get; set; }
            public DateTime VisitorDueTimeUtc { get; set; }
            public string HostUserName { get; set; }
            public string VisitorMobile { get; set; }
            public string VisitorVehicleReg { get; set; }
            public QuestionAnswerModel[] VisitorAnswers { get; set; }
        }
    }
}
