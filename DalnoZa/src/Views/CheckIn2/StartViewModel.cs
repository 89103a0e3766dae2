/*
 * Fills the start screen from the check-in config whenever the controller initialises it. A
 * resource string stands in wherever the config leaves a text empty, and the two choices go to the
 * controller through commands. Every setter goes through SetProperty, so bindings update.
 */
using System.Windows.Input;
using DalnoZa.Resources;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	/// <summary>
	/// The kiosk's start screen: welcome text, the check-in and check-out choices the config
	/// enables, and its background image.
	/// </summary>
	public class StartViewModel : CheckInTemplatedViewModel
	{
		private string _homeWelcomeText;
		public string HomeWelcomeText { get => _homeWelcomeText; private set => SetProperty(ref _homeWelcomeText, value); }

		private bool _showCheckIn;
		public bool ShowCheckIn { get => _showCheckIn; private set => SetProperty(ref _showCheckIn, value); }

		private string _checkInText;
		public string CheckInText { get => _checkInText; private set => SetProperty(ref _checkInText, value); }

		private bool _showCheckOut;
		public bool ShowCheckOut { get => _showCheckOut; private set => SetProperty(ref _showCheckOut, value); }

		private string _checkOutText;
		public string CheckOutText { get => _checkOutText; private set => SetProperty(ref _checkOutText, value); }

		private string _backgroundImageSource;
		public string BackgroundImageSource { get => _backgroundImageSource; private set => SetProperty(ref _backgroundImageSource, value); }

		public bool ShowBackgroundImage => !string.IsNullOrEmpty(BackgroundImageSource);

		public ICommand CheckInCommand { get; }
		public ICommand CheckOutCommand { get; }

		public StartViewModel()
		{
			// The lambdas read Controller only when a command executes, not when the view model is
			// constructed.
			CheckInCommand = new Command(() => Controller.Start_CheckIn());
			CheckOutCommand = new Command(() => Controller.Start_CheckOut());
		}

		public override void InitFromController(ICheckInControllerOld controller)
		{
			base.InitFromController(controller);

			// When Config is null, each text falls back to its resource string and both choices
			// stay hidden, because a null compared with true is false.
			HomeWelcomeText = string.IsNullOrEmpty(Config?.HomeWelcomeText) ? Strings.CheckInWelcomeText : Config.HomeWelcomeText;
			ShowCheckIn = Config?.CheckInEnabled == true;
			CheckInText = string.IsNullOrEmpty(Config?.CheckInText) ? Strings.CheckInButton : Config.CheckInText;
			ShowCheckOut = Config?.CheckOutEnabled == true;
			CheckOutText = string.IsNullOrEmpty(Config?.CheckOutText) ? Strings.CheckOutButton : Config.CheckOutText;
			BackgroundImageSource = Config?.BackgroundImage;
			// ShowBackgroundImage is computed from the source, so its change is announced here by
			// hand after the source is set.
			OnPropertyChanged(nameof(ShowBackgroundImage));
		}
	}
}
