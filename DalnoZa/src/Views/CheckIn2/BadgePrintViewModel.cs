/*
 * Builds the badge once in InitFromController. It fills the visitor's values into the config's
 * badge HTML, shows the result as the preview and keeps it for printing. Ok prints that same HTML
 * on the first printer stored locally, then calls BadgePrint_Ok.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
	/// <summary>
	/// Previews the visitor's badge (the config's badge HTML with the visitor's values filled in)
	/// and prints it on the kiosk's printer.
	/// </summary>
	public class BadgePrintViewModel : CheckInTemplatedViewModel
	{
		public const string Id = "badge_print";

		private readonly IPrintService _printService;
		private string _badgeHtmlWithValues;

		public HtmlWebViewSource BadgeHtml { get; private set; }
		public int PreviewWidth { get; private set; }
		public int PreviewHeight { get; private set; }

		public ICommand OkCommand { get; }
		public ICommand BackCommand { get; }

		public BadgePrintViewModel(IPrintService printService)
		{
			_printService = printService;
			OkCommand = new Command(() => OnOk());
			BackCommand = new Command(() => Controller.BadgePrint_Back());
		}

		public override void InitFromController(ICheckInControllerOld controller)
		{
			base.InitFromController(controller);

			// A zero size falls back to a 400 x 250 preview.
			PreviewWidth = Config.BadgePreviewWidthPixels.GetValueOrDefault() == 0 ? 400 : Config.BadgePreviewWidthPixels.Value;
			PreviewHeight = Config.BadgePreviewHeightPixels.GetValueOrDefault() == 0 ? 250 : Config.BadgePreviewHeightPixels.Value;

			// Text values are HTML-encoded, so a name holding "<" or "&" prints as text. A null
			// value removes its token. The photo goes in as a JPEG data URI, and a null BadgeHTML
			// gives an empty badge.
			_badgeHtmlWithValues = (Config.BadgeHTML ?? string.Empty)
				.Replace("@CB*VISITORFIRSTNAME", WebUtility.HtmlEncode(Controller.VisitorFirstname))
				.Replace("@CB*VISITORSURNAME", WebUtility.HtmlEncode(Controller.VisitorSurname))
				.Replace("@CB*VISITORCOMPANY", WebUtility.HtmlEncode(Controller.VisitorCompany))
				.Replace("@CB*VISITORTYPE", WebUtility.HtmlEncode(Controller.VisitorType))
				.Replace("@CB*VISITORHOST", WebUtility.HtmlEncode(Controller.HostUserName))
				.Replace("@CB*VISITORPHOTO", "data:image/jpeg;base64," + Controller.PhotoBase64)
				.Replace("@CB*BADGENUMBER", WebUtility.HtmlEncode(Controller.ManualBadgeNo));
			// The preview source the web view binds to; it is the same string that is printed.
			BadgeHtml = new HtmlWebViewSource { Html = _badgeHtmlWithValues };
		}

		private async Task OnOk()
		{
			// Drops taps while a print is running, so one press prints one badge.
			if (IsBusy)
				return;
			IsBusy = true;

			try
			{
				string printUrl;
				using (var db = new DaldeVik())
				{
					// Reads only the first Printers row, without change tracking. With no row, the
					// URL passed to Print is null.
					printUrl = db.Printers.AsNoTracking().FirstOrDefault()?.PrintUrl;
				}

				await _printService.Print(_badgeHtmlWithValues, printUrl);
				// Runs only if Print finished without throwing; a throw skips it, and finally
				// still frees the button.
				await Controller.BadgePrint_Ok();
			}
			finally
			{
				IsBusy = false;
			}
		}
	}
}
