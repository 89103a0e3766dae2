/*
 * View model for the check-in page. It exposes a busy flag, the title, the logo and two commands,
 * and each setter raises a change notification only when the value actually changes.
 * InitFromController supplies the controller and configuration, and it picks the check-in or
 * check-out title from that configuration. Both commands call that controller, so
 * InitFromController has to run before either command is executed.
 */
using System.Windows.Input;
using DalnoZa.Data.Sql;
using Command = Xamarin.Forms.Command;

namespace DalnoZa.Views.CheckIn2
{
	public class CheckInTemplatedViewModel : BaseViewModel
	{
		private bool _isBusy;
		public bool IsBusy
		{
			get => _isBusy;
			set
			{
				// Skipping equal values stops bindings from being refreshed for no reason.
				if (_isBusy == value)
					return;

				_isBusy = value;
				OnPropertyChanged(nameof(IsBusy));
			}
		}

		private string _title;
		public string Title
		{
			get => _title;
			protected set
			{
				if (string.Equals(_title, value))
					return;

				_title = value;
				OnPropertyChanged(nameof(Title));
			}
		}

		private string _logo;
		public string Logo
		{
			get => _logo;
			protected set
			{
				if (string.Equals(_logo, value))
					return;

				_logo = value;
				OnPropertyChanged(nameof(Logo));
			}
		}


		private ICommand _showSettingsCommand;
		public ICommand ShowSettingsCommand
		{
			get => _showSettingsCommand;
			private set
			{
				if (Equals(_showSettingsCommand, value))
					return;

				_showSettingsCommand = value;
				OnPropertyChanged(nameof(ShowSettingsCommand));
			}
		}

		private ICommand _resetCommand;
		public ICommand ResetCommand
		{
			get => _resetCommand;
			private set
			{
				if (Equals(_resetCommand, value))
					return;

				_resetCommand = value;
				OnPropertyChanged(nameof(ResetCommand));
			}
		}

		private ICheckInControllerOld _controller;
		protected ICheckInControllerOld Controller
		{
			get => _controller;
			private set
			{
				if (Equals(_controller, value))
					return;

				_controller = value;
				OnPropertyChanged(nameof(Controller));
			}
		}

		private CheckInConfig _config;
		protected CheckInConfig Config
		{
			get => _config;
			private set
			{
				if (Equals(_config, value))
					return;

				_config = value;
				OnPropertyChanged(nameof(Config));
			}
		}

		public CheckInTemplatedViewModel()
		{
			// The commands are created once here but read Controller only when they run, so
			// executing one before InitFromController throws a NullReferenceException.
			ShowSettingsCommand = new Command(() => OnShowSettings());
			ResetCommand = new Command(() => OnReset());
		}

		public virtual void InitFromController(ICheckInControllerOld controller)
		{
			Controller = controller;
			Config = controller.Config;

			Logo = Controller.Logo;
			// If the configuration is null, Title becomes null whether the controller is in
			// check-in or check-out mode.
			Title = Controller.IsCheckIn ? Config?.CheckInTitle : Config?.CheckOutTitle;
		}

		protected void SendAutoResetPulse()
		{
			MessageService.Send("AutoResetPulse");
		}

		/// <summary>
		/// The count survives between calls and is cleared only when it reaches the threshold.
		/// </summary>
		private int _tapCount;

		private void OnShowSettings()
		{
			_tapCount++;
			// Taps one to four just return. The fifth tap resets the count to zero and opens the
			// settings, so opening them again takes another five taps.
			if (_tapCount < 5)
				return;

			_tapCount = 0;

			Controller.ShowSettings();
		}

		private void OnReset()
		{
			Controller.ResetApp();
		}
	}
}
