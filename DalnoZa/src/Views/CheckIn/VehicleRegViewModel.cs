/*
 * Vehicle registration step: it binds the typed registration and forwards it to the controller
 * when Ok is pressed, one call at a time.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Resources;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class VehicleRegViewModel : CheckInTemplatedViewModel
    {
        private string _vehicleReg;
        private ICommand _okCommand;

        public string PromptText => Strings.CheckInVehicleRegPrompt;

        public string VehicleReg
        {
            get => _vehicleReg;
            set
            {
                // An unchanged value raises no PropertyChanged, so the binding does not loop back.
                if (string.Equals(_vehicleReg, value))
                    return;
                _vehicleReg = value;
                OnPropertyChanged(nameof(VehicleReg));
            }
        }

        public ICommand OkCommand
        {
            get => _okCommand;
            private set
            {
                if (Equals(_okCommand, value))
                    return;
                _okCommand = value;
                OnPropertyChanged(nameof(OkCommand));
            }
        }

        public VehicleRegViewModel()
        {
            OkCommand = new Command(() => OnOk());
        }

        private async Task OnOk()
        {
            // Repeated taps during a running call are dropped, so the controller gets
            // VehicleReg_Ok once per press.
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // For example, " AB12 " becomes "AB12", and a field never typed in stays null.
                await Controller.VehicleReg_Ok(VehicleReg?.Trim());
            }
            finally
            {
                // Reset in finally so that a call which throws does not leave the button locked.
                IsBusy = false;
            }
        }
    }
}
