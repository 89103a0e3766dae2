/*
 * Backs a visitor search screen in the check-in flow. A trimmed surname is sent with a status
 * filter that depends on the controller's IsCheckIn flag. Exactly one match goes straight to the
 * controller. Several matches are listed for the user to tap, and no matches or a failed request
 * each show their own message. The search, tap and back handlers share the IsBusy flag, so any of
 * them started while another runs returns at once.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    public class VisitorSearchViewModel : CheckInTemplatedViewModel
    {
        /// <summary>
        /// Status filter sent with the search: StatusDue when the controller's IsCheckIn is true,
        /// StatusCheckedIn otherwise.
        /// </summary>
        private const int StatusDue = 1;
        private const int StatusCheckedIn = 2;

        private ICommand _searchCommand;
        private ICommand _searchResultTappedCommand;
        private ICommand _backCommand;
        private string _surname;
        /// <summary>
        /// Holds the list shown only when a search returns two or more visitors; it is null at
        /// other times.
        /// </summary>
        private CheckInItemViewModel[] _searchResults;
        private bool _showSearchResults;
        private bool _showErrorMessage;
        private bool _showNoResultsMessage;
        private bool _showSearchingMessage;
        /// <summary>
        /// Filled in by InitFromController; until that runs it keeps the default 0.
        /// </summary>
        private int _visitorStatusId;

        public VisitorSearchViewModel()
        {
            // The lambdas start the async handlers without awaiting them, so the IsBusy check at
            // the top of each handler is what stops overlapping runs.
            SearchCommand = new Command(() => OnSearch());
            BackCommand = new Command(() => OnBack());
            SearchResultTappedCommand = new Command<ItemTappedEventArgs>(args => OnSearchResultTapped(args));
        }

        public ICommand SearchCommand
        {
            get => _searchCommand;
            private set
            {
                // Returning early on an equal value avoids raising PropertyChanged when nothing
                // changed; the other setters follow the same pattern.
                if (Equals(_searchCommand, value))
                {
                    return;
                }

                _searchCommand = value;
                OnPropertyChanged(nameof(SearchCommand));
            }
        }

        public ICommand SearchResultTappedCommand
        {
            get => _searchResultTappedCommand;
            private set
            {
                if (Equals(_searchResultTappedCommand, value))
                {
                    return;
                }

                _searchResultTappedCommand = value;
                OnPropertyChanged(nameof(SearchResultTappedCommand));
            }
        }

        public ICommand BackCommand
        {
            get => _backCommand;
            private set
            {
                if (Equals(_backCommand, value))
                {
                    return;
                }

                _backCommand = value;
                OnPropertyChanged(nameof(BackCommand));
            }
        }

        public string Surname
        {
            get => _surname;
            set
            {
                // Ordinal comparison means a change only in letter case still counts as a change
                // and notifies the binding.
                if (String.Equals(_surname, value, StringComparison.Ordinal))
                {
                    return;
                }

                _surname = value;
                OnPropertyChanged(nameof(Surname));
            }
        }

        public CheckInItemViewModel[] SearchResults
        {
            get => _searchResults;
            private set
            {
                // For arrays, Equals compares references, so assigning a new array with the same
                // visitors still raises a change.
                if (Equals(_searchResults, value))
                {
                    return;
                }

                _searchResults = value;
                OnPropertyChanged(nameof(SearchResults));
            }
        }

        public bool ShowSearchResults
        {
            get => _showSearchResults;
            private set
            {
                if (_showSearchResults == value)
                {
                    return;
                }

                _showSearchResults = value;
                OnPropertyChanged(nameof(ShowSearchResults));
            }
        }

        public bool ShowErrorMessage
        {
            get => _showErrorMessage;
            private set
            {
                if (_showErrorMessage == value)
                {
                    return;
                }

                _showErrorMessage = value;
                OnPropertyChanged(nameof(ShowErrorMessage));
            }
        }

        public bool ShowNoResultsMessage
        {
            get => _showNoResultsMessage;
            private set
            {
                if (_showNoResultsMessage == value)
                {
                    return;
                }

                _showNoResultsMessage = value;
                OnPropertyChanged(nameof(ShowNoResultsMessage));
            }
        }

        public bool ShowSearchingMessage
        {
            get => _showSearchingMessage;
            private set
            {
                if (_showSearchingMessage == value)
                {
                    return;
                }

                _showSearchingMessage = value;
                OnPropertyChanged(nameof(ShowSearchingMessage));
            }
        }

        public override void InitFromController(ICheckInControllerOld controller)
        {
            base.InitFromController(controller);

            // The filter is fixed here for this view model. It is not read again from the
            // controller when a search runs.
            _visitorStatusId = Controller.IsCheckIn
                ? StatusDue
                : StatusCheckedIn;
        }

        private async Task OnSearch()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                SendAutoResetPulse();

                // A null surname counts as empty. Whitespace-only input, for example "  ", trims
                // to "" and returns before any message changes; the finally block still clears
                // IsBusy.
                string query = (Surname ?? String.Empty).Trim();

                if (query == String.Empty)
                {
                    return;
                }

                // The old results and messages are cleared before the request, so nothing from the
                // previous search shows while the new one runs.
                ShowSearchingMessage = true;
                ShowSearchResults = false;
                SearchResults = null;
                ShowNoResultsMessage = false;
                ShowErrorMessage = false;

                var command = ServiceLocator.Current.Resolve<CheckInVisitorSearchCommand>();
                command.Request = new CheckInVisitorSearchCommand.RequestModel
                {
                    VisitorSurname = query,
                    VisitorStatusId = _visitorStatusId
                };
                await command.Execute();

                // The searching message is cleared as soon as the command finishes, whatever the
                // outcome.
                ShowSearchingMessage = false;

                // A non-OK status or a missing visitor list counts as an error. An empty list is
                // not an error and falls through to the no-results message.
                if (command.ResponseStatusCode != HttpStatusCode.OK || command.Response?.Visitors == null)
                {
                    ShowErrorMessage = true;
                    return;
                }

                // Each visitor gets a display string for the list and keeps its model in Data, so
                // a later tap can read it back.
                CheckInItemViewModel[] results = command.Response.Visitors
                    .Select(v => new CheckInItemViewModel
                    {
                        Display = ConcatVisitorNameAndCompany(v.VisitorFirstname, v.VisitorSurname, v.VisitorCompany),
                        Data = v
                    })
                    .ToArray();

                if (results.Length == 0)
                {
                    ShowNoResultsMessage = true;
                }
                else if (results.Length == 1)
                {
                    // With one match the list is skipped and the visitor's details go straight to
                    // the controller.
                    var data = (CheckInVisitorSearchCommand.VisitorModel) results[0]?.Data;
                    await Controller.VisitorSearch_Ok(
                        data.BookingVisitorId,
                        data.VisitorFirstname,
                        data.VisitorSurname,
                        data.VisitorCompany,
                        data.VisitorType,
                        data.VisitorLocation,
                        data.DueUtc,
                        data.HostName);
                }
                else
                {
                    // With two or more matches the list is shown, and the choice then goes through
                    // OnSearchResultTapped.
                    SearchResults = results;
                    ShowSearchResults = true;
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds "First Surname (Company)" and leaves out empty parts without stray separators.
        /// For example, ("John", null, "Vodafone") gives "John" and then "John (Vodafone)"; (null,
        /// null, "Vodafone") gives "Vodafone"; if all three parts are empty the result is "".
        /// </summary>
        private string ConcatVisitorNameAndCompany(string firstname, string surname, string company)
        {
            // We can't just string.Join ", " to get a full string because if
            // one part is null, we get a weird result, e.g. { John, null, Vodafone } => "John, , Vodafone"

            string ret = string.Empty;

            // 1) firstname and surname
            if (!string.IsNullOrEmpty(firstname) && !string.IsNullOrEmpty(surname))
            {
                ret = firstname + " " + surname;
            }
            else if (!string.IsNullOrEmpty(firstname) && string.IsNullOrEmpty(surname))
            {
                ret = firstname;
            }
            else if (string.IsNullOrEmpty(firstname) && !string.IsNullOrEmpty(surname))
            {
                ret = surname;
            }

            // Parentheses are added around the company only when there is a name part to follow; a
            // company alone becomes the whole string.
            if (!string.IsNullOrEmpty(ret) && !string.IsNullOrEmpty(company))
            {
                ret = $"{ret} ({company})";
            }
            else if (!string.IsNullOrEmpty(ret) && string.IsNullOrEmpty(company))
            {
                // Nothing to do here.
            }
            else if (string.IsNullOrEmpty(ret) && !string.IsNullOrEmpty(company))
            {
                ret = company;
            }

            return ret;
        }

        private async Task OnSearchResultTapped(ItemTappedEventArgs args)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                SendAutoResetPulse();

                // A null event argument, item or Data makes data null, so the tap is ignored.
                var data = (CheckInVisitorSearchCommand.VisitorModel) ((CheckInItemViewModel) args?.Item)?.Data;

                if (data == null)
                {
                    return;
                }

                // The list is cleared before handing off to the controller, so it is gone when the
                // next step runs.
                ShowSearchResults = false;
                SearchResults = null;
                await Controller.VisitorSearch_Ok(
                    data.BookingVisitorId,
                    data.VisitorFirstname,
                    data.VisitorSurname,
                    data.VisitorCompany,
                    data.VisitorType,
                    data.VisitorLocation,
                    data.DueUtc,
                    data.HostName);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Hands navigation back to the controller, with the same IsBusy guard as the other
        /// handlers.
        /// </summary>
        private async Task OnBack()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                await Controller.VisitorSearch_Back();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
