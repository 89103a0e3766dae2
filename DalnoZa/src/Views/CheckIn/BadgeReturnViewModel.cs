/*
 * View model for a check-out badge return screen. InitFromController copies the title, text and
 * instruction strings from Config into bindable properties, and each setter raises a change
 * notification only when the value actually changes. One command flips whether the instructions
 * are shown; the other hands the user's confirmation to the controller. Both handlers share the
 * IsBusy guard, so a tap that arrives while a handler is running is ignored.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
	public class BadgeReturnViewModel : CheckInTemplatedViewModel
	{
		public const string Id = "badge_return";

		public string BadgeReturnTitle
		{
			get => _badgeReturnTitle;
			private set
			{
				if (string.Equals(_badgeReturnTitle, value, StringComparison.Ordinal)) { return; }
				_badgeReturnTitle = value;
				NotifyPropertyChanged(nameof(BadgeReturnTitle));
			}
		}
		string _badgeReturnTitle;


		public string BadgeReturnText
		{
			get => _badgeReturnText;
			private set
			{
				if (string.Equals(_badgeReturnText, value, StringComparison.Ordinal)) { return; }
				_badgeReturnText = value;
				NotifyPropertyChanged(nameof(BadgeReturnText));
			}
		}
		string _badgeReturnText;


		public string BadgeReturnInstructions
		{
			get => _badgeReturnInstructions;
			private set
			{
				if (string.Equals(_badgeReturnInstructions, value, StringComparison.Ordinal)) { return; }
				_badgeReturnInstructions = value;
				NotifyPropertyChanged(nameof(BadgeReturnInstructions));
			}
		}
		string _badgeReturnInstructions;


		public bool ShowBadgeReturnInstructions
		{
			get => _showBadgeReturnInstructions;
			private set
			{
				if (_showBadgeReturnInstructions == value) { return; }
				_showBadgeReturnInstructions = value;
				NotifyPropertyChanged(nameof(ShowBadgeReturnInstructions));
			}
		}
		/// <summary>
		/// Starts false, so the instructions stay hidden until the first toggle.
		/// </summary>
		bool _showBadgeReturnInstructions;

		public ICommand YesCommand
		{
			get => _yesCommand;
			private set
			{
				if (Equals(_yesCommand, value)) { return; }
				_yesCommand = value;
				NotifyPropertyChanged(nameof(YesCommand));
			}
		}
		ICommand _yesCommand;


		public ICommand ToggleInstructionsCommand
		{
			get => _toggleInstructionsCommand;
			private set
			{
				if (Equals(_toggleInstructionsCommand, value)) { return; }
				_toggleInstructionsCommand = value;
				NotifyPropertyChanged(nameof(ToggleInstructionsCommand));
			}
		}
		ICommand _toggleInstructionsCommand;


		public BadgeReturnViewModel() : base()
		{
			// The command returns without waiting for OnYes's Task. IsBusy still blocks further
			// taps until the controller call finishes.
			YesCommand = new Command(() => { OnYes(); });
			ToggleInstructionsCommand = new Command(() => { OnToggleInstructions(); });
		}


		public override void InitFromController(ICheckInController controller)
		{
			// The base initialisation runs first, and the reads below use the Config it exposes.
			base.InitFromController(controller);
			BadgeReturnTitle = Config.CheckOutBadgeReturnTitle;
			BadgeReturnText = Config.CheckOutBadgeReturnText;
			BadgeReturnInstructions = Config.CheckOutBadgeReturnInstructions;
		}


		void OnToggleInstructions()
		{
			if (IsBusy) { return; }
			IsBusy = true;
			try
			{
				// The pulse is sent only for toggles that pass the busy guard.
				SendAutoResetPulse();
				ShowBadgeReturnInstructions = !ShowBadgeReturnInstructions;
			}
			finally
			{
				IsBusy = false;
			}
		}


		async Task OnYes()
		{
			if (IsBusy) { return; }
			IsBusy = true;
			try
			{
				// IsBusy stays set across this await, so repeated Yes taps are dropped until the
				// controller call completes. The finally block clears it even if the call throws.
				await Controller.BadgeReturn_Yes();
			}
			finally
			{
				IsBusy = false;
			}
		}
	}
}
