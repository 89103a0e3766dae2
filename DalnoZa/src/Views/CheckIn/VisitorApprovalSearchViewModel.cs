/*
 * Searches visitors by surname through an admin visitor search command, then opens the approval
 * screen for one chosen visitor together with that visitor's question answers. The search command
 * trims the input and sends it with status id 1. It then either shows an error alert, shows a
 * no-results alert, takes a single match directly, or asks the user to pick from several matches.
 * The chosen visitor's answers are picked out by BookingVisitorId, stored in VisitorModel and
 * AnswerModel, and packed into an InitObj for the approval screen. The IsSearchBusy and IsBusy
 * flags keep each command from running twice at once, and Close returns to the root screen.
 */
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class VisitorApprovalSearchViewModel : BaseViewModel
    {
        #region Fields
        /// <summary>
        /// Starts at 600; only the private setter can change it.
        /// </summary>
        GridLength _dialogHeight = new GridLength(600);
        string _surname;
        ICommand _searchCommand;
        ICommand _closeCommand;
        CheckInItemViewModel[] _searchResults;
        VisitorApprovalViewModel.QuestionAnswerModel[] _answerModel;
        CheckInAdminVisitorSearchCommand.AdminVisitorModel _visitorModel;
        /// <summary>
        /// Goes up by one for each search tried with a blank surname and is never reset here.
        /// </summary>
        int _invalidSearchCount;
        /// <summary>
        /// Search and close each have their own busy flag, so one command's guard does not block
        /// the other.
        /// </summary>
        bool _isSearchBusy;
        bool _isBusy;
        #endregion

        #region Properties
        public GridLength DialogHeight
        {
            get => _dialogHeight;
            private set => SetProperty(ref _dialogHeight, value);
        }

        public String Surname
        {
            get => _surname;
            set => SetProperty(ref _surname, value);
        }

        public ICommand SearchCommand
        {
            get => _searchCommand;
            private set => SetProperty(ref _searchCommand, value);
        }

        public ICommand CloseCommand
        {
            get => _closeCommand;
            private set => SetProperty(ref _closeCommand, value);
        }

        public CheckInItemViewModel[] SearchResults
        {
            get => _searchResults;
            private set => SetProperty(ref _searchResults, value);
        }

        /// <summary>
        /// Holds the answers of the visitor last chosen; each successful pick replaces the whole
        /// array.
        /// </summary>
        public VisitorApprovalViewModel.QuestionAnswerModel[] AnswerModel
        {
            get => _answerModel;
            set => SetProperty(ref _answerModel, value);
        }

        public CheckInAdminVisitorSearchCommand.AdminVisitorModel VisitorModel
        {
            get => _visitorModel;
            set => SetProperty(ref _visitorModel, value);
        }

        public int InvalidSearchCount
        {
            get => _invalidSearchCount;
            private set => SetProperty(ref _invalidSearchCount, value);
        }

        public bool IsSearchBusy
        {
            get => _isSearchBusy;
            private set => SetProperty(ref _isSearchBusy, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            private set => SetProperty(ref _isBusy, value);
        }

        #endregion
        #region Life-cycle
        public VisitorApprovalSearchViewModel()
        {
            // The lambdas discard the returned Task, so a command returns at the first await
            // inside its method; the busy flags, not the command, stop re-entry.
            SearchCommand = new Command(() => OnSearch());
            CloseCommand = new Command(() => OnClose());
        }
        #endregion

        #region Methods
        async Task OnSearch()
        {
            // A second tap while a request or picker is still pending returns here without doing
            // anything.
            if (IsSearchBusy)
                return;

            IsSearchBusy = true;
            try
            {
                MessageService.Send("AutoResetPulse");
                // A null Surname becomes empty, and "  Smith " is sent as "Smith".
                var surname = Surname?.Trim() ?? String.Empty;

                //Check search 
                if (surname == String.Empty)
                {
                    // Blank input never reaches the API; it only raises the counter.
                    InvalidSearchCount += 1;
                    return;
                }

                //CheckIn API//
                var command = ServiceLocator.Current.Resolve<CheckInAdminVisitorSearchCommand>();
                command.Request = new CheckInAdminVisitorSearchCommand.RequestModel()
                {
                    VisitorSurname = surname,
                    VisitorStatusId = 1
                };
                // The command fills ResponseStatusCode and Response, which are checked before
                // anything is read from them.
                await command.Execute();
                // request endpoint
                // get visitor information back

                if (command.ResponseStatusCode != HttpStatusCode.OK || command.Response?.AdminVisitors == null|| command.Response?.VisitorAnswers == null)
                {
                    // This branch is taken on a non-OK status, a null Response, or a null visitor
                    // or answer list; the ?. makes a null Response count as missing lists instead
                    // of throwing. The alert is not awaited, so the search ends and IsSearchBusy
                    // clears while the alert is still open.
                    var infoTask = new TaskCompletionSource<Boolean>();
                    var info = new CheckInAlertViewModel.InitObj
                    {
                        Title = Strings.CheckInAPIErrorTitle,
                        Message = Strings.CheckInAPIErrorMessage,
                        Accept = Strings.Dialog_OkButton,
                        Cancel = null,
                        OnChoiceAction = choice => infoTask.SetResult(choice)
                    };
                    Navigator.Show<CheckInAlertViewModel>(info);
                    return;
                }

                // Data keeps the raw AdminVisitorModel so it can be cast back once a visitor is
                // chosen.
                var items = command.Response.AdminVisitors.Select(v => new CheckInItemViewModel
                {
                    DisplayName = ConcatVisitorName(v.VisitorFirstname, v.VisitorSurname),
                    DisplayCompany = FormatCompanyName(v.VisitorCompany),
                    Data = v
                }).ToArray();

                // The answers cover every returned visitor; they are matched to the chosen visitor
                // below by BookingVisitorID.
                var visitorAnswers = command.Response.VisitorAnswers.Select(v => new CheckInAnswerViewModel
                {
                    DisplayQuestion = v.Question,
                    BookingVisitorID = v.BookingVisitorId,
                    Data = v
                }).ToArray();

                // The match count decides the flow: zero shows an alert, one skips the picker, and
                // more than one asks the user to choose.
                if (items.Length == 0)
                {
                    MessageService.Send("AutoResetPulse");
                    var infoTask = new TaskCompletionSource<Boolean>();
                    var info = new CheckInAlertViewModel.InitObj
                    {
                        IsAdmin = true,
                        Title = Strings.CheckInNoVisitorData,
                        Message = Strings.CheckInNoVisitorResults,
                        Accept = Strings.Dialog_OkButton,
                        Cancel = null,
                        OnChoiceAction = choice => infoTask.SetResult(choice)
                    };
                    Navigator.Show<CheckInAlertViewModel>(info);
                    return;
                }

                else if (items.Length == 1)
                {
                    // With exactly one match no picker is shown.
                    VisitorModel = (CheckInAdminVisitorSearchCommand.AdminVisitorModel)items[0]?.Data;
                    List<VisitorApprovalViewModel.QuestionAnswerModel> answerArray = new List<VisitorApprovalViewModel.QuestionAnswerModel>();
                    // Keeps only answers whose BookingVisitorID equals the chosen visitor's, in
                    // response order. For example, answers for ids 7, 9, 7 with visitor 7 chosen
                    // give the first and third answers.
                    for (int i = 0; i < visitorAnswers.Length; i++)
                    {
                        if (visitorAnswers[i].BookingVisitorID == VisitorModel.BookingVisitorId)
                        {
                            CheckInAdminVisitorSearchCommand.VisitorAnswerModel a = (CheckInAdminVisitorSearchCommand.VisitorAnswerModel)visitorAnswers[i].Data;
                            answerArray.Add(new VisitorApprovalViewModel.QuestionAnswerModel
                            {
                                Answer = a.Answer,
                                Question = a.Question,
                                QuestionId = a.QuestionId,
                                QuestionItem = a.QuestionItem,
                                QuestionItemId = a.QuestionItemId,
                                IsFlagged = a.IsFlagged
                            });
                        }
                    }
                    // If nothing matches, this is an empty array, not null.
                    AnswerModel = answerArray.ToArray();

                }
                else
                {
                    // Waits until the picker reports a choice; a null choice ends the search
                    // without navigating and leaves the earlier VisitorModel and AnswerModel in
                    // place.
                    var selectedItem = await DisplayPersonPicker(items);
                    if (selectedItem != null)
                    {
                        MessageService.Send("AutoResetPulse");
                        VisitorModel = (CheckInAdminVisitorSearchCommand.AdminVisitorModel)selectedItem?.Data;

                        List<VisitorApprovalViewModel.QuestionAnswerModel> answerArray = new List<VisitorApprovalViewModel.QuestionAnswerModel>();
                        for (int i = 0; i < visitorAnswers.Length; i++)
                        {
                            if (visitorAnswers[i].BookingVisitorID == VisitorModel.BookingVisitorId)
                            {
                                CheckInAdminVisitorSearchCommand.VisitorAnswerModel a = (CheckInAdminVisitorSearchCommand.VisitorAnswerModel)visitorAnswers[i].Data;
                                answerArray.Add(new VisitorApprovalViewModel.QuestionAnswerModel
                                {
                                    Answer = a.Answer,
                                    Question = a.Question,
                                    QuestionId = a.QuestionId,
                                    QuestionItem = a.QuestionItem,
                                    QuestionItemId = a.QuestionItemId,
                                    IsFlagged = a.IsFlagged
                                });
                            }
                        }
                        AnswerModel = answerArray.ToArray();
                    }
                    else
                        return;
                }

                // Built from the VisitorModel and AnswerModel properties, which both single-match
                // and picker paths have just set.
                VisitorApprovalViewModel.InitObj initObj = new VisitorApprovalViewModel.InitObj
                {
                    BookingVisitorId = VisitorModel.BookingVisitorId,
                    VisitorFirstname = VisitorModel.VisitorFirstname,
                    VisitorSurname = VisitorModel.VisitorSurname,
                    VisitorCompany = VisitorModel.VisitorCompany,
                    VisitorMobile = VisitorModel.VisitorMobile,
                    VisitorType = VisitorModel.VisitorType,
                    VisitorLocation = VisitorModel.VisitorLocation,
                    VisitorVehicleReg = VisitorModel.VisitorVehicleReg,
                    VisitorDueTimeUtc = VisitorModel.DueUtc,
                    HostUserName = VisitorModel.HostName,
                    VisitorAnswers = AnswerModel,
                };
                // Because this call is awaited, IsSearchBusy stays true until the task it returns
                // completes.
                await Navigator.Show(typeof(VisitorApprovalViewModel), initObj);
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception, so the search
                // can always be tried again.
                IsSearchBusy = false;
            }
        }

        async Task OnClose()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                MessageService.Send("AutoResetPulse");
                // IsBusy stays set until this navigation task completes, which blocks repeated
                // close taps.
                await Navigator.CloseToRoot();
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// "Acme" becomes "(Acme)"; null, empty or whitespace-only input gives null rather than
        /// "()".
        /// </summary>
        string FormatCompanyName(string company)
        {
            if (!string.IsNullOrWhiteSpace(company))
                return $"({company})";
            else
                return null;

        }

        /// <summary>
        /// With both parts, the full name is lowercased before title casing, so "jOHN SMITH"
        /// becomes "John Smith". With only one part, ToLower runs after title casing, so "Anna"
        /// comes back as "anna". With neither part, the result is an empty string.
        /// </summary>
        private string ConcatVisitorName(string firstname, string surname)
        {
            TextInfo textInfo = CultureInfo.CurrentUICulture.TextInfo;
            if (!string.IsNullOrEmpty(firstname) && !string.IsNullOrEmpty(surname))
            {
                var fullname = firstname + " " + surname;
                return String.Format(textInfo.ToTitleCase(fullname.ToLower()));
            }
            else if (!string.IsNullOrEmpty(firstname) && string.IsNullOrEmpty(surname))
            {
                return String.Format(textInfo.ToTitleCase(firstname).ToLower());
            }
            else if (string.IsNullOrEmpty(firstname) && !string.IsNullOrEmpty(surname))
            {
                return String.Format(textInfo.ToTitleCase(surname).ToLower());
            }
            else
                return String.Empty;
        }

        /// <summary>
        /// Turns the picker's callback into an awaitable result: the task completes only when
        /// OnItemSelectedAction is invoked with the chosen item, which may be null.
        /// </summary>
        public async Task<CheckInItemViewModel> DisplayPersonPicker(CheckInItemViewModel[] items)
        {
            var tcs = new TaskCompletionSource<CheckInItemViewModel>();
            var modelView = new CheckInAdminPersonPickerViewModel.InitObj()
            {
                Title = Strings.CheckInSelectVisitor,
                Items = items,
                OnItemSelectedAction = choice => tcs.SetResult(choice)

            };
            // Show is not awaited here; the returned task is tcs.Task, not the navigation.
            Navigator.Show<CheckInAdminPersonPickerViewModel>(modelView);
            return await tcs.Task;
        }

        #endregion
    }
}
