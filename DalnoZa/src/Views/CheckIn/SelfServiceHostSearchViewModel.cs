/*
 * View model for a self-service check-in screen where the visitor types a host name and searches
 * for that host. SearchCommand runs OnSearch, which trims the name, sends it through a resolved
 * host-search HTTP command and passes the outcome to the controller. An error or empty result
 * shows an alert, a single match is selected directly, and several matches open a picker.
 * IsSearchBusy is copied into the inherited IsBusy flag, which also stops a second search from
 * starting while one is running. Each property setter raises a change notification only when its
 * value actually differs.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;
using CBUtilities.ExtensionMethods;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace DalnoZa.Views.CheckIn
{
    public class SelfServiceHostSearchViewModel : CheckInTemplatedViewModel
    {
        #region Fields

        private string _hostName;
        private ICommand _searchCommand;
        private CheckInItemViewModel[] _searchResults;
        /// <summary>
        /// Goes up by one on each search with a blank name; this class never lowers it, so bindings
        /// can react to every rejected attempt.
        /// </summary>
        private int _invalidSearchCount;
        private bool _isSearchBusy;

        #endregion

        #region Constructors

        public SelfServiceHostSearchViewModel()
        {
            // The task from OnSearch is not awaited here, so the command returns once OnSearch
            // reaches its first await.
            SearchCommand = new Command(() => OnSearch());
        }

        #endregion

        public string HostName
        {
            get => _hostName;
            set
            {
                var hasChanged = _hostName.HasChanged(value);

                _hostName = value;

                if (hasChanged)
                    RaisePropertyChanged();
            }
        }

        #region Properties

        public ICommand SearchCommand
        {
            get => _searchCommand;
            private set
            {
                var hasChanged = _searchCommand.HasChanged(value);

                _searchCommand = value;

                if (hasChanged)
                    RaisePropertyChanged();
            }
        }

        public CheckInItemViewModel[] SearchResults
        {
            get => _searchResults;
            private set
            {
                var hasChanged = _searchResults.HasChanged(value);

                _searchResults = value;

                if (hasChanged)
                    RaisePropertyChanged();
            }
        }

        public int InvalidSearchCount
        {
            get => _invalidSearchCount;
            private set
            {
                var hasChanged = _invalidSearchCount.HasChanged(value);

                _invalidSearchCount = value;

                if (hasChanged)
                    RaisePropertyChanged();
            }
        }

        public bool IsSearchBusy
        {
            get => _isSearchBusy;
            private set
            {
                var hasChanged = _isSearchBusy.HasChanged(value);

                _isSearchBusy = value;

                if (hasChanged)
                {
                    // IsBusy is updated before the notification, so listeners that see
                    // IsSearchBusy change also see the matching IsBusy.
                    OnIsSearchBusyChanged();
                    RaisePropertyChanged();
                }
            }
        }

        #endregion

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);
        }

        public void OnSurnameChanged()
        {
            SendAutoResetPulse();
        }

        public void OnIsSearchBusyChanged()
        {
            IsBusy = IsSearchBusy;
        }

        #region Methods

        private async Task OnSearch()
        {
            // A search that starts while IsBusy is already true is ignored without notice.
            if (IsBusy) return;

            IsSearchBusy = true;

            try
            {
                SendAutoResetPulse();

                // For example, "  Smith " becomes "Smith", while null or "   " becomes empty and
                // sends no request.
                var hostName = HostName?.Trim() ?? string.Empty;

                if (hostName == string.Empty)
                {
                    InvalidSearchCount++;
                    return;
                }

                var searchCommand = ServiceLocator.Current.Resolve<CheckInHostSearchCommand>();

                searchCommand.Request = new CheckInHostSearchCommand.RequestModel
                {
                    HostName = hostName
                };

                await searchCommand.Execute();

                // A non-200 status or a missing host list counts as an API error. An empty list
                // does not count as an error and reaches the no-results branch below.
                if (searchCommand.ResponseStatusCode != HttpStatusCode.OK || searchCommand.Response?.Hosts == null)
                {
                    Controller.DisplayAlert(Strings.CheckInAPIErrorTitle, Strings.CheckInAPIErrorMessage,
                        Strings.Dialog_OkButton);

                    return;
                }

                var results = searchCommand.Response.Hosts.Select(h => new CheckInItemViewModel
                {
                    DisplayName = h.UserName,
                    Data = h
                }).ToArray();

                if (results.Length == 0)
                {
                    MessageService.Send("AutoResetPulse");
                    Controller.DisplayAlert(Strings.CheckInNoVisitorData, Strings.CheckInNoHostResults,
                        Strings.Dialog_OkButton);

                    return;
                }

                // When exactly one host matches, the picker is skipped and that host is passed
                // straight to the controller.
                if (results.Length == 1)
                {
                    var item = (CheckInHostSearchCommand.HostModel) results[0]?.Data;

                    await Controller.HostSearchItemSelected(item.UserId, item.UserName);

                    return;
                }

                var resultItem = await Controller.DisplayPersonPicker(Strings.CheckInSelectHost, results);

                // A null result from the picker ends the search without selecting a host.
                if (resultItem != null)
                {
                    var item = (CheckInHostSearchCommand.HostModel) resultItem.Data;

                    await Controller.HostSearchItemSelected(item.UserId, item.UserName);
                }
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception, so IsBusy is
                // always cleared and the next search is not blocked.
                IsSearchBusy = false;
            }
        }

        #endregion
    }
}
