/*
 * Backs a self-service check-in screen that collects a visitor's first name, surname, company and
 * mobile, plus an optional location and visitor type picked from popup lists. InitFromController
 * fills the text fields from the controller, sets the picker labels and flags from its Config, and
 * loads the enabled lists from the database. The four commands call OnOk, OnBack,
 * OnVisitorLocation and OnVisitorType, and all four share the IsBusy guard so only one runs at a
 * time. The display strings double as selection state: while a display equals its title, nothing
 * counts as chosen. That state drives IsOkEnabled and what OnOk sends to the controller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    public class SelfServiceVisitorDetailsViewModel : CheckInTemplatedViewModel
    {
        /// <summary>
        /// Text shown on the location picker. It is compared with _visitorLocationTitle to tell
        /// whether a real location has been chosen.
        /// </summary>
        private string _visitorLocationDisplay;
        /// <summary>
        /// Id of the last item picked in the location popup. It stays null until a pick is made,
        /// and OnOk sends null as 0.
        /// </summary>
        private int? _visitorLocationID;
        private string _visitorTypeDisplay;
        private int? _visitorTypeID;
        private string _firstname;
        private string _surname;
        private string _company;
        private string _mobile;
        private string _visitorLocationTitle;
        private bool _visitorLocationMandatory;
        private string _visitorTypeTitle;
        /// <summary>
        /// Rows loaded in InitFromController, and only when locations are enabled; otherwise this
        /// stays null.
        /// </summary>
        private CheckInDialogItemsViewModel[] _visitorLocationDisplayItems;
        private CheckInDialogItemsViewModel[] _visitorTypeDisplayItems;
        private bool _showVisitorLocations;
        private bool _showVisitorLocationsOpp;
        private bool _showVisitorTypes;
        private bool _showVisitorTypesOpp;
        private bool _showWarningMessage;
        private ICommand _okCommand;
        private ICommand _backCommand;
        private ICommand _visitorLocationCommand;
        private ICommand _visitorTypeCommand;

        public string VisitorLocationDisplay
        {
            get
            {
                return _visitorLocationDisplay;
            }

            private set
            {
                if (string.Equals(_visitorLocationDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                _visitorLocationDisplay = value;

                // IsDefaultVisitorLocation and IsOkEnabled are computed from this value and have
                // no setters of their own, so their change notices must be raised here or bound
                // controls would go stale.
                OnPropertyChanged(nameof(IsDefaultVisitorLocation));
                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(VisitorLocationDisplay));
            }
        }

        public int? VisitorLocationID
        {
            get
            {
                return _visitorLocationID;
            }

            private set
            {
                // Nullable.Equals treats two nulls as equal, so clearing an already null id raises
                // no notice.
                if (Nullable.Equals(_visitorLocationID, value))
                {
                    return;
                }

                _visitorLocationID = value;

                OnPropertyChanged(nameof(VisitorLocationID));
            }
        }

        public bool IsDefaultVisitorLocation
        {
            get
            {
                // Plain string equality. It is true on first load because InitFromController
                // copies the display into the title, and it stays true after the None entry is
                // picked because the display is reset to the title.
                return VisitorLocationDisplay == VisitorLocationTitle;
            }
        }

        public string VisitorTypeDisplay
        {
            get
            {
                return _visitorTypeDisplay;
            }

            private set
            {
                if (string.Equals(_visitorTypeDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                _visitorTypeDisplay = value;

                OnPropertyChanged(nameof(IsDefaultVisitorType));
                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(VisitorTypeDisplay));
            }
        }
        
        public int? VisitorTypeID
        {
            get
            {
                return _visitorTypeID;
            }

            private set
            {
                if (Nullable.Equals(_visitorTypeID, value))
                {
                    return;
                }

                _visitorTypeID = value;

                OnPropertyChanged(nameof(VisitorTypeID));
            }
        }

        public bool IsDefaultVisitorType
        {
            get
            {
                // Same rule as IsDefaultVisitorLocation. The title is the fixed "Visitor Type"
                // text set in InitFromController.
                return VisitorTypeDisplay == VisitorTypeTitle;
            }
        }

        public string Firstname
        {
            get
            {
                return _firstname;
            }

            set
            {
                if (string.Equals(_firstname, value, StringComparison.Ordinal))
                {
                    return;
                }

                _firstname = value;

                // Firstname, Surname and Company are part of the IsOkEnabled test, so each change
                // re-raises it.
                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(Firstname));
            }
        }

        public string Surname
        {
            get
            {
                return _surname;
            }

            set
            {
                if (string.Equals(_surname, value, StringComparison.Ordinal))
                {
                    return;
                }

                _surname = value;

                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(Surname));
            }
        }

        public string Company
        {
            get
            {
                return _company;
            }

            set
            {
                if (string.Equals(_company, value, StringComparison.Ordinal))
                {
                    return;
                }

                _company = value;

                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(Company));
            }
        }

        public string Mobile
        {
            get
            {
                return _mobile;
            }

            set
            {
                if (string.Equals(_mobile, value, StringComparison.Ordinal))
                {
                    return;
                }

                _mobile = value;

                // Mobile is not part of the IsOkEnabled test, so only its own notice is raised.
                OnPropertyChanged(nameof(Mobile));
            }
        }

        public string VisitorLocationTitle
        {
            get
            {
                return _visitorLocationTitle;
            }

            set
            {
                if (string.Equals(_visitorLocationTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _visitorLocationTitle = value;

                // Changing the title can flip IsDefaultVisitorLocation even while the display
                // stays the same, so both derived properties are re-raised.
                OnPropertyChanged(nameof(IsDefaultVisitorLocation));
                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(VisitorLocationTitle));
            }
        }

        public bool VisitorLocationMandatory
        {
            get
            {
                return _visitorLocationMandatory;
            }

            set
            {
                if (_visitorLocationMandatory == value) return;
                _visitorLocationMandatory = value;

                // The mandatory flag matters only while locations are shown. IsOkEnabled combines
                // the two, so either change needs a fresh notice.
                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(VisitorLocationMandatory));
            }
        }

        public string VisitorTypeTitle
        {
            get
            {
                return _visitorTypeTitle;
            }

            set
            {
                if (string.Equals(_visitorTypeTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _visitorTypeTitle = value;

                OnPropertyChanged(nameof(IsDefaultVisitorType));
                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(VisitorTypeTitle));
            }
        }

        public CheckInDialogItemsViewModel[] VisitorLocationItems
        {
            get
            {
                return _visitorLocationDisplayItems;
            }

            set
            {
                // Reference comparison. Assigning a new array with the same contents still raises
                // the notice.
                if (_visitorLocationDisplayItems == value)
                {
                    return;
                }

                _visitorLocationDisplayItems = value;

                OnPropertyChanged(nameof(VisitorLocationItems));
            }
        }

        public CheckInDialogItemsViewModel[] VisitorTypeItems
        {
            get
            {
                return _visitorTypeDisplayItems;
            }

            set
            {
                if (_visitorTypeDisplayItems == value)
                {
                    return;
                }

                _visitorTypeDisplayItems = value;

                OnPropertyChanged(nameof(VisitorTypeItems));
            }
        }

        public bool ShowVisitorLocations
        {
            get
            {
                return _showVisitorLocations;
            }

            set
            {
                if (_showVisitorLocations == value)
                {
                    return;
                }

                _showVisitorLocations = value;

                // Turning locations on or off changes whether an unchosen location can block OK.
                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(ShowVisitorLocations));
            }
        }

        public bool ShowVisitorLocationsOpp
        {
            get
            {
                return _showVisitorLocationsOpp;
            }

            set
            {
                if (_showVisitorLocationsOpp == value)
                {
                    return;
                }

                _showVisitorLocationsOpp = value;

                OnPropertyChanged(nameof(ShowVisitorLocationsOpp));
            }
        }

        public bool ShowVisitorTypes
        {
            get
            {
                return _showVisitorTypes;
            }

            set
            {
                if (_showVisitorTypes == value)
                {
                    return;
                }

                _showVisitorTypes = value;

                // Turning types on or off changes whether an unchosen type blocks OK. Unlike
                // locations, no mandatory flag applies.
                OnPropertyChanged(nameof(IsOkEnabled));
                OnPropertyChanged(nameof(ShowVisitorTypes));
            }
        }

        public bool ShowVisitorTypesOpp
        {
            get
            {
                return _showVisitorTypesOpp;
            }

            set
            {
                if (_showVisitorTypesOpp == value)
                {
                    return;
                }

                _showVisitorTypesOpp = value;

                OnPropertyChanged(nameof(ShowVisitorTypesOpp));
            }
        }

        public bool ShowWarningMessage
        {
            get { return _showWarningMessage; }
            private set
            {
                if (_showWarningMessage == value)
                {
                    return;
                }

                _showWarningMessage = value;

                OnPropertyChanged(nameof(ShowWarningMessage));
            }
        }

        public ICommand OkCommand
        {
            get
            {
                return _okCommand;
            }

            private set
            {
                if (Equals(_okCommand, value))
                {
                    return;
                }

                _okCommand = value;

                OnPropertyChanged(nameof(OkCommand));
            }
        }

        public ICommand BackCommand
        {
            get
            {
                return _backCommand;
            }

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

        public ICommand VisitorLocationCommand
        {
            get
            {
                return _visitorLocationCommand;
            }

            private set
            {
                if (Equals(_visitorLocationCommand, value))
                {
                    return;
                }

                _visitorLocationCommand = value;

                OnPropertyChanged(nameof(VisitorLocationCommand));
            }
        }

        public ICommand VisitorTypeCommand
        {
            get
            {
                return _visitorTypeCommand;
            }

            private set
            {
                if (Equals(_visitorTypeCommand, value))
                {
                    return;
                }

                _visitorTypeCommand = value;

                OnPropertyChanged(nameof(VisitorTypeCommand));
            }
        }

        public bool IsOkEnabled
        {
            get
            {
                // && binds tighter than ||, and ?: binds loosest, so OK is off if any of these
                // holds: the type list is shown and no type is chosen; the location list is shown,
                // required and no location is chosen; or a name field or the company equals
                // string.Empty. Example: types shown and VisitorTypeDisplay still "Visitor Type"
                // gives false. A null Firstname does not equal string.Empty, so only an empty
                // string trips that part.
                return IsDefaultVisitorType && ShowVisitorTypes || IsDefaultVisitorLocation && ShowVisitorLocations && VisitorLocationMandatory || Firstname == string.Empty || Surname == string.Empty || Company == string.Empty ? false : true;
            }
        }

        public SelfServiceVisitorDetailsViewModel() : base()
        {
            // Each lambda starts its handler without awaiting the returned Task. Overlapping taps
            // are held off only by the IsBusy check at the top of each handler.
            OkCommand = new Command(() =>
            {
                OnOk();
            });

            BackCommand = new Command(() =>
            {
                OnBack();
            });

            VisitorLocationCommand = new Command(() =>
            {
                OnVisitorLocation();
            });

            VisitorTypeCommand = new Command(() =>
            {
                OnVisitorType();
            });
        }


        public override void InitFromController(ICheckInControllerOld controller)
        {
            // Base initialization runs before any value is read through Controller below.
            base.InitFromController(controller);
            
            Firstname = Controller?.VisitorFirstname;
            Surname = Controller?.VisitorSurname;
            Company = Controller?.VisitorCompany;
            Mobile = Controller?.VisitorMobile;
            
            // Falls back to "Venue" when the config has no custom text. The title is then set to
            // the same string, so the picker starts in the unchosen state and
            // IsDefaultVisitorLocation is true.
            VisitorLocationDisplay = string.IsNullOrEmpty(Controller.Config?.VisitorLocationsCustomText) ? "Venue" : Controller.Config?.VisitorLocationsCustomText;
            VisitorLocationTitle = VisitorLocationDisplay;

            VisitorTypeDisplay = "Visitor Type";
            VisitorTypeTitle = VisitorTypeDisplay;

            // These setters raise IsOkEnabled, so after this block the OK state matches the
            // config.
            VisitorLocationMandatory = Controller.Config.VisitorLocationsMandatory;

            ShowVisitorLocations = Controller.Config.VisitorLocationsEnabled;
            ShowVisitorTypes = Controller.Config.VisitorTypesEnabled;

            // The location list is loaded only when locations are enabled. Each block opens and
            // disposes its own DaldeVik context.
            if (ShowVisitorLocations)
            {
                using (var db = new DaldeVik())
                {
                    // ToArray runs the ordered, untracked query while the context is still open.
                    // The Select below then projects the rows in memory into dialog items carrying
                    // id and name.
                    var items = db.CheckInVisitorLocations.OrderBy(q => q.VisitorLocationId).AsNoTracking().ToArray();

                    VisitorLocationItems = items.Select(t => new CheckInDialogItemsViewModel
                    {
                        Id = t.VisitorLocationId,
                        Name = t.VisitorLocationName,
                    }).ToArray();
                }
            }

            if (ShowVisitorTypes)
            {
                using (var db = new DaldeVik())
                {
                    // Same load pattern as the locations, ordered by TypeId, so the popup lists
                    // types in id order.
                    var items = db.CheckInVisitorTypes.OrderBy(q => q.TypeId).AsNoTracking().ToArray();

                    VisitorTypeItems = items.Select(t => new CheckInDialogItemsViewModel
                    {
                        Id = t.TypeId,
                        Name = t.Name,
                    }).ToArray();
                }
            }
        }

        /// <summary>
        /// Returns at once if another handler is running. There is no catch here, so an exception
        /// from the controller ends up in the returned Task, while finally still clears IsBusy.
        /// </summary>
        private async Task OnBack()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                await Controller.SelfServiceVisitorDetails_Back();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Collects the form into trimmed strings and ids and hands them to the controller. IsBusy
        /// is held until that call completes.
        /// </summary>
        private async Task OnOk()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                // Called before the values are read, as the picker handlers also do before opening
                // their popups.
                SendAutoResetPulse();

                var type = string.Empty;
                var location = string.Empty;

                // An unchosen type is sent as an empty string, not as the "Visitor Type" label.
                if (!IsDefaultVisitorType)
                {
                    type = VisitorTypeDisplay;
                }

                if (!IsDefaultVisitorLocation)
                {
                    location = VisitorLocationDisplay;
                }

                // Null fields become empty strings and the rest are trimmed. For example, " Ann "
                // is sent as "Ann".
                var firstname = Firstname?.Trim() ?? string.Empty;
                var surname = Surname?.Trim() ?? string.Empty;
                var company = Company?.Trim() ?? string.Empty;
                var mobile = Mobile?.Trim() ?? string.Empty;

                var vLocation = location?.Trim() ?? string.Empty;
                var vType = type?.Trim() ?? string.Empty;
                // Ids that were never picked are sent as 0. After a None pick, the None item's id
                // is sent even though its name string is empty.
                var visitorTypeId = VisitorTypeID ?? 0;
                var visitorLocationId = VisitorLocationID ?? 0;

                await Controller.SelfServiceVisitorDetails_Ok(firstname,
                    surname,
                    company,
                    mobile,
                    vLocation,
                    vType,
                    visitorTypeId,
                    visitorLocationId
                );
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the shared dialog with the location title and list. The selection callback writes
        /// VisitorLocationID and VisitorLocationDisplay, which in turn re-raises IsOkEnabled.
        /// </summary>
        private async Task OnVisitorLocation()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                var type = typeof(CheckInDialogViewModel);

                SendAutoResetPulse();

                var obj = new CheckInDialogViewModel.InitObj
                {
                    Title = VisitorLocationTitle,
                    Items = VisitorLocationItems,
                    OnItemSelectedAction = i =>
                    {
                        VisitorLocationID = i.Id;
                        // Picking the None entry stores its id but resets the display to the title
                        // rather than the None label, so nothing counts as chosen.
                        VisitorLocationDisplay = i.Name == Strings.None_List ? VisitorLocationTitle : i.Name;
                    },
                };

                // IsBusy stays set until the task from CreatePopUp completes, which blocks the
                // other commands while it is pending.
                await Controller.CreatePopUp(type, obj);
            }
            catch (Exception ex)
            {
                // Errors from building or opening the popup are reported through AnalyticsService
                // and not rethrown, so the screen stays usable.
                AnalyticsService.TrackError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Type picker. It follows the same flow as OnVisitorLocation, using the type title, items
        /// and properties.
        /// </summary>
        private async Task OnVisitorType()
        {
            if (IsBusy) return;
            IsBusy = true;

            try
            {
                var type = typeof(CheckInDialogViewModel);

                SendAutoResetPulse();

                var obj = new CheckInDialogViewModel.InitObj
                {
                    Title = VisitorTypeTitle,
                    Items = VisitorTypeItems,
                    OnItemSelectedAction = i =>
                    {
                        // The picked id is stored even for the None entry, while the display falls
                        // back to VisitorTypeTitle. IsDefaultVisitorType is then true again and
                        // OnOk sends an empty type string.
                        VisitorTypeID = i.Id;
                        VisitorTypeDisplay = i.Name == Strings.None_List ? VisitorTypeTitle : i.Name;
                    },
                };

                await Controller.CreatePopUp(type, obj);
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
