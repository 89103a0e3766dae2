/*
 * Backs the self-service visitor details form. It loads the visitor's name, company, mobile and
 * email, plus the field settings, from the check-in controller. It lets the visitor pick a
 * location, visitor type, nationality and citizenship from lists read from the local database. On
 * OK it validates the entries and passes trimmed values and IDs back to the controller. Every
 * public property raises a change notification only when its value really changes, and each
 * picker's display string has a companion flag telling whether it still holds its placeholder
 * text. InitFromController must run before any command, since the handlers read Controller and the
 * titles it fills, and the five command handlers share the IsBusy flag, so taps that arrive while
 * it is set are dropped.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    /// <summary>
    /// Derives from CheckInTemplatedViewModel, whose Controller, IsBusy, SendAutoResetPulse and
    /// OnPropertyChanged members this class uses.
    /// </summary>
    public class SelfServiceVisitorDetailsViewModel : CheckInTemplatedViewModel
    {
        /// <summary>
        /// Each list-backed choice keeps a display string that the view shows and a nullable ID;
        /// the ID stays null until the visitor picks an entry, and OnOk sends a null ID as 0.
        /// </summary>
        private string visitorLocationDisplay;
        private int? visitorLocationID;
        private string visitorTypeDisplay;
        private int? visitorTypeID;
        private string firstname;
        private string surname;
        private string company;
        private string mobile;
        private string email;
        /// <summary>
        /// Placeholder text for the location and type pickers; IsDefaultVisitorLocation and
        /// IsDefaultVisitorType compare the display strings against these titles.
        /// </summary>
        private string visitorLocationTitle;
        private bool visitorLocationMandatory;
        private string visitorTypeTitle;
        private bool showVisitorLocations;
        private bool showVisitorLocationsOpp;
        private bool showVisitorTypes;
        private bool showVisitorTypesOpp;
        private bool showvisitorEmail;
        private bool visitorEmailMandatory;
        private bool showWarningMessage;
        private bool showMobileValidation;
        private int? nationalityID;
        /// <summary>
        /// Nationality and citizenship each have two display strings; the DropDown one is what the
        /// pickers write and what OnOk sends.
        /// </summary>
        private string nationalityDisplay;
        private string nationalityDropDownDisplay;
        private bool showNationality;
        private bool showNationalityDropdown;
        private bool nationalityMandatory;
        private bool showNationalityFreeText;
        private int? citizenshipID;
        private string citizenshipDisplay;
        private string citizenshipDropDownDisplay;
        private bool showCitizenship;
        private bool showCitizenshipDropdown;
        private bool citizenshipMandatory;
        private bool showCitizenshipFreeText;


        // command button properties
        private ICommand okCommand;
        private ICommand visitorLocationCommand;
        private ICommand visitorTypeCommand;
        private ICommand nationalityCommand;
        private ICommand citizenshipCommand;
        /// <summary>
        /// Counts rejected OK taps and is only ever incremented, so each failure changes the value
        /// and raises a fresh change notification even when the same check fails twice in a row.
        /// </summary>
        private int invalidSearchCount;

        /// <summary>
        /// Also raises the change for IsDefaultVisitorLocation, because that flag is derived from
        /// this value and has no setter of its own to notify the view.
        /// </summary>
        public string VisitorLocationDisplay
        {
            get => this.visitorLocationDisplay;
            private set
            {
                // Ordinal comparison, so a change in letter case alone still counts as a new value
                // and notifies.
                if (string.Equals(this.visitorLocationDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorLocationDisplay = value;
                this.OnPropertyChanged(nameof(this.IsDefaultVisitorLocation));
                this.OnPropertyChanged(nameof(this.VisitorLocationDisplay));
            }
        }

        /// <summary>
        /// Private setter: only the location picker writes this ID.
        /// </summary>
        public int? VisitorLocationID
        {
            get => this.visitorLocationID;
            private set
            {
                // Lifted nullable comparison: null to null counts as no change, while null to 0
                // counts as a change and notifies.
                if (this.visitorLocationID == value)
                {
                    return;
                }

                this.visitorLocationID = value;
                this.OnPropertyChanged(nameof(this.VisitorLocationID));
            }
        }

        /// <summary>
        /// True while the display still equals the title, for example right after
        /// InitFromController or after picking None. OnOk reads it both to reject a missing
        /// mandatory location and to decide whether to send an empty location string.
        /// </summary>
        public bool IsDefaultVisitorLocation
        {
            get => this.VisitorLocationDisplay == this.VisitorLocationTitle;
        }

        public string VisitorTypeDisplay
        {
            get => this.visitorTypeDisplay;
            private set
            {
                if (string.Equals(this.visitorTypeDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorTypeDisplay = value;
                this.OnPropertyChanged(nameof(this.IsDefaultVisitorType));
                this.OnPropertyChanged(nameof(this.VisitorTypeDisplay));
            }
        }

        public int? VisitorTypeID
        {
            get => this.visitorTypeID;
            private set
            {
                if (this.visitorTypeID == value)
                {
                    return;
                }

                this.visitorTypeID = value;
                this.OnPropertyChanged(nameof(this.VisitorTypeID));
            }
        }

        public bool IsDefaultVisitorType
        {
            // Same rule as for locations: the type counts as chosen only once its display text
            // differs from VisitorTypeTitle.
            get => this.VisitorTypeDisplay == this.VisitorTypeTitle;
        }

        /// <summary>
        /// Public setters for the text fields take the raw entry text; trimming happens only in
        /// OnOk, so bound values keep any spaces the visitor typed.
        /// </summary>
        public string Firstname
        {
            get => this.firstname;
            set
            {
                if (string.Equals(this.firstname, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.firstname = value;
                this.OnPropertyChanged(nameof(this.Firstname));
            }
        }

        public string Surname
        {
            get => this.surname;
            set
            {
                if (string.Equals(this.surname, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.surname = value;
                this.OnPropertyChanged(nameof(this.Surname));
            }
        }

        public string Company
        {
            get => this.company;
            set
            {
                if (string.Equals(this.company, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.company = value;
                this.OnPropertyChanged(nameof(this.Company));
            }
        }

        public string Mobile
        {
            get => this.mobile;
            set
            {
                if (string.Equals(this.mobile, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.mobile = value;
                this.OnMobileChanged();
                this.OnPropertyChanged(nameof(this.Mobile));
            }
        }

        public string Email
        {
            get => this.email;
            set
            {
                if (string.Equals(this.email, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.email = value;
                this.OnEmailChanged();
                this.OnPropertyChanged(nameof(this.Email));
            }
        }

        /// <summary>
        /// Setting the title also notifies IsDefaultVisitorLocation, since changing either side of
        /// the comparison can flip it.
        /// </summary>
        public string VisitorLocationTitle
        {
            get => this.visitorLocationTitle;
            set
            {
                if (string.Equals(this.visitorLocationTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorLocationTitle = value;
                this.OnPropertyChanged(nameof(this.IsDefaultVisitorLocation));
                this.OnPropertyChanged(nameof(this.VisitorLocationTitle));
            }
        }

        public bool VisitorLocationMandatory
        {
            get => this.visitorLocationMandatory;
            set
            {
                if (this.visitorLocationMandatory == value)
                {
                    return;
                }

                this.visitorLocationMandatory = value;
                this.OnPropertyChanged(nameof(this.VisitorLocationMandatory));
            }
        }

        public string VisitorTypeTitle
        {
            get => this.visitorTypeTitle;
            set
            {
                if (string.Equals(this.visitorTypeTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorTypeTitle = value;
                this.OnPropertyChanged(nameof(this.IsDefaultVisitorType));
                this.OnPropertyChanged(nameof(this.VisitorTypeTitle));
            }
        }

        /// <summary>
        /// Set from the controller's config; in OnOk a hidden location list is never required, even
        /// when VisitorLocationMandatory is true.
        /// </summary>
        public bool ShowVisitorLocations
        {
            get => this.showVisitorLocations;
            set
            {
                if (this.showVisitorLocations == value)
                {
                    return;
                }

                this.showVisitorLocations = value;
                this.OnPropertyChanged(nameof(this.ShowVisitorLocations));
            }
        }

        public bool ShowVisitorLocationsOpp
        {
            get => this.showVisitorLocationsOpp;
            set
            {
                if (this.showVisitorLocationsOpp == value)
                {
                    return;
                }

                this.showVisitorLocationsOpp = value;
                this.OnPropertyChanged(nameof(this.ShowVisitorLocationsOpp));
            }
        }

        /// <summary>
        /// When shown, a visitor type must be picked before OK succeeds; there is no separate
        /// mandatory flag for types.
        /// </summary>
        public bool ShowVisitorTypes
        {
            get => this.showVisitorTypes;
            set
            {
                if (this.showVisitorTypes == value)
                {
                    return;
                }

                this.showVisitorTypes = value;
                this.OnPropertyChanged(nameof(this.ShowVisitorTypes));
            }
        }

        public bool ShowVisitorTypesOpp
        {
            get => this.showVisitorTypesOpp;
            set
            {
                if (this.showVisitorTypesOpp == value)
                {
                    return;
                }

                this.showVisitorTypesOpp = value;
                this.OnPropertyChanged(nameof(this.ShowVisitorTypesOpp));
            }
        }

        /// <summary>
        /// OnOk checks VisitorEmailMandatory, not this flag, when deciding whether an empty email
        /// is rejected.
        /// </summary>
        public bool ShowVisitorEmail
        {
            get => this.showvisitorEmail;
            set
            {
                if (this.showvisitorEmail == value)
                {
                    return;
                }

                this.showvisitorEmail = value;
                this.OnPropertyChanged(nameof(this.ShowVisitorEmail));
            }
        }

        public bool VisitorEmailMandatory
        {
            get => this.visitorEmailMandatory;
            set
            {
                if (this.visitorEmailMandatory == value)
                {
                    return;
                }

                this.visitorEmailMandatory = value;
                this.OnPropertyChanged(nameof(this.VisitorEmailMandatory));
            }
        }

        public bool ShowWarningMessage
        {
            get => this.showWarningMessage;
            private set
            {
                if (this.showWarningMessage == value)
                {
                    return;
                }

                this.showWarningMessage = value;
                this.OnPropertyChanged(nameof(this.ShowWarningMessage));
            }
        }

        /// <summary>
        /// Written by OnOk from the mobile check so the view can show its hint; it is recomputed
        /// only when Mobile is non-empty at the time OK is tapped.
        /// </summary>
        public bool ShowMobileValidation
        {
            get => this.showMobileValidation;
            private set
            {
                if (this.showMobileValidation == value)
                {
                    return;
                }

                this.showMobileValidation = value;
                this.OnPropertyChanged(nameof(this.ShowMobileValidation));
            }
        }

        public int? NationalityID
        {
            get => this.nationalityID;
            private set
            {
                if (this.nationalityID == value)
                {
                    return;
                }

                this.nationalityID = value;
                this.OnPropertyChanged(nameof(this.NationalityID));
            }
        }

        public string NationalityDisplay
        {
            get => this.nationalityDisplay;
            set
            {
                if (string.Equals(this.nationalityDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nationalityDisplay = value;
                this.OnPropertyChanged(nameof(this.NationalityDisplay));
            }
        }

        /// <summary>
        /// Public setter, so the view may write it as well; any write notifies
        /// IsDefaultNationality.
        /// </summary>
        public string NationalityDropDownDisplay
        {
            get => this.nationalityDropDownDisplay;
            set
            {
                if (string.Equals(this.nationalityDropDownDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nationalityDropDownDisplay = value;
                this.OnPropertyChanged(nameof(this.IsDefaultNationality));
                this.OnPropertyChanged(nameof(this.NationalityDropDownDisplay));
            }
        }

        /// <summary>
        /// Compares with the localized resource label itself, the same text InitFromController puts
        /// in the dropdown and OnNationality uses as the picker heading.
        /// </summary>
        public bool IsDefaultNationality
        {
            get => this.NationalityDropDownDisplay == Strings.CheckInDefaultNationalityLabel;
        }

        public bool ShowNationality
        {
            get => this.showNationality;
            set
            {
                if (this.showNationality == value)
                {
                    return;
                }

                this.showNationality = value;
                this.OnPropertyChanged(nameof(this.ShowNationality));
            }
        }

        public bool ShowNationalityDropdown
        {
            get => this.showNationalityDropdown;
            set
            {
                if (this.showNationalityDropdown == value)
                {
                    return;
                }

                this.showNationalityDropdown = value;
                this.OnPropertyChanged(nameof(this.ShowNationalityDropdown));
            }
        }

        public bool NationalityMandatory
        {
            get => this.nationalityMandatory;
            set
            {
                if (this.nationalityMandatory == value)
                {
                    return;
                }

                this.nationalityMandatory = value;
                this.OnPropertyChanged(nameof(this.NationalityMandatory));
            }
        }

        public bool ShowNationalityFreeText
        {
            get => this.showNationalityFreeText;
            set
            {
                if (this.showNationalityFreeText == value)
                {
                    return;
                }

                this.showNationalityFreeText = value;
                this.OnPropertyChanged(nameof(this.ShowNationalityFreeText));
            }
        }


        public int? CitizenshipID
        {
            get => this.citizenshipID;
            private set
            {
                if (this.citizenshipID == value)
                {
                    return;
                }

                this.citizenshipID = value;
                this.OnPropertyChanged(nameof(this.CitizenshipID));
            }
        }

        public string CitizenshipDisplay
        {
            get => this.citizenshipDisplay;
            set
            {
                if (string.Equals(this.citizenshipDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.citizenshipDisplay = value;
                this.OnPropertyChanged(nameof(this.CitizenshipDisplay));
            }
        }

        /// <summary>
        /// Any write also notifies IsDefaultCitizenship, which is derived from this value.
        /// </summary>
        public string CitizenshipDropDownDisplay
        {
            get => this.citizenshipDropDownDisplay;
            set
            {
                if (string.Equals(this.citizenshipDropDownDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.citizenshipDropDownDisplay = value;
                this.OnPropertyChanged(nameof(this.IsDefaultCitizenship));
                this.OnPropertyChanged(nameof(this.CitizenshipDropDownDisplay));
            }
        }

        public bool IsDefaultCitizenship
        {
            // Same test as IsDefaultNationality, against the citizenship label.
            get => this.CitizenshipDropDownDisplay == Strings.CheckInDefaultCitizenshipLabel;
        }

        public bool ShowCitizenship
        {
            get => this.showCitizenship;
            set
            {
                if (this.showCitizenship == value)
                {
                    return;
                }

                this.showCitizenship = value;
                this.OnPropertyChanged(nameof(this.ShowCitizenship));
            }
        }

        public bool ShowCitizenshipDropdown
        {
            get => this.showCitizenshipDropdown;
            set
            {
                if (this.showCitizenshipDropdown == value)
                {
                    return;
                }

                this.showCitizenshipDropdown = value;
                this.OnPropertyChanged(nameof(this.ShowCitizenshipDropdown));
            }
        }

        public bool CitizenshipMandatory
        {
            get => this.citizenshipMandatory;
            set
            {
                if (this.citizenshipMandatory == value)
                {
                    return;
                }

                this.citizenshipMandatory = value;
                this.OnPropertyChanged(nameof(this.CitizenshipMandatory));
            }
        }

        public bool ShowCitizenshipFreeText
        {
            get => this.showCitizenshipFreeText;
            set
            {
                if (this.showCitizenshipFreeText == value)
                {
                    return;
                }

                this.showCitizenshipFreeText = value;
                this.OnPropertyChanged(nameof(this.ShowCitizenshipFreeText));
            }
        }

        /// <summary>
        /// Commands are assigned once in the constructor; the private setters keep the view from
        /// replacing them.
        /// </summary>
        public ICommand OkCommand
        {
            get => this.okCommand;
            private set
            {
                if (Equals(this.okCommand, value))
                {
                    return;
                }

                this.okCommand = value;
                this.OnPropertyChanged(nameof(this.OkCommand));
            }
        }

        public ICommand VisitorLocationCommand
        {
            get => this.visitorLocationCommand;
            private set
            {
                if (Equals(this.visitorLocationCommand, value))
                {
                    return;
                }

                this.visitorLocationCommand = value;
                this.OnPropertyChanged(nameof(this.VisitorLocationCommand));
            }
        }

        public ICommand VisitorTypeCommand
        {
            get => this.visitorTypeCommand;
            private set
            {
                if (Equals(this.visitorTypeCommand, value))
                {
                    return;
                }

                this.visitorTypeCommand = value;
                this.OnPropertyChanged(nameof(this.VisitorTypeCommand));
            }
        }

        public ICommand NationalityCommand
        {
            get => this.nationalityCommand;
            private set
            {
                if (Equals(this.nationalityCommand, value))
                {
                    return;
                }

                this.nationalityCommand = value;
                this.OnPropertyChanged(nameof(this.NationalityCommand));
            }
        }

        public ICommand CitizenshipCommand
        {
            get => this.citizenshipCommand;
            private set
            {
                if (Equals(this.citizenshipCommand, value))
                {
                    return;
                }

                this.citizenshipCommand = value;
                this.OnPropertyChanged(nameof(this.CitizenshipCommand));
            }
        }


        public int InvalidSearchCount
        {
            get => this.invalidSearchCount;
            private set
            {
                if (this.invalidSearchCount == value)
                {
                    return;
                }

                this.invalidSearchCount = value;
                this.OnPropertyChanged(nameof(this.InvalidSearchCount));
            }
        }

        /// <summary>
        /// Each Command wraps an async handler whose Task is discarded, so the command returns at
        /// the handler's first await, and any exception has to be handled inside the handler, as
        /// each one does with its try/catch.
        /// </summary>
        public SelfServiceVisitorDetailsViewModel()
        {
            this.OkCommand = new Command(() =>
            {
                this.OnOk();
            });

            this.VisitorLocationCommand = new Command(() =>
            {
                this.OnVisitorLocation();
            });

            this.VisitorTypeCommand = new Command(() =>
            {
                this.OnVisitorType();
            });

            this.NationalityCommand = new Command(() =>
            {
                this.OnNationality();
            });

            this.CitizenshipCommand = new Command(() =>
            {
                this.OnCitizenship();
            });
        }

        /// <summary>
        /// Copies the visitor's earlier entries back from the controller, then sets titles,
        /// visibility and mandatory flags from its Config.
        /// </summary>
        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);
            // These read this.Controller, not the controller argument, so they rely on
            // base.InitFromController having run first.
            this.Firstname = this.Controller?.VisitorFirstname;
            this.Surname = this.Controller?.VisitorSurname;
            this.Company = this.Controller?.VisitorCompany;
            this.Mobile = this.Controller?.VisitorMobile;
            this.Email = this.Controller?.VisitorEmail;
            // Empty or missing custom text falls back to the default location label; for example,
            // a VisitorLocationsCustomText of "" shows CheckInDefaultLocationLabel.
            this.VisitorLocationDisplay = string.IsNullOrEmpty(this.Controller.Config?.VisitorLocationsCustomText)? Strings.CheckInDefaultLocationLabel: this.Controller.Config?.VisitorLocationsCustomText;
            // The title is copied from the display after the display is set, so
            // IsDefaultVisitorLocation starts true and OnOk treats the location as not yet chosen;
            // the same order is used for the visitor type below.
            this.VisitorLocationTitle = this.VisitorLocationDisplay;
            this.VisitorTypeDisplay = Strings.CheckInDefaultVisitorLabel;
            this.VisitorTypeTitle = this.VisitorTypeDisplay;
            this.VisitorLocationMandatory = this.Controller.Config.VisitorLocationsMandatory;
            this.ShowVisitorLocations= this.Controller.Config.VisitorLocationsEnabled;
            this.ShowVisitorTypes = this.Controller.Config.VisitorTypesEnabled;
            this.ShowVisitorEmail = this.Controller.Config.CheckInSelfServiceEmailEnabled;
            this.VisitorEmailMandatory = this.Controller.Config.CheckInSelfServiceEmailMandatory; 
            this.ShowNationality = this.Controller.Config.CheckInSelfServiceNationalityEnabled;
            this.NationalityMandatory = this.Controller.Config.CheckInSelfServiceNationalityMandatory; 
            this.ShowCitizenship = this.Controller.Config.CheckInSelfServiceCitizenshipEnabled;
            this.CitizenshipMandatory = this.Controller.Config.CheckInSelfServiceCitizenshipMandatory;
            // Citizenship and nationality start in dropdown mode whenever the field is enabled,
            // with free-text entry hidden.
            this.ShowCitizenshipDropdown = this.ShowCitizenship;
            this.ShowCitizenshipFreeText = false;
            this.ShowNationalityDropdown = this.Controller.Config.CheckInSelfServiceNationalityEnabled;
            this.ShowNationalityFreeText = false;
            // Seeding the dropdown displays with the resource labels makes IsDefaultCitizenship
            // and IsDefaultNationality start true.
            this.CitizenshipDropDownDisplay = Strings.CheckInDefaultCitizenshipLabel;
            this.NationalityDropDownDisplay = Strings.CheckInDefaultNationalityLabel;
            
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure. Only when all pass does it trim
        /// the values and hand them to the controller. Runs from a Command lambda that does not
        /// await it, so an exception from the controller is caught and tracked here.
        /// </summary>
        private async Task OnOk()
        {
            // Checked before any validation, so taps during a running submit or picker neither
            // validate nor add to InvalidSearchCount.
            if (this.IsBusy)
            {
                return;
            }

            // Rejects a shown but unpicked visitor type; when types are hidden the default passes,
            // and a default type name is sent instead.
            if (this.IsDefaultVisitorType && this.ShowVisitorTypes)
            {
                this.InvalidSearchCount += 1;
                return;
            }
            //"IsDefaultCitizenship" is defined this way - as long as what it says in the entry box is the same as the default field.
            if (this.IsDefaultCitizenship && this.CitizenshipMandatory)
            {
                this.InvalidSearchCount += 1;
                return;
            }

            // Nationality and citizenship are checked against their mandatory flag only, not
            // against whether the field is shown.
            if (this.IsDefaultNationality && this.NationalityMandatory)
            {
                this.InvalidSearchCount += 1;
                return;
            }


            // A location is required only when the list is both shown and marked mandatory.
            if (this.IsDefaultVisitorLocation && this.ShowVisitorLocations && this.VisitorLocationMandatory)
            {
                this.InvalidSearchCount += 1;
                return;
            }

            // A null or empty Email fails when email is mandatory.
            if (string.IsNullOrEmpty(this.Email) && this.VisitorEmailMandatory)
            {
                this.InvalidSearchCount += 1;
                return;
            }

            // The name and company checks reject null, empty and whitespace-only values.
            if (string.IsNullOrWhiteSpace(this.Firstname))
            {
                this.InvalidSearchCount += 1;
                return;
            }

            if (string.IsNullOrWhiteSpace(this.Surname))
            {
                this.InvalidSearchCount += 1;
                return;
            }
            
            if (string.IsNullOrWhiteSpace(this.Company))
            {
                this.InvalidSearchCount += 1;
                return;
            }

            // Mobile is optional, so null or empty skips this block. Otherwise it must be at most
            // 15 characters, all digits: "07911123456" (11 digits) passes, "+447911123456" fails
            // on the '+', and a 16-digit number fails on length. The check runs on the untrimmed
            // value, so a trailing space fails the digit test.
            if (!string.IsNullOrEmpty(this.Mobile))
            {
                bool tooLong = this.Mobile.Length > 15;
                // Char.IsDigit accepts any Unicode decimal digit, not only 0 to 9.
                bool notAllDigits = !this.Mobile.All(Char.IsDigit);
                // The flag is stored before the early return so the view can show the mobile hint
                // for the failed tap.
                this.ShowMobileValidation = (tooLong || notAllDigits);
                if (this.ShowMobileValidation)
                {
                    this.InvalidSearchCount += 1;
                    return;
                }
            }
            // IsBusy is set only after validation passes, so a rejected tap returns without
            // touching it; the finally block clears it even when the controller call throws.
            this.IsBusy = true;
            try
            {
                // Reached only after every check passes, so rejected taps never call it.
                this.SendAutoResetPulse();
                string visitorTypeTitle = string.Empty;
                string visitorLocation = string.Empty;
                string nationality = string.Empty;
                string citizenship = string.Empty;
                // When no type was picked, which by this point can only happen when types are
                // hidden, the resource default type name is sent together with ID 0.
                if (!this.IsDefaultVisitorType)
                {
                    visitorTypeTitle = this.VisitorTypeDisplay;
                }
                else
                {
                    visitorTypeTitle = Strings.CheckInDefaultVisitorType;
                }

                // An unpicked location, nationality or citizenship is sent as an empty string,
                // never as its placeholder label.
                if (!this.IsDefaultVisitorLocation)
                {
                    visitorLocation = this.VisitorLocationDisplay;
                }

                if (!this.IsDefaultNationality)
                {
                    nationality = this.NationalityDropDownDisplay;
                }

                if (!this.IsDefaultCitizenship)
                {
                    citizenship = this.CitizenshipDropDownDisplay;
                }
                // Trim strips leading and trailing whitespace from each text, and null inputs
                // become empty strings, so none of the text arguments passed to the controller is
                // null.
                var firstname = this.Firstname?.Trim() ?? string.Empty;
                var surname = this.Surname?.Trim() ?? string.Empty;
                var company = this.Company?.Trim() ?? string.Empty;
                var mobile = this.Mobile?.Trim() ?? string.Empty;
                var email = this.Email?.Trim() ?? string.Empty;
                var visitorlocation = visitorLocation?.Trim() ?? string.Empty;
                var visitorType = visitorTypeTitle?.Trim() ?? "Visitor";
                // IDs left null because nothing was picked go out as 0, the same value the
                // location list uses for None.
                var visitorTypeID = this.VisitorTypeID ?? 0;
                var visitorLocationID = this.VisitorLocationID ?? 0;
                var nationalityID = this.NationalityID ?? 0;
                var nationalityDisplay = nationality?.Trim() ?? string.Empty;
                var citizenshipID = this.CitizenshipID ?? 0;
                var citizenshipDisplay = citizenship?.Trim() ?? string.Empty;
                // Awaited inside the try, so a failure is tracked by the catch and IsBusy stays
                // set until the call completes.
                await this.Controller.SelfServiceVisitorDetails_Ok(firstname, surname, company, mobile, email, visitorlocation, visitorType, visitorTypeID,
                    visitorLocationID, nationalityID, nationalityDisplay, citizenshipID, citizenshipDisplay);
            }
            catch (Exception ex)
            {
                // The error is only tracked; the entered values stay as they were and, with IsBusy
                // cleared in finally, the visitor can tap OK again.
                AnalyticsService.TrackError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Shows the stored locations plus a trailing "None" entry with Id 0. Picking "None" stores
        /// ID 0 and resets the display to the title.
        /// </summary>
        private async Task OnVisitorLocation()
        {
            // Same IsBusy guard as OnOk, but here the flag is set before any work, because the
            // whole method waits on the popup.
            if (this.IsBusy)
            {
                return;
            }
            this.IsBusy = true;

            try
            {
                this.SendAutoResetPulse();

                // Declared outside the using block so the items survive after the context is
                // disposed.
                CheckInDialogItemViewModel[] popupItems;

                var itemsList = new System.Collections.Generic.List<CheckInDialogItemViewModel>();
                // A fresh DaldeVik context per call; the using block disposes it before the popup
                // is awaited, so it is not kept open while the visitor chooses.
                using (var db = new DaldeVik())
                {
                    // AsNoTracking reads the rows without change tracking, and ToArray runs the
                    // query now, which has to happen before the context is disposed.
                    var items = db.CheckInVisitorLocations.AsNoTracking().OrderBy(q => q.VisitorLocationId).ToArray();

                    // IsSelected marks the current choice; while VisitorLocationID is null no row
                    // matches, so nothing is preselected on first open.
                    itemsList.AddRange(items.Select(t => new CheckInDialogItemViewModel
                    {
                        Id = t.VisitorLocationId,
                        Name = t.VisitorLocationName,

                        IsSelected = t.VisitorLocationId == this.VisitorLocationID
                    }));
                    // The None row is appended after all stored rows, so it always appears last,
                    // with Id 0.
                    itemsList.Add(new CheckInDialogItemViewModel
                    {
                        Id = 0,
                        Name = (Strings.None_List),
                        IsSelected = false
                    });
                    popupItems = itemsList.ToArray();
                }

                // The location title doubles as the popup heading.
                var sel = await this.Controller.CreatePopUp(this.VisitorLocationTitle, popupItems);
                // A null result leaves both the ID and the display unchanged.
                if (sel != null)
                {
                    // None stores ID 0 here, and OnOk also sends 0 for a location that was never
                    // picked, so the controller sees both cases alike.
                    this.VisitorLocationID = sel.Id;
                    // After "None", the display is back at the title, so nothing counts as
                    // chosen and a mandatory location is still asked for.
                    this.VisitorLocationDisplay = sel.Name == Strings.None_List ? this.VisitorLocationTitle : sel.Name;
                }
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Lists the stored visitor types ordered by TypeId with no None row, so once a type is
        /// picked it can be changed but not cleared back to the title.
        /// </summary>
        private async Task OnVisitorType()
        {
            if (this.IsBusy)
            {
                return;
            }

            this.IsBusy = true;

            try
            {
                this.SendAutoResetPulse();

                CheckInDialogItemViewModel[] popupItems;

                using (var db = new DaldeVik())
                {
                    var items = db.CheckInVisitorTypes.AsNoTracking().OrderBy(q => q.TypeId).ToArray();

                    popupItems = items
                        .Select(t => new CheckInDialogItemViewModel
                        {
                            Id = t.TypeId,
                            Name = t.Name,

                            IsSelected = t.TypeId == this.VisitorTypeID,

                        })
                        .ToArray();
                }

                // The type title is the popup heading, and a null result keeps the previous type.
                var sel = await this.Controller.CreatePopUp(this.VisitorTypeTitle, popupItems);
                if (sel != null)
                {
                    this.VisitorTypeID = sel.Id;
                    // Writing the display also notifies IsDefaultVisitorType, which turns false
                    // unless the picked name equals the title, letting OnOk accept the type.
                    this.VisitorTypeDisplay = sel.Name;
                }
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Same picker flow as the visitor type, over CheckInNationalities ordered by DisplayOrder
        /// and then by name, so rows sharing a DisplayOrder are listed by name.
        /// </summary>
        private async Task OnNationality()
        {
            if (this.IsBusy)
            {
                return;
            }

            this.IsBusy = true;

            try
            {
                this.SendAutoResetPulse();

                CheckInDialogItemViewModel[] popupItems;

                using (var db = new DaldeVik())
                {
                    var items = db.CheckInNationalities.AsNoTracking().OrderBy(q=>q.DisplayOrder).ThenBy(q=>q.Nationality).ToArray();

                    popupItems = items
                        .Select(t => new CheckInDialogItemViewModel
                        {
                            Id = t.NationalityId,
                            Name = t.Nationality,

                            IsSelected = t.NationalityId == this.NationalityID,

                        })
                        .ToArray();
                }

                // The default nationality label is the heading, the same text IsDefaultNationality
                // compares against.
                var sel = await this.Controller.CreatePopUp(Strings.CheckInDefaultNationalityLabel, popupItems);
                if (sel != null)
                {
                    this.NationalityID = sel.Id;
                    // Only the DropDown display is written here; OnOk sends this name along with
                    // NationalityID.
                    this.NationalityDropDownDisplay = sel.Name;
                }
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Reads the same CheckInNationalities table in the same order as OnNationality, but marks
        /// and stores the choice in the citizenship fields, so the two answers can differ.
        /// </summary>
        private async Task OnCitizenship()
        {
            if (this.IsBusy)
            {
                return;
            }

            this.IsBusy = true;

            try
            {
                this.SendAutoResetPulse();

                CheckInDialogItemViewModel[] popupItems;

                using (var db = new DaldeVik())
                {
                    var items = db.CheckInNationalities.AsNoTracking().OrderBy(q => q.DisplayOrder).ThenBy(q => q.Nationality).ToArray();

                    popupItems = items
                        .Select(t => new CheckInDialogItemViewModel
                        {
                            Id = t.NationalityId,
                            Name = t.Nationality,

                            IsSelected = t.NationalityId == this.CitizenshipID,

                        })
                        .ToArray();
                }

                // The heading is the default citizenship label; a null result keeps the previous
                // choice.
                var sel = await this.Controller.CreatePopUp(Strings.CheckInDefaultCitizenshipLabel, popupItems);
                if (sel != null)
                {
                    this.CitizenshipID = sel.Id;
                    // OnOk sends CitizenshipID and this name as the citizenship pair, unless the
                    // display still equals the default label.
                    this.CitizenshipDropDownDisplay = sel.Name;
                }
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private void OnMobileChanged()
        {
        }

        private void OnEmailChanged()
        {
        }
        private void OnNationalityFreeTextChanged()
        {
        }

        private void OnCitizenshipFreeTextChanged()
        {
        }
    }
}
