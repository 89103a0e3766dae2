/*
 * The password step of a sign-in run by an ILoginController. Init stores the controller. The login
 * command checks for a password, signs in with the controller's username and portal, records the
 * outcome for analytics, and passes success or a required password change on to the controller.
 * Every other outcome ends in an alert on this page. Login and back share one busy guard, so they
 * cannot overlap.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.Onboarding
{
    /// <summary>
    /// The password page of the service's own sign-in: the name comes from the controller, the
    /// outcome goes back to it, and a refused sign-in is told in an alert.
    /// </summary>
    public class OblatraLoginViewModel : BaseViewModel
    {
		private readonly IAlertService _alertService;
		private readonly IAuthorizeOblatraCommand _authorizeCommand;
		/// <summary>
		/// Set by Init; both commands use it, so Init must run first.
		/// </summary>
		private ILoginController _controller;
		private bool _isBusy;
		private string _password;

		public ICommand LoginCommand { get; }

		public ICommand BackCommand { get; }

		public bool IsBusy
		{
			get { return _isBusy; }
			private set
			{
				// Change notification is raised only when the value actually changes.
				if (_isBusy == value)
					return;

				_isBusy = value;
				OnPropertyChanged();
			}
		}

		public string Password
		{
			get { return _password; }
			set
			{
				// The comparison is ordinal, so a change of letter case counts as a change.
				if (string.Equals(_password, value, StringComparison.Ordinal))
					return;

				_password = value;
				OnPropertyChanged();
			}
		}

		public OblatraLoginViewModel (IAlertService alertService, IAuthorizeOblatraCommand authorizeCommand)
		{
			_alertService = alertService;
			_authorizeCommand = authorizeCommand;

			LoginCommand = new Command (() => OnLogin());
			BackCommand = new Command (() => OnBack ());
		}

		public void Init(InitObj initObj)
		{
			// Init throws when the init object or its controller is missing.
			if (initObj == null)
				throw new ArgumentNullException();
			if (initObj.Controller == null)
				throw new ArgumentException();

			_controller = initObj.Controller;
		}

		private async Task OnLogin ()
		{
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				MessageService.Send("AutoResetPulse");

				// An empty password gets an alert, and no sign-in request is sent.
				if (string.IsNullOrEmpty (Password)) {
					await _alertService.DisplayAlert (Strings.Dialog_ErrorTitle, Strings.OblatraLogin_PasswordRequiredMessage, Strings.Dialog_OkButton);
					return;
				}

				var result = await _authorizeCommand.Login(_controller.Username, Password, _controller.PortalId);
				// The event records the provider and the result name.
				AnalyticsService.TrackEvent ("Login", ("Provider", _controller.Provider), ("Result", result.LoginResult.ToString()));

				switch (result.LoginResult)
				{
					case LoginResult.Success:
						// The controller takes over from here, with the password and token.
						await _controller.OblatraLogin_Success (Password, result.AccessToken);
						return;
					case LoginResult.PasswordChangeRequired:
						await _controller.OblatraLogin_PasswordChangeRequired (Password);
						return;
					case LoginResult.MigratedToV3:
						await _alertService.DisplayAlert (Strings.OblatraLogin_LoginFailedTitle, Strings.MigratedToV3_Text, Strings.Dialog_OkButton);
						return;
					case LoginResult.Error:
						await _alertService.DisplayAlert (Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_Connection, Strings.Dialog_OkButton);
						return;
					case LoginResult.UserNotEnabled:
						await _alertService.DisplayAlert (Strings.OblatraLogin_LoginFailedTitle, Strings.OblatraLogin_LoginFailedUserDisabled, Strings.Dialog_OkButton);
						return;
					case LoginResult.PortalNotEnabled:
						await _alertService.DisplayAlert (Strings.OblatraLogin_LoginFailedTitle, Strings.OblatraLogin_LoginFailedPortalDisabled, Strings.Dialog_OkButton);
						return;
					case LoginResult.InvalidPortal:
						await _alertService.DisplayAlert (Strings.OblatraLogin_LoginFailedTitle, Strings.OblatraLogin_LoginFailedInvalidPortal, Strings.Dialog_OkButton);
						return;
					// Any other result gets the general failure message.
					default:
						await _alertService.DisplayAlert (Strings.OblatraLogin_LoginFailedTitle, Strings.OblatraLogin_LoginFailedMessage, Strings.Dialog_OkButton);
						return;
				}
			}
			finally
			{
				// Cleared on every path, so the page can be used again after an alert or an error.
				IsBusy = false;
			}
		}

		/// <summary>
		/// Back is ignored while a sign-in is running.
		/// </summary>
		private async Task OnBack ()
		{
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				MessageService.Send ("AutoResetPulse");
				await _controller.OblatraLogin_Back ();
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
