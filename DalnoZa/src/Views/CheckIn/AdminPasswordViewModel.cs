/*
 * Keeps the user from reaching a caller-chosen page until the right password is entered, and
 * returns to the root if the user stays idle too long. Init must run first so the page type to
 * open is known. When the view appears, a single-shot 15-second timer starts. Each wrong entry
 * restarts it, while a correct entry or the view disappearing disposes it. If the timer fires, it
 * disposes itself and runs the close path on the main thread. IsBusy is shared by verify and
 * close, so only one of them runs at a time.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
	public class AdminPasswordViewModel : BaseViewModel
	{
		private const string ExpectedPassword = "secret";

		public class InitObj
		{
			public Type NextPageType { get; set; }
		}

		Type _nextPageType;
		Timer _timer;

		/// <summary>
		/// A period of -1 ms turns off repeating, so the timer fires only once after its due time.
		/// </summary>
		static readonly TimeSpan RepeatDisabled = TimeSpan.FromMilliseconds(-1);
		static readonly TimeSpan FifteenSeconds = TimeSpan.FromSeconds(15);

		public int InvalidPasswordAttempts
		{
			get => _InvalidPasswordAttempts;
			private set => SetProperty(ref _InvalidPasswordAttempts, value, nameof(InvalidPasswordAttempts));
		}
		int _InvalidPasswordAttempts;

		public bool IsBusy
		{
			get => _IsBusy;
			private set => SetProperty(ref _IsBusy, value, nameof(IsBusy));
		}
		bool _IsBusy;

		public string Password
		{
			get => _Password;
			set => SetProperty(ref _Password, value, nameof(Password));
		}
		string _Password;


		public ICommand VerifyPasswordCommand
		{
			get => _VerifyPasswordCommand;
			private set => SetProperty(ref _VerifyPasswordCommand, value, nameof(VerifyPasswordCommand));
		}
		ICommand _VerifyPasswordCommand;

		public ICommand CloseCommand
		{
			get => _CloseCommand;
			private set => SetProperty(ref _CloseCommand, value, nameof(CloseCommand));
		}
		ICommand _CloseCommand;



		public AdminPasswordViewModel()
		{
			VerifyPasswordCommand = new Command(() => OnVerifyPassword());
			CloseCommand = new Command(() => OnClose());
		}

		public void Init(InitObj initObj)
		{
			_nextPageType = initObj.NextPageType;
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

			StartTimer();
		}

		public override void OnViewDisappearing()
		{
			StopTimer();

			base.OnViewDisappearing();
		}

		async Task OnVerifyPassword()
		{
			if (IsBusy) return;
			IsBusy = true;

			try
			{
				// The match ignores case, and a null Password never matches.
				if (String.Equals(Password, ExpectedPassword, StringComparison.OrdinalIgnoreCase))
				{
					StopTimer();

					await Navigator.Show(_nextPageType);
				}
				else
				{
					// Change only reschedules a timer that still exists, so after StopTimer a
					// wrong entry starts no new countdown.
					ResetTimer();

					InvalidPasswordAttempts++;
					Password = string.Empty;
				}
			}
			finally
			{
				IsBusy = false;
			}
		}

		async Task OnClose()
		{
			if (IsBusy) return;
			IsBusy = true;

			try
			{
				MessageService.Send("AutoResetPulse");

				await Navigator.CloseToRoot();
			}
			finally
			{
				IsBusy = false;
			}
		}

		#region Timer Methods
		void StartTimer()
		{
			// Repeated appearing events keep the first timer rather than creating a second one.
			if (_timer != null) return;

			_timer = new Timer(OnTimer, null, FifteenSeconds, RepeatDisabled);
		}

		void StopTimer()
		{
			_timer?.Dispose();
			_timer = null;
		}

		void ResetTimer()
		{
			_timer?.Change(FifteenSeconds, RepeatDisabled);
		}

		void OnTimer(object state)
		{
			StopTimer();

			// The timer callback runs on a thread-pool thread, so navigation is posted to the UI
			// thread.
			Device.BeginInvokeOnMainThread(() => OnClose());
		}
		#endregion
	}
}
