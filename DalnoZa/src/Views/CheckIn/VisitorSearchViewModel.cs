/*
 * Runs a check-in visitor lookup by surname. The bound SearchCommand trims the entered surname and
 * sends it to a resolved CheckInVisitorSearchCommand, together with a status id chosen from the
 * controller's check-in mode. Each returned visitor becomes a display item. With zero matches an
 * alert is shown, one match goes straight to the controller, and several matches go through a
 * person picker first. IsSearchBusy is copied into the base IsBusy flag, which OnSearch checks to
 * refuse overlapping searches. InitFromController must run before any search, because it supplies
 * the controller and the status id used in the request.
 */
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;


namespace DalnoZa.Views.CheckIn
{
    public class VisitorSearchViewModel : CheckInTemplatedViewModel
    {
        #region constants

        /// <summary>
        /// Status ids sent with the search: check-in mode asks for StatusDue visitors, otherwise
        /// StatusCheckedIn visitors.
        /// </summary>
        private const int StatusDue = 1;
        private const int StatusCheckedIn = 2;

        #endregion

        #region fields

        private string _surname;
        private ICommand _searchCommand;
        private CheckInItemViewModel[] _searchResults;
        /// <summary>
        /// Goes up by one on each search attempted with a blank surname, so each rejected attempt
        /// raises a property change.
        /// </summary>
        private int _invalidSearchCount;
        /// <summary>
        /// Set by InitFromController and stays 0 until that call.
        /// </summary>
        private int _visitorStatusId;
        private bool _searchBusy;

        #endregion

        #region properties

        public string Surname
        {
            get => _surname;
            set
            {
                // Ordinal comparison means any real text change, including a change of case only,
                // sends the auto-reset pulse and raises the notification.
                if (!string.Equals(_surname, value, StringComparison.Ordinal))
                {
                    _surname = value;
                    OnSurnameChanged();
                    NotifyPropertyChanged(nameof(Surname));
                }
            }
        }

        public ICommand SearchCommand
        {
            get => _searchCommand;
            private set
            {
                if (!Equals(_searchCommand, value))
                {
                    _searchCommand = value;
                    NotifyPropertyChanged(nameof(SearchCommand));
                }
            }
        }

        public CheckInItemViewModel[] SearchResults
        {
            get => _searchResults;
            private set
            {
                if (!Equals(_searchResults, value))
                {
                    _searchResults = value;
                    NotifyPropertyChanged(nameof(SearchResults));
                }
            }
        }

        public int InvalidSearchCount
        {
            get => _invalidSearchCount;
            private set
            {
                if (_invalidSearchCount != value)
                {
                    _invalidSearchCount = value;
                    NotifyPropertyChanged(nameof(InvalidSearchCount));
                }
            }
        }

        public bool IsSearchBusy
        {
            get => _searchBusy;
            private set
            {
                if (_searchBusy != value)
                {
                    _searchBusy = value;
                    // Runs before the notification, so IsBusy is already updated when listeners
                    // hear about IsSearchBusy.
                    OnIsSearchBusyChanged();
                    NotifyPropertyChanged(nameof(IsSearchBusy));
                }
            }
        }

        #endregion

        #region construction

        public VisitorSearchViewModel()
        {
            // The task from OnSearch is not awaited here, so Execute returns as soon as the search
            // starts.
            SearchCommand = new Command(() => OnSearch());
        }

        #endregion

