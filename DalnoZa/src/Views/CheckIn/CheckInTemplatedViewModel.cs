/*
 * Base view model for check-in screens: it holds the flags that show or hide the back, home and
 * assistance buttons, a shared busy flag, and three commands that forward to an
 * ICheckInController. InitFromController must run before any command executes, because every
 * handler dereferences Controller without a null check. The three handlers share IsBusy, so only
 * one of them runs at a time. Each property setter raises a change notification only when the new
 * value differs from the stored one.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
	public class CheckInTemplatedViewModel : BaseViewModel
	{
		private bool _isBusy;
		private bool _showBackButton = true;
		private bool _showHomePrompt = true;
		private bool _showAssistanceButton;
		private bool _isAdmin;
		private ICheckInController _controller;
		private CheckInConfig _config;
		private ICommand _homeCommand;
		private ICommand _backCommand;
		private ICommand _assistanceCommand;

		public bool IsBusy
		{
			get { return _isBusy; }
			set
			{
				if (_isBusy == value) return;
				_isBusy = value;
				RaisePropertyChanged(nameof(IsBusy));
			}
		}

		public bool ShowBackButton
		{
			get { return _showBackButton; }
			set
			{
				if (_showBackButton == value) return;
				_showBackButton = value;
				RaisePropertyChanged(nameof(ShowBackButton));
			}
		}

		public bool ShowHomePrompt
		{
			get { return _showHomePrompt; }
			set
			{
				if (_showHomePrompt == value) return;
				_showHomePrompt = value;
				RaisePropertyChanged(nameof(ShowHomePrompt));
			}
		}

		public bool ShowAssistanceButton
		{
			get { return _showAssistanceButton; }
			private set
			{
				if (_showAssistanceButton == value) return;
				_showAssistanceButton = value;
				RaisePropertyChanged(nameof(ShowAssistanceButton));
			}
		}

		public bool IsAdmin
		{
			get { return _isAdmin; }
			set
			{
				if (_isAdmin == value) return;
				_isAdmin = value;
				RaisePropertyChanged(nameof(IsAdmin));
			}
		}

		protected ICheckInController Controller
		{
			get { return _controller; }
			private set
			{
				// Equals(object, object) is used instead of == so a null old or new reference
				// compares without throwing.
				if (Equals(_controller, value)) return;
				_controller = value;
				RaisePropertyChanged(nameof(Controller));
			}
		}

		protected CheckInConfig Config
		{
			get { return _config; }
			private set
			{
				if (Equals(_config, value)) return;
				_config = value;
				RaisePropertyChanged(nameof(Config));
			}
		}

		public ICommand HomeCommand
		{
			get { return _homeCommand; }
			private set
			{
				if (Equals(_homeCommand, value)) return;
				_homeCommand = value;
				RaisePropertyChanged(nameof(HomeCommand));
			}
		}

		public ICommand BackCommand
		{
			get { return _backCommand; }
			private set
			{
				if (Equals(_backCommand, value)) return;
				_backCommand = value;
				RaisePropertyChanged(nameof(BackCommand));
			}
		}

		public ICommand AssistanceCommand
		{
			get { return _assistanceCommand; }
			private set
			{
				if (Equals(_assistanceCommand, value)) return;
				_assistanceCommand = value;
				RaisePropertyChanged(nameof(AssistanceCommand));
			}
		}

	    #region DEVIATES - Adding color

		/// <summary>
		/// This is a System.Drawing.Color, not a Xamarin.Forms.Color, so a binding target expecting
		/// the Forms type needs a conversion.
		/// </summary>
		private System.Drawing.Color _panelColor;

	    public System.Drawing.Color PanelColor
	    {
            get { return _panelColor; }
	        set
	        {
                if (_panelColor == value) return;
                _panelColor = value;
                RaisePropertyChanged(nameof(PanelColor));
            }
	    }
	    #endregion

		#region Constructors

		public CheckInTemplatedViewModel()
			: base()
		{
			// Each lambda discards the Task its handler returns, so the command starts the work
			// and returns at once; IsBusy is cleared later in each handler's finally block.
			HomeCommand = new Command(() => OnHome());
			BackCommand = new Command(() => OnBack());
			AssistanceCommand = new Command(() => OnAssistance());
		}

		#endregion

		#region Public Methods

		public virtual void InitFromController(ICheckInController controller)
		{
			Controller = controller;
			Config = controller.Config;

			// The assistance button's visibility is computed only here, so IsAdmin must already be
			// set when this runs; changing IsAdmin afterwards does not recompute it.
			if (!IsAdmin)
				ShowAssistanceButton = Config.CheckInAssistanceRequired;
			else
				ShowAssistanceButton = false;
		}

		#endregion

		#region Protected Methods

		protected void SendAutoResetPulse()
		{
			MessageService.Send("AutoResetPulse");
		}

		#endregion

		#region Private Methods

		private async Task OnHome()
		{
			// IsBusy acts as a re-entrancy guard shared by all three commands: a second tap while
			// an earlier command is still awaiting returns without doing anything.
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				MessageService.Send("AutoResetPulse");

				// ShowHomePrompt defaults to true, so by default ResetApp runs only after the user
				// answers Yes in the alert.
				if (ShowHomePrompt)
				{
					//Ask to go home first

					var result = await Controller.DisplayAlert(Strings.CheckInHomeAlertTitle, Strings.CheckInHomeAlertMessage, Strings.Yes, Strings.No);
					if (result)
						await Controller.ResetApp();
				}
				else
				{
					//go home right away

					await Controller.ResetApp();
				}
			}
			catch (Exception e)
			{
				AnalyticsService.TrackError(e);
			}
			finally
			{
				IsBusy = false;
			}
		}
		/// <summary>
		/// Unlike the home and assistance handlers, this one has no catch, so an exception from
		/// Back leaves the method; the finally block still clears IsBusy.
		/// </summary>
		private async Task OnBack()
		{
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				await Controller.Back();
			}
			finally
			{
				IsBusy = false;
			}
		}
		private async Task OnAssistance()
		{
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				MessageService.Send("AutoResetPulse");
				await Controller.DisplayAssistance();
			}
			catch (Exception e)
			{
				AnalyticsService.TrackError(e);
			}
			finally
			{
				IsBusy = false;
			}
		}

		#endregion
	}
}
