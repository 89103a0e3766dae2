/*
 * View model for a check-in screen that shows a configured self-service question and passes the
 * user's yes or no answer to the controller. InitFromController loads the text, and both commands
 * share the inherited IsBusy flag, so taps are ignored while an answer is still running.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	public class SelfServicePromptViewModel : CheckInTemplatedViewModel
	{
		string _promptText;
		public string PromptText
		{
			get => _promptText;
			private set
			{
				if (string.Equals(_promptText, value))
					return;
				_promptText = value;
				OnPropertyChanged();
			}
		}

		ICommand _yesCommand;
		public ICommand YesCommand
		{
			get => _yesCommand;
			private set
			{
				if (Equals(_yesCommand, value)) return;
				_yesCommand = value;
				OnPropertyChanged();
			}
		}

		ICommand _noCommand;
		public ICommand NoCommand
		{
			get => _noCommand;
			private set
			{
				if (Equals(_noCommand, value)) return;
				_noCommand = value;
				OnPropertyChanged();
			}
		}

		public SelfServicePromptViewModel()
		{
			YesCommand = new Command(() => OnYes());
			NoCommand = new Command(() => OnNo());
		}

		public override void InitFromController(ICheckInControllerOld controller)
		{
			base.InitFromController(controller);

			// With no Config, PromptText is set to null.
			PromptText = Config?.CheckInSelfServiceText;
		}

		async Task OnNo()
		{
			if (IsBusy)
				return;
			IsBusy = true;
			try
			{
				await Controller.SelfServicePrompt_No();
			}
			finally
			{
				// The finally clears IsBusy even when the controller call throws, so later taps
				// are not ignored forever.
				IsBusy = false;
			}
		}

		async Task OnYes()
		{
			if (IsBusy)
				return;
			IsBusy = true;
			try
			{
				await Controller.SelfServicePrompt_Yes();
			}
			finally
			{
				IsBusy = false;
			}
		}

	}
}
