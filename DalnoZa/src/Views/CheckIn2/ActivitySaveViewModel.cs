/*
 * Sends the visit to the server through CheckInActivitySaveCommand when the page first appears. On
 * HTTP 200 it calls ActivitySave_Ok. Otherwise it swaps the busy message for the error message.
 */
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	/// <summary>
	/// Saves the visit once the page appears and moves on; on failure it shows the error, whose
	/// button resets the kiosk.
	/// </summary>
	public class ActivitySaveViewModel : CheckInTemplatedViewModel
	{
		public const string Id = "activity_save";

		private bool _showBusyMessage = true;
		public bool ShowBusyMessage { get => _showBusyMessage; private set => SetProperty(ref _showBusyMessage, value); }

		private bool _showErrorMessage;
		public bool ShowErrorMessage { get => _showErrorMessage; private set => SetProperty(ref _showErrorMessage, value); }

		public ICommand ErrorCommand { get; }

		private bool _hasCalledActivitySave;

		public ActivitySaveViewModel()
		{
			ErrorCommand = new Command(() => Controller.ActivitySave_Error());
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

			// The flag stops a second save when the page appears again, for example after a popup
			// closes over it.
			if (!_hasCalledActivitySave)
			{
				_hasCalledActivitySave = true;
				// Not awaited, so OnViewAppearing returns at once while the request runs.
				CallActivitySave();
			}
		}

		private async Task CallActivitySave()
		{
			var command = ServiceLocator.Current.Resolve<CheckInActivitySaveCommand>();
			command.Request = Controller.CreateActivitySaveRequest();
			await command.Execute();

			// Any status but 200 counts as failure, and the flow stays on this page until
			// ErrorCommand is used.
			if (command.ResponseStatusCode != HttpStatusCode.OK)
			{
				ShowBusyMessage = false;
				ShowErrorMessage = true;
				return;
			}

			await Controller.ActivitySave_Ok();
		}
	}
}
