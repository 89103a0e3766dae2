/*
 * Runs one onboarding step whose two commands either ask the login controller to verify the
 * account or go back to change the email. A shared IsBusy flag lets only one of them run at a
 * time. Init must supply the controller before either command fires, because both call through it.
 * Analytics logging adds the tenant, taken from the stored username.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using DalnoZa.Resources;
using DalnoZa.Services;

namespace DalnoZa.Views.Onboarding
{
    public class SsoUnknownAccountViewModel : BaseViewModel
    {
        private readonly IAlertService _alertService;
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Set only by Init and null until then, so a command run before Init fails on this
        /// reference.
        /// </summary>
        private ILoginController _controller;

        private bool _isBusy;
        /// <summary>
        /// The setter raises PropertyChanged only when the value really changes.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            private set
            {
                if (_isBusy == value)
                    return;
                _isBusy = value;
                OnPropertyChanged();
            }
        }

        private ICommand _verifyCommand;
        public ICommand VerifyCommand
        {
            get => _verifyCommand;
            private set
            {
                if (Equals(_verifyCommand, value)) return;
                _verifyCommand = value;
                OnPropertyChanged();
            }
        }

        private ICommand _changeEmailCommand;
        public ICommand ChangeEmailCommand
        {
            get => _changeEmailCommand;
            private set
            {
                if (Equals(_changeEmailCommand, value)) return;
                _changeEmailCommand = value;
                OnPropertyChanged();
            }
        }

        public SsoUnknownAccountViewModel(IAlertService alertService,
            ISettingsService settingsService)
        {
            _alertService = alertService;
            _settingsService = settingsService;

            // The lambda does not await OnVerify's Task. Execute returns at the first await while
            // IsBusy stays true until verification ends.
            VerifyCommand = new Command(() => { OnVerify(); });
            ChangeEmailCommand = new Command(() => { OnChangeEmail(); });
        }

        /// <summary>
        /// Needs a non-null InitObj and controller. Otherwise it throws ArgumentNullException or
        /// ArgumentException.
        /// </summary>
        public void Init(InitObj initObj)
        {
            if (initObj == null)
                throw new ArgumentNullException();
            if (initObj.Controller == null)
                throw new ArgumentException();

            _controller = initObj.Controller;
        }

        private async Task OnVerify()
        {
            // A second tap while verification is pending returns here at once.
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                MessageService.Send("AutoResetPulse");
                var result = await _controller.SsoUnknownAccount_Verify();
                if (!result)
                {
                    // This clears the flag before the alert shows. The finally block's later reset
                    // is then a no-op, because the setter skips equal values.
                    IsBusy = false;
                    await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.SsoUnknownAccount_VerifyFailureMessage, Strings.Dialog_OkButton);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void OnChangeEmail()
        {
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                MessageService.Send("AutoResetPulse");
                // This call is not awaited, so IsBusy clears as soon as it returns.
                _controller.SsoUnknownAccount_Back();
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void LogAnalyticsView()
        {
            try
            {
                var viewName = GetViewNameForAnalytics();
                if (string.IsNullOrEmpty(viewName))
                    return;

                var tenant = _settingsService.Get("username");

                // Remove the username on the front
                var atIndex = tenant.IndexOf("@", StringComparison.Ordinal);
                // For example, "ann@tenant" gives "tenant". A value with no '@' is kept whole.
                if (atIndex > -1)
                    tenant = tenant.Substring(atIndex + 1);

                AnalyticsService.TrackView(viewName, ("Tenant", tenant));
            }
            catch
            {
                // Any exception in the tenant path falls back to the base logging.
                base.LogAnalyticsView();
            }
        }

        /// <summary>
        /// Carries the controller that Init stores.
        /// </summary>
        public class InitObj
        {
            public ILoginController Controller { get; set; }
        }
    }
}
