/*
 * Drives the check-in start screen by copying the controller's configuration into bindable title,
 * button text and button visibility properties, using resource strings when configured text is
 * empty. Commands route taps to the controller's check-in, check-out and assistance flows, and a
 * shared IsBusy flag stops them from overlapping. While the view is visible it listens for a
 * minute tick that refreshes the clock and for sync completion, which returns to the main page.
 * InitFromController has to run before any command fires, because the handlers call _controller
 * directly.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
	public class StartViewModel : BaseViewModel
	{
		#region properties

		private string _currentTime;
		/// <summary>
		/// Each setter below returns early on an equal value, so bindings are notified only when
		/// something actually changes.
		/// </summary>
		public string CurrentTime
		{
			get => _currentTime;
			private set
			{
				if (Equals(_currentTime, value))
					return;
				_currentTime = value;
				OnPropertyChanged(nameof(CurrentTime));
			}
		}


		private string _welcomeTitle;
		public string WelcomeTitle
		{
			get => _welcomeTitle;
			private set
			{
				if (Equals(_welcomeTitle, value))
					return;
				_welcomeTitle = value;
				OnPropertyChanged(nameof(WelcomeTitle));
			}
		}


		private bool _showCheckInButton;
		public bool ShowCheckInButton
		{
			get => _showCheckInButton;
			private set
			{
				if (_showCheckInButton == value)
					return;
				_showCheckInButton = value;
				OnPropertyChanged(nameof(ShowCheckInButton));
			}
		}


		private string _checkInButtonText;
		public string CheckInButtonText
		{
			get => _checkInButtonText;
			private set
			{
				if (Equals(_checkInButtonText, value))
					return;
				_checkInButtonText = value;
				OnPropertyChanged(nameof(CheckInButtonText));
			}
		}


		private ICommand _checkInCommand;
		public ICommand CheckInCommand
		{
			get => _checkInCommand;
			private set
			{
				if (Equals(_checkInCommand, value))
					return;
				_checkInCommand = value;
				OnPropertyChanged(nameof(CheckInCommand));
			}
		}

		

		private bool _showCheckOutButton;
		public bool ShowCheckOutButton
		{
			get => _showCheckOutButton;
			private set
			{
				if (_showCheckOutButton == value)
					return;
				_showCheckOutButton = value;
				OnPropertyChanged(nameof(ShowCheckOutButton));
			}
		}



		private string _checkOutButtonText;
		public string CheckOutButtonText
		{
			get => _checkOutButtonText;
			private set
			{
				if (Equals(_checkOutButtonText, value))
					return;
				_checkOutButtonText = value;
				OnPropertyChanged(nameof(CheckOutButtonText));
			}
		}

		

		private ICommand _checkOutCommand;
		public ICommand CheckOutCommand
		{
			get => _checkOutCommand;
			private set
			{
				if (Equals(_checkOutCommand, value))
					return;
				_checkOutCommand = value;
				OnPropertyChanged(nameof(CheckOutCommand));
			}
		}

		

		
		private bool _showAssistanceButton;
		public bool ShowAssistanceButton
		{
			get => _showAssistanceButton;
			private set
			{
				if (_showAssistanceButton == value)
					return;
				_showAssistanceButton = value;
				OnPropertyChanged(nameof(ShowAssistanceButton));
			}
		}

		
		private ICommand _assistanceCommand;
		public ICommand AssistanceCommand
		{
			get => _assistanceCommand;
			private set
			{
				if (Equals(_assistanceCommand, value))
					return;
				_assistanceCommand = value;
				OnPropertyChanged(nameof(AssistanceCommand));
			}
		}

		
		/// <summary>
		/// One flag shared by all three handlers, so a check-in, check-out or assistance flow
		/// blocks the other two until it finishes.
		/// </summary>
		private bool _isBusy;

		public bool IsBusy
		{
			get => _isBusy;
			private set
			{
				if (_isBusy == value)
					return;
				_isBusy = value;
				OnPropertyChanged(nameof(IsBusy));
			}
		}

		#endregion


		public StartViewModel()
		{
			// The lambdas discard the returned Task, so the command does not prevent a second tap;
			// the IsBusy check inside each handler does.
			CheckInCommand = new Command(() => OnCheckIn());
			CheckOutCommand = new Command(() => OnCheckOut());
			AssistanceCommand = new Command(() => OnAssistance());
		}

		private ICheckInController _controller;
		private CheckInConfig _config;

		public void InitFromController(ICheckInController controller)
		{
			_controller = controller;
			_config = controller.Config;

			// A null config or empty text falls back to the resource string, so a config with
			// HomeWelcomeText "" shows Strings.CheckInWelcomeText.
			WelcomeTitle =  string.IsNullOrEmpty(_config?.HomeWelcomeText) ? Strings.CheckInWelcomeText : _config?.HomeWelcomeText;
			
			// Comparing with true makes a null config give false, which hides the button instead
			// of throwing.
			ShowCheckInButton = _config?.CheckInEnabled == true;
			CheckInButtonText = string.IsNullOrEmpty(_config?.CheckInText) ? Strings.CheckInButton : _config?.CheckInText;
			ShowCheckOutButton = _config?.CheckOutEnabled == true;
			CheckOutButtonText = string.IsNullOrEmpty(_config?.CheckOutText) ? Strings.CheckOutButton : _config?.CheckOutText;
			ShowAssistanceButton = _config?.CheckInAssistanceRequired == true;
			
			// Sets the clock right away so it is not blank before the view appears.
			UpdateTime();
		}
		

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

			// Paired with the unsubscribes in OnViewDisappearing, so a hidden view gets neither
			// ticks nor sync messages.
			MessageService.Subscribe(this, "TopOfMinuteElapsed", OnTopOfMinute);
			MessageService.Subscribe<SyncManagerSyncResult>(this, "SyncComplete", (result) => { ResetOnSync(result); });
			UpdateTime();
		}

		void ResetOnSync(SyncManagerSyncResult result)
		{
			// Any other sync result leaves the screen as it is.
			if (result == SyncManagerSyncResult.Uptodate)
			{
				var mainPage = ServiceLocator.Current.Resolve<IMainPageNavigator>();
				// The sync message may arrive on a background thread, so navigation is posted to
				// the UI thread.
				MainThread.BeginInvokeOnMainThread(() =>
				{
					mainPage.Show();
				});
			}
		}
		
		public override void OnViewDisappearing()
		{
			base.OnViewDisappearing();
			MessageService.Unsubscribe(this, "TopOfMinuteElapsed");
			MessageService.Unsubscribe(this, "SyncComplete");
		}
		
		
		void OnTopOfMinute()
		{
			UpdateTime();
		}

		void UpdateTime()
		{
			// "t" is the current culture's short time pattern, for example 14:05 or 2:05 PM.
			CurrentTime = DateTime.Now.ToString("t");
		}
		
		
		async Task OnCheckIn()
		{
			if (IsBusy)
				return;
			try
			{
				// Set before the await, so a second tap during check-in returns at the guard.
				IsBusy = true;

				await _controller.Start_CheckIn();
			}
			finally
			{
				// The finally block clears the flag even if the controller throws, and the
				// exception still leaves this method.
				IsBusy = false;
			}
		}


		async Task OnCheckOut()
		{
			if (IsBusy)
				return;
			try
			{
				IsBusy = true;
				await _controller.Start_CheckOut();
			}
			finally
			{
				IsBusy = false;
			}
		}
		
		async Task OnAssistance()
		{
			if (IsBusy)
				return;
			try
			{
				IsBusy = true;

				// The pulse message is sent before the assistance display is awaited.
				MessageService.Send("AutoResetPulse");
				await _controller.DisplayAssistance();
			}
			catch (Exception ex)
			{
				// Unlike check-in and check-out, failures here are caught and logged, so they do
				// not leave the method.
				AnalyticsService.TrackError(ex);
			}
			finally
			{
				IsBusy = false;
			}
		}
	}
}
