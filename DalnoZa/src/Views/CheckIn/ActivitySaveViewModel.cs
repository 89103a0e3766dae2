/*
 * Sends a single activity-save request the first time this check-in step appears. The controller
 * builds the request, and a command resolved from the service locator sends it. An OK status hands
 * control to the controller's success step. Any other status shows an error alert, and the app is
 * reset only if that alert returns true.
 */
using System.Net;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;

namespace DalnoZa.Views.CheckIn
{
    public class ActivitySaveViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "activity_save";

        /// <summary>
        /// This is set before the request starts, so a later appearance never sends the save again,
        /// even if the first save failed.
        /// </summary>
        private bool _hasCalledActivitySave;

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            if (!_hasCalledActivitySave)
            {
                _hasCalledActivitySave = true;
                CallActivitySave();
            }
        }

        /// <summary>
        /// The IsBusy check makes a second call return at once while a save is still running.
        /// </summary>
        private async Task CallActivitySave()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                var command = ServiceLocator.Current.Resolve<CheckInActivitySaveCommand>();
                command.Request = Controller.CreateActivitySaveRequest();
                await command.Execute();

                if (command.ResponseStatusCode == HttpStatusCode.OK)
                {
                    await Controller.ActivitySave_Ok();
                }
                else if (await Controller.DisplayAlert(Strings.CheckInActivitySaveErrorTitle,
                    Strings.CheckInActivitySaveErrorMessage, Strings.Dialog_OkButton))
                {
                    await Controller.ResetApp();
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
