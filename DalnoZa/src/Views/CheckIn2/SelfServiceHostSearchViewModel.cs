/*
 * View model for a self-service check-in screen where a visitor types a host's name, searches, and
 * picks one of the matches. The three commands start async handlers that share the inherited
 * IsBusy flag, so only one of search, select or back runs at a time, and a call made while another
 * is running is dropped rather than queued. Search sends the trimmed name through a resolved
 * CheckInHostSearchCommand and wraps each returned host in an item whose Data keeps the host
 * model. Tapping an item casts Data back and passes the host's id and name to the controller,
 * while the Show flags pick which message the view displays.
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
    public class SelfServiceHostSearchViewModel : CheckInTemplatedViewModel
    {
        public ICommand SearchCommand
        {
            get => _searchCommand;
            private set => SetProperty(ref _searchCommand, value, nameof(SearchCommand));
        }
        private ICommand _searchCommand;

        public ICommand SearchResultTappedCommand
        {
            get => _searchResultTappedCommand;
            private set => SetProperty(ref _searchResultTappedCommand, value, nameof(SearchResultTappedCommand));
        }
        private ICommand _searchResultTappedCommand;

        public ICommand BackCommand
        {
            get => _backCommand;
            private set => SetProperty(ref _backCommand, value, nameof(BackCommand));
        }
        private ICommand _backCommand;

        public string HostName
        {
            get => _hostName;
            set => SetProperty(ref _hostName, value, nameof(HostName));
        }
        private string _hostName;

        public CheckInItemViewModel[] SearchResults
        {
            get => _searchResults;
            private set => SetProperty(ref _searchResults, value, nameof(SearchResults));
        }
        private CheckInItemViewModel[] _searchResults;

        public bool ShowSearchResults
        {
            get => _showSearchResults;
            private set => SetProperty(ref _showSearchResults, value, nameof(ShowSearchResults));
        }
        private bool _showSearchResults;

        public bool ShowErrorMessage
        {
            get => _showErrorMessage;
            private set => SetProperty(ref _showErrorMessage, value, nameof(ShowErrorMessage));
        }
        private bool _showErrorMessage;

        public bool ShowNoResultsMessage
        {
            get => _showNoResultsMessage;
            private set => SetProperty(ref _showNoResultsMessage, value, nameof(ShowNoResultsMessage));
        }
        private bool _showNoResultsMessage;

        public bool ShowSearchingMessage
        {
            get => _showSearchingMessage;
            private set => SetProperty(ref _showSearchingMessage, value, nameof(ShowSearchingMessage));
        }
        private bool _showSearchingMessage;

        public SelfServiceHostSearchViewModel()
        {
            // The lambdas start the handlers without awaiting them, so the IsBusy checks inside
            // each handler, not the commands, are what stop runs from overlapping.
            SearchCommand = new Command(() => { OnSearch(); });
            BackCommand = new Command(() => { OnBack(); });
            SearchResultTappedCommand = new Command<ItemTappedEventArgs>((args) => { OnSearchResultTapped(args); });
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
                // Runs before the empty-name check, so pressing search with a blank name still
                // sends the pulse.
                SendAutoResetPulse();

                // Null or whitespace-only input becomes empty and returns with all flags
                // unchanged; for example, " Ana " is searched as "Ana".
                var name = HostName?.Trim() ?? string.Empty;
                if (name == string.Empty)
                {
                    return;
                }

                // Clears results, errors and the no-results message before the request, so nothing
                // from a previous search stays visible while waiting.
                ShowSearchingMessage = true;
                ShowSearchResults = false;
                SearchResults = null;
                ShowNoResultsMessage = false;
                ShowErrorMessage = false;

                var command = ServiceLocator.Current.Resolve<CheckInHostSearchCommand>();
                command.Request = new CheckInHostSearchCommand.RequestModel() { HostName = name };
                await command.Execute();

                ShowSearchingMessage = false;
                // A non-OK status or a missing Hosts list counts as an error. An OK response with
                // an empty list is a valid no-results case handled below.
                if (command.ResponseStatusCode != HttpStatusCode.OK || command.Response?.Hosts == null)
                {
                    ShowErrorMessage = true;
                    return;
                }

                SearchResults = command.Response.Hosts.Select(h => new CheckInItemViewModel()
                {
                    Display = h.UserName,
                    Data = h
                }).ToArray();
                // Exactly one of these ends up true: zero hosts shows the no-results message, and
                // one or more shows the list.
                ShowSearchResults = SearchResults.Length > 0;
                ShowNoResultsMessage = SearchResults.Length == 0;
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception, so the screen
                // never stays locked.
                IsBusy = false;
            }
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
                // A null args or Item gives a null model and an early return. An Item that is not
                // a CheckInItemViewModel, or Data that is not a HostModel, makes the cast throw.
                var hostModel = (CheckInHostSearchCommand.HostModel)((CheckInItemViewModel)args?.Item)?.Data;
                if (hostModel == null)
                {
                    return;
                }
                // Hides and clears the list before handing off to the controller.
                ShowSearchResults = false;
                SearchResults = null;
                await Controller.SelfServiceHostSearch_Ok(hostModel.UserId, hostModel.UserName);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnBack()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                // Also ignored while a search or selection is still in flight.
                await Controller.SelfServiceHostSearch_Back();
            }
            finally
            {
                IsBusy = false;
            }
        }

    }
}
