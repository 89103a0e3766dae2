/*
 * View model for a screen that reports a failed app link. Init copies the link, error description
 * and title from an InitObj into bindable properties, then records the error as an analytics
 * event. BackToHomeCommand navigates to the root page. The string properties stay null until Init
 * runs, so Init should be called before the view binds.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Resources;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class AppLinkErrorViewModel : BaseViewModel
    {

        #region Properties

        #region LinkString

        private string _linkString;
        public string LinkString
        {
            get
            {
                return _linkString;
            }
            private set
            {
                // The ordinal comparison skips PropertyChanged when the text is unchanged, so
                // bindings are not refreshed for a repeated value.
                if (string.Equals(_linkString, value, StringComparison.Ordinal))
                    return;

                _linkString = value;
                OnPropertyChanged(nameof(LinkString));
            }
        }

        #endregion

        #region ErrorDescription

        private string _errorDescription;
        public string ErrorDescription
        {
            get
            {
                return _errorDescription;
            }
            private set
            {
                if (string.Equals(_errorDescription, value, StringComparison.Ordinal))
                    return;

                _errorDescription = value;
                OnPropertyChanged(nameof(ErrorDescription));
            }
        }

        #endregion

        #region BackToHomeCommand

        private ICommand _backToHomeCommand;
        public ICommand BackToHomeCommand
        {
            get
            {
                return _backToHomeCommand;
            }
            private set
            {
                // object.Equals is used because commands have no text equality; setting the same
                // instance again raises no notification.
                if (Equals(_backToHomeCommand, value))
                    return;

                _backToHomeCommand = value;
                OnPropertyChanged(nameof(BackToHomeCommand));
            }
        }

        #endregion

        #region TitleString

        private string _titleString;
        public string TitleString
        {
            get
            {
                return _titleString;
            }
            private set
            {
                if (string.Equals(_titleString, value, StringComparison.Ordinal))
                    return;

                _titleString = value;
                OnPropertyChanged(nameof(TitleString));
            }
        }

        #endregion

        #endregion

        #region Constructors

        public AppLinkErrorViewModel(ISettingsService settingsService, IAlertService alertService, IDatePickerDialogService datePickerDialogService, IConfigurationProvider configurationProvider)
        {
            // The lambda discards the Task returned by OnBackToHome, so executing the command
            // returns as soon as navigation starts.
            BackToHomeCommand = new Command(() => OnBackToHome());
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null initObj is accepted. With a null argument, LinkString becomes null,
        /// ErrorDescription becomes "Unknown error." and TitleString becomes
        /// Strings.AppLinkError_Title.
        /// </summary>
        public void Init(AppLinkErrorViewModel.InitObj initObj)
        {
            LinkString = initObj?.Link;
            ErrorDescription = initObj?.ErrorDescription ?? "Unknown error.";
            // This runs after the fallback, so the tracked value is the final description, never
            // null.
            AnalyticsService.TrackEvent("AppLink", ("Error",ErrorDescription));
            TitleString = initObj?.Title ?? Strings.AppLinkError_Title;
        }

        private async Task OnBackToHome()
        {
            await Navigator.CloseToRoot();
        }

        #endregion

        #region Inner objects

        /// <summary>
        /// Holds the values Init reads; any of them may be null, and only ErrorDescription and
        /// Title get defaults.
        /// </summary>
        public class InitObj
        {
            /// <summary>
            /// Description of the error.
            /// </summary>
            public string ErrorDescription { get; set; }

            /// <summary>
            /// The App Link string
            /// </summary>
            public string Link { get; set; }

            /// <summary>
            /// Custom header title.
            /// </summary>
            public string Title { get; set; }

        }

        #endregion

    }
}