        #region ViewModel overrides

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);
            // Controller is the base-class property set by the base call above, so that call must
            // come first.
            _visitorStatusId = Controller.IsCheckIn ? StatusDue : StatusCheckedIn;
        }

        #endregion

        #region functions

        public void OnSurnameChanged()
        {
            SendAutoResetPulse();
        }

        public void OnIsSearchBusyChanged()
        {
            // Mirroring into IsBusy is what lets OnSearch reject a second tap while a search is
            // running.
            IsBusy = IsSearchBusy;
        }

        private async Task OnSearch()
        {
            // Ignores the tap while any busy state is set, including a search already in progress.
            if (IsBusy)
                return;

            IsSearchBusy = true;

            try
            {
                SendAutoResetPulse();

                // A null surname becomes empty and surrounding whitespace is removed, so input
                // such as "  " counts as blank.
                var surname = Surname?.Trim() ?? string.Empty;

                if (surname == string.Empty)
                {
                    InvalidSearchCount++;
                    // The finally block still runs on this return, so IsSearchBusy is cleared.
                    return;
                }

                var command = ServiceLocator.Current.Resolve<CheckInVisitorSearchCommand>();
                command.Request = new CheckInVisitorSearchCommand.RequestModel { VisitorSurname = surname, VisitorStatusId = _visitorStatusId };

                await command.Execute();

                // A non-OK status or a missing visitor list is reported as an API error. An empty
                // list is not an error and falls through to the no-results alert.
                if (command.ResponseStatusCode != HttpStatusCode.OK || command.Response?.Visitors == null)
                {
                    Controller.DisplayAlert(Strings.CheckInAPIErrorTitle, Strings.CheckInAPIErrorMessage, Strings.Dialog_OkButton);
                    return;
                }

                // Data keeps the raw visitor model so the selection branches can cast it back to
                // read its fields.
                var results = command.Response.Visitors
                    .Select(v => new CheckInItemViewModel
                    {
                        DisplayName = ConcatVisitorName(v.VisitorFirstname, v.VisitorSurname),
                        DisplayCompany = FormatCompanyName(v.VisitorCompany),
                        Data = v
                    })
                    .ToArray();

                if (results.Length == 0)
                {
                    // Force a pulse to ensure that if there are any pending IsBusy/IsSearchBusy value changes, they get executed before we pop an alert.
                    MessageService.Send("AutoResetPulse");

                    Controller.DisplayAlert(Strings.CheckInNoVisitorData, Strings.CheckInNoVisitorResults, Strings.Dialog_OkButton);
                }
                else if (results.Length == 1)
                {
                    // Every item here comes from the Select above, so results[0] holds a
                    // VisitorModel.
                    var visitor = (CheckInVisitorSearchCommand.VisitorModel)results[0]?.Data;
                    await Controller.VisitorSearchItemSelected(
                        visitor.BookingVisitorId,
                        visitor.VisitorFirstname,
                        visitor.VisitorSurname,
                        visitor.VisitorCompany,
                        visitor.VisitorType,
                        visitor.VisitorLocation,
                        visitor.DueUtc,
                        visitor.HostName);
                }
                else
                {
                    // A null result means the picker closed without a choice, and then nothing
                    // more happens.
                    var selected = await Controller.DisplayPersonPicker(Strings.CheckInSelectVisitor, results);
                    if (selected != null)
                    {
                        var visitor = (CheckInVisitorSearchCommand.VisitorModel)selected.Data;
                        await Controller.VisitorSearchItemSelected(
                            visitor.BookingVisitorId,
                            visitor.VisitorFirstname,
                            visitor.VisitorSurname,
                            visitor.VisitorCompany,
                            visitor.VisitorType,
                            visitor.VisitorLocation,
                            visitor.DueUtc,
                            visitor.HostName);
                    }
                }
            }
            finally
            {
                IsSearchBusy = false;
            }
        }

        private string FormatCompanyName(string company)
        {
            // For example, "Acme" becomes "(Acme)", while a null, empty or whitespace-only name
            // gives null.
            return string.IsNullOrWhiteSpace(company) ? null : $"({company})";
        }

        private string ConcatVisitorName(string firstname, string surname)
        {
            // Title casing follows the rules of the current UI culture.
            var textInfo = CultureInfo.CurrentUICulture.TextInfo;

            if(!string.IsNullOrEmpty(firstname) && !string.IsNullOrEmpty(surname))
            {
                // Lowercasing first lets ToTitleCase fix all-caps input, so "JOHN SMITH" becomes
                // "John Smith". ToTitleCase on its own leaves fully uppercase words unchanged.
                return string.Format(textInfo.ToTitleCase((firstname + " " + surname).ToLower()));
            }
            else if (!string.IsNullOrEmpty(firstname) && string.IsNullOrEmpty(surname))
            {
                return string.Format(textInfo.ToTitleCase(firstname.ToLower()));
            }
            else if (string.IsNullOrEmpty(firstname) && !string.IsNullOrEmpty(surname))
            {
                return string.Format(textInfo.ToTitleCase(surname.ToLower()));
            }
            else
            {
                // When both names are missing the display name is empty rather than null.
                return string.Empty;
            }
        }

        #endregion
    }
}
