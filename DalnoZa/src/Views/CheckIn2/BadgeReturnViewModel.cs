/*
 * A check-in screen view model that shows a badge-return title, text and optional instructions,
 * and passes Yes and Back taps on to the controller. The constructor wires the three commands, and
 * InitFromController fills the texts from Config after the base setup has run. All three handlers
 * share the IsBusy flag as a guard, so a tap is ignored while another handler is still running.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2 {
	public class BadgeReturnViewModel : CheckInTemplatedViewModel {
		public const string Id = "badge_return";

		private string mbEventBadgeReturnTitle;

		public string BadgeReturnTitle {
			get { return mbEventBadgeReturnTitle; }
			private set
			{
				// Each setter returns early on an equal value, so OnPropertyChanged fires only on
				// a real change and bindings are not refreshed needlessly.
				if (string.Equals(mbEventBadgeReturnTitle, value))
				{
					return;
				}
				mbEventBadgeReturnTitle = value;
				OnPropertyChanged(nameof(BadgeReturnTitle));
			}
		}
		private string mbEventBadgeReturnText;

		public string BadgeReturnText {
			get { return mbEventBadgeReturnText; }
			private set
			{
				if (string.Equals(mbEventBadgeReturnText, value))
				{
					return;
				}
				mbEventBadgeReturnText = value;
				OnPropertyChanged(nameof(BadgeReturnText));
			}
		}
		private string mbEventBadgeReturnInstructions;

		public string BadgeReturnInstructions {
			get { return mbEventBadgeReturnInstructions; }
			private set
			{
				if (string.Equals(mbEventBadgeReturnInstructions, value))
				{
					return;
				}
				mbEventBadgeReturnInstructions = value;
				OnPropertyChanged(nameof(BadgeReturnInstructions));
			}
		}
		private bool mbShowBadgeReturnInstructions;

		public bool ShowBadgeReturnInstructions {
			get { return mbShowBadgeReturnInstructions; }
			private set {
				if (mbShowBadgeReturnInstructions == value) {
					return;
				}
				mbShowBadgeReturnInstructions = value;
				OnPropertyChanged(nameof(ShowBadgeReturnInstructions));
			}
		}
		private ICommand mbQuestion2YesCommand;

		public ICommand YesCommand
		{
			get { return mbQuestion2YesCommand; }
			private set
			{
				if (Equals(mbQuestion2YesCommand, value))
				{
					return;
				}
				mbQuestion2YesCommand = value;
				OnPropertyChanged(nameof(YesCommand));
			}
		}

		private ICommand mbQuestion2BackCommand;

		public ICommand BackCommand
		{
			get { return mbQuestion2BackCommand; }
			private set
			{
				if (Equals(mbQuestion2BackCommand, value))
				{
					return;
				}
				mbQuestion2BackCommand = value;
				OnPropertyChanged(nameof(BackCommand));
			}
		}

		private ICommand mbQuestion2ToggleInstructionsCommand;

		public ICommand ToggleInstructionsCommand
		{
			get { return mbQuestion2ToggleInstructionsCommand; }
			private set
			{
				if (Equals(mbQuestion2ToggleInstructionsCommand, value))
				{
					return;
				}
				mbQuestion2ToggleInstructionsCommand = value;
				OnPropertyChanged(nameof(ToggleInstructionsCommand));
			}
		}

		public BadgeReturnViewModel() {
			// Command takes a plain action, so these lambdas start the async handlers without
			// awaiting them. The handlers' own IsBusy guard is what stops overlapping runs.
			YesCommand = new Command(() => OnYes());
			BackCommand = new Command(() => OnBack());
			ToggleInstructionsCommand = new Command(() => OnToggleInstructions());
		}

		public override void InitFromController(ICheckInControllerOld controller) {
			// Base setup runs first, and only then are the three texts read from Config.
			base.InitFromController(controller);
			BadgeReturnTitle = Config.CheckOutBadgeReturnTitle;
			BadgeReturnText = Config.CheckOutBadgeReturnText;
			BadgeReturnInstructions = Config.CheckOutBadgeReturnInstructions;
		}

		private async Task OnBack() {
			if (IsBusy) {
				return;
			}
			// IsBusy is set before the await, so a second Back or Yes tap during the controller
			// call returns at the check above. The finally clears it even if the call throws.
			IsBusy = true;
			try
			{
				await Controller.BadgeReturn_Back();
			}
			finally
			{
				IsBusy = false;
			}
		}

		private void OnToggleInstructions() {
			if (IsBusy) {
				return;
			}
			IsBusy = true;
			try
			{
				SendAutoResetPulse();
				// Flips visibility: from false a tap shows the instructions, and a second tap
				// hides them. Here IsBusy is set and cleared synchronously, so it blocks toggling
				// only while Yes or Back is awaiting.
				ShowBadgeReturnInstructions = !ShowBadgeReturnInstructions;
			}
			finally
			{
				IsBusy = false;
			}
		}

		private async Task OnYes() {
			if (IsBusy) {
				return;
			}
			IsBusy = true;
			try
			{
				// Same guard pattern as OnBack, around the controller's Yes step.
				await Controller.BadgeReturn_Yes();
			}
			finally
			{
				IsBusy = false;
			}
		}
	}
}
