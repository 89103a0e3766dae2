/*
 * Opens the device selector for a device entity type chosen in the UI, and uses a busy flag to
 * ignore repeated taps while a navigation is in progress. The command passes the type to
 * OnSelectType. OnSelectType sets IsBusy, wraps the type in an init object for Navigator.Show, and
 * clears the flag once navigation completes or throws.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Services.Navigation;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class DeviceAdminViewModel : BaseViewModel
    {
        #region Commands

        public ICommand SelectTypeCommand { get; private set; }

        #endregion

        #region Fields

        private bool isBusy;

        #endregion

        #region Properties

        public bool IsBusy
        {
            get { return isBusy; }
            private set
            {
                if (isBusy == value)
                { return; }

                isBusy = value;
                OnPropertyChanged();
            }
        }

        #endregion

        public DeviceAdminViewModel()
        {
            SelectTypeCommand = new Command<DeviceEntityType>((entityType) =>
            {
                OnSelectType(entityType);
            });
        }

        #region Private Helpers

        private async Task OnSelectType(DeviceEntityType entityType)
        {
            // A second tap while navigation is still pending returns here and does not open
            // another selector.
            if (IsBusy)
            { return; }
            IsBusy = true;

            try
            {
                var obj = new DeviceSelectorViewModel.InitObj { EntityType = entityType };
                await Navigator.Show<DeviceSelectorViewModel>(obj);
            }
            finally
            {
                // The flag is cleared in finally so that a failed navigation does not leave the
                // command locked.
                IsBusy = false;
            }
        }

        #endregion
    }
}
