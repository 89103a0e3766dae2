/*
 * Runs a change-password screen inside a login flow. Init must run first: it takes the login
 * controller and copies the username and current password that both handlers use. The change
 * handler checks the two entries locally, asks the service to set the new password, logs in again
 * with it, and hands the new password and access token to the controller. Both handlers share
 * IsBusy and send "AutoResetPulse" before doing any work.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.Onboarding
{
    public class ChangePasswordViewModel : BaseViewModel
    {
		private ICommand _changePasswordUiCommand;
		private Command _backCommand;
		private bool _isBusy;
		private string _newPassword;
		private string _reEnterPassword;
		private readonly IAlertService _alertService;
		private readonly IChangePasswordCommand _changePasswordCommand;
		private readonly IAuthorizeOblatraCommand _authorizeCommand;
		private ILoginController _controller;
		private string _username;
		private string _password;

        public ICommand ChangePasswordCommand
		{
			get { return _changePasswordUiCommand; }
			private set
			{
				if (Equals(_changePasswordUiCommand, value))
					return;

				_changePasswordUiCommand = value;
				OnPropertyChanged();
			}
		}

		public Command BackCommand
		{
			get { return _backCommand; }
			private set
			{
				if (Equals(_backCommand, value))
					return;

				_backCommand = value;
				OnPropertyChanged();
			}
		}

        public bool IsBusy
		{
			get { return _isBusy; }
			private set
			{
				if (_isBusy == value)
					return;

				_isBusy = value;
				OnPropertyChanged();
			}
		}

		public string Password
		{
			get { return _newPassword; }
			set
			{
				if (string.Equals(_newPassword, value, StringComparison.Ordinal))
					return;

				_newPassword = value;
				OnPropertyChanged();
			}
		}

		public string ReEnterPassword
		{
			get { return _reEnterPassword; }
			set
			{
				if (string.Equals(_reEnterPassword, value, StringComparison.Ordinal))
					return;

				_reEnterPassword = value;
				OnPropertyChanged();
			}
		}

		public ChangePasswordViewModel (IAlertService alertService, IChangePasswordCommand changePasswordCommand, IAuthorizeOblatraCommand authorizeCommand)
		{
			_alertService = alertService;
			_changePasswordCommand = changePasswordCommand;
			_authorizeCommand = authorizeCommand;

			// The lambdas start the async handlers without awaiting them, so the IsBusy check
			// inside each handler is what blocks a second tap while one is still running.
			ChangePasswordCommand = new Command (() => OnChangePassword());
			BackCommand = new Command (() => OnBack ());
		}

		/// <summary>
		/// Throws ArgumentNullException for a null initObj and ArgumentException when it has no
		/// controller. The username and password are read only once, here.
		/// </summary>
		public void Init(InitObj initObj)
		{
			if (initObj == null)
				throw new ArgumentNullException();
			if (initObj.Controller == null)
				throw new ArgumentException();

			_controller = initObj.Controller;
			_username = _controller.Username;
			_password = _controller.OblatraPassword;
		}

		private async Task OnChangePassword ()
		{
			// An early return while busy ignores repeated taps. The finally block clears the flag
			// on every exit, including validation returns and exceptions.
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				MessageService.Send("AutoResetPulse");

				// Rejecting null or empty first matters because two empty fields would otherwise
				// pass the ordinal match check below.
				if (string.IsNullOrEmpty (Password)) {
					await _alertService.DisplayAlert (Resources.Strings.Dialog_ErrorTitle, Resources.Strings.ChangePassword_PasswordRequiredMessage, Resources.Strings.Dialog_OkButton);
					return;
				}

				if (!string.Equals(Password, ReEnterPassword, StringComparison.Ordinal)) {
					await _alertService.DisplayAlert (Resources.Strings.Dialog_ErrorTitle, Resources.Strings.ChangePassword_PasswordsDoNotMatchMessage, Resources.Strings.Dialog_OkButton);
					return;
				}

				// PasswordNotValid gets its own validation message. Any other non-success result
				// is reported as a connection error.
				var changePasswordResult = await _changePasswordCommand.Execute(_username, _password, Password);
				AnalyticsService.TrackEvent ("ChangePassword", ("Result", changePasswordResult.ToString ()));

				if (changePasswordResult == ChangePasswordResult.PasswordNotValid)
				{
					await _alertService.DisplayAlert (Resources.Strings.Dialog_ErrorTitle, Resources.Strings.ChangePassword_PasswordValidationMessage, Resources.Strings.Dialog_OkButton);
					return;
				}

				if (changePasswordResult != ChangePasswordResult.Success)
				{
					await _alertService.DisplayAlert (Resources.Strings.Dialog_ErrorTitle, Resources.Strings.Dialog_ErrorMessage_Connection, Resources.Strings.Dialog_OkButton);
					return;
				}

				// Logging in with the new password yields a fresh access token. The controller is
				// told of the change only if this login succeeds.
				var loginResult = await _authorizeCommand.Login(_username, Password);
				AnalyticsService.TrackEvent ("Login", ("Provider", _controller.Provider), ("Result", loginResult.LoginResult.ToString()));

				if (loginResult.LoginResult != LoginResult.Success) {
					await _alertService.DisplayAlert (Resources.Strings.Dialog_ErrorTitle, Resources.Strings.Dialog_ErrorMessage_Connection, Resources.Strings.Dialog_OkButton);
					return;
				}

				await _controller.ChangePassword_Success (Password, loginResult.AccessToken);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Because it shares IsBusy with OnChangePassword, Back is ignored while a change is in
		/// flight.
		/// </summary>
		private async Task OnBack ()
		{
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				MessageService.Send ("AutoResetPulse");
				await _controller.ChangePassword_Back ();
			}
			finally
			{
				IsBusy = false;
			}
		}

		public class InitObj
		{
			public ILoginController Controller { get; set; }
		}
	}
}
