/*
 * Copies the visitor's details from the controller into display properties each time it is
 * initialised, and routes Yes and No to the controller. Every value is read fresh from the
 * controller and config.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	/// <summary>
	/// Shows the visitor found or entered, for the visitor to confirm (Yes) or go back (No).
	/// </summary>
	public class VisitorConfirmViewModel : CheckInTemplatedViewModel
	{
		public string FullName { get; private set; }
		public string Company { get; private set; }
		public string VisitorType { get; private set; }
		public string HostUserName { get; private set; }
		public string DueTime { get; private set; }
		public bool ShowDueTime { get; private set; }
		public string VisitorLocation { get; private set; }
		public string VisitorLocationTitle { get; private set; }
		public bool ShowVisitorLocation { get; private set; }

		public ICommand YesCommand { get; }
		public ICommand NoCommand { get; }

		public VisitorConfirmViewModel()
		{
			YesCommand = new Command(() => Controller.VisitorConfirm_Yes());
			NoCommand = new Command(() => Controller.VisitorConfirm_Back());
		}

		public override void InitFromController(ICheckInControllerOld controller)
		{
			base.InitFromController(controller);

			// Trim drops the joining space when either name part is missing; with both parts null
			// the name is empty.
			FullName = $"{Controller.VisitorFirstname} {Controller.VisitorSurname}".Trim();
			Company = Controller.VisitorCompany;
			VisitorType = Controller.VisitorType;
			HostUserName = Controller.HostUserName;
			ShowDueTime = Controller.VisitorDueTimeUtc.HasValue;
			// "t" is the current culture's short time pattern, such as 14:30 or 2:30 PM; with no
			// due time DueTime is null and ShowDueTime is false.
			DueTime = Controller.VisitorDueTimeUtc?.ToLocalTime().ToString("t");
			// The location row shows only when the config enables locations and the visitor has
			// one; a null Config hides it.
			ShowVisitorLocation = Config?.VisitorLocationsEnabled == true && !string.IsNullOrEmpty(Controller.VisitorLocation);
			// A custom title from the config replaces the fixed "Location" text.
			VisitorLocationTitle = string.IsNullOrEmpty(Config?.VisitorLocationsCustomText) ? "Location" : Config.VisitorLocationsCustomText;
			VisitorLocation = Controller.VisitorLocation;
		}
	}
}
