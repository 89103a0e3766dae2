using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	/// <summary>
	/// The vehicle registration step; the entry may be left empty.
	/// </summary>
	public class VehicleRegViewModel : CheckInTemplatedViewModel
	{
		public const string Id = "vehicle_reg";

		public string VehicleReg { get; set; }

		public ICommand OkCommand { get; }
		public ICommand BackCommand { get; }

		public VehicleRegViewModel()
		{
			OkCommand = new Command(() => Controller.VehicleReg_Ok(VehicleReg?.Trim()));
			BackCommand = new Command(() => Controller.VehicleReg_Back());
		}
	}
}
