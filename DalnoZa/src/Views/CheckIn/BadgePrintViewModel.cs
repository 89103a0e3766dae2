/*
 * Backs the badge printing step of check-in. On init it sizes the preview from config, then a
 * background task looks up the first printer's URL and fills the badge HTML template with visitor
 * values, which the preview shows. OK waits for that task, sends the filled HTML to the print
 * service with that URL, then tells the controller the step is done. IsBusy stops a second press
 * from starting another print while one is running.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using FFImageLoading;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class BadgePrintViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "badge_print";

        HtmlWebViewSource _badgeHtml;
        public HtmlWebViewSource BadgeHtml
        {
            get => _badgeHtml;
            private set => SetProperty(ref _badgeHtml, value);
        }
        
        int _previewWidth;
        public int PreviewWidth
        {
            get => _previewWidth;
            private set => SetProperty(ref _previewWidth, value);
        }
        
        int _previewHeight;

        public int PreviewHeight
        {
            get => _previewHeight;
            private set => SetProperty(ref _previewHeight, value);
        }

        int _previewFrameWidth;

        public int PreviewFrameWidth
        {
            get => _previewFrameWidth;
            private set => SetProperty(ref _previewFrameWidth, value);
        }

        int _previewFrameHeight;

        public int PreviewFrameHeight
        {
            get => _previewFrameHeight;
            private set => SetProperty(ref _previewFrameHeight, value);
        }

        ICommand _okCommand;
        public ICommand OkCommand
        {
            get => _okCommand;
            private set => SetProperty(ref _okCommand, value);
        }

        readonly IPrintService _printService;

        string _printUrl;
        string _badgeHtmlWithValues;
        Task _prepareTask;

        public BadgePrintViewModel(IPrintService printService)
        {
            _printService = printService;
            // OnOk's task is not awaited here, so the IsBusy check inside it is what keeps
            // repeated taps from overlapping.
            OkCommand = new Command(() => { OnOk(); });
        }

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);
            var width = Config?.BadgePreviewWidthPixels ?? 0;
            var height = Config?.BadgePreviewHeightPixels ?? 0;
            // A missing config or a zero size falls back to 400x250. The frame adds 68 and 80, so
            // a 400x250 preview gets a 468x330 frame.
            PreviewWidth = width == 0 ? 400 : width;
            PreviewHeight = height == 0 ? 250 : height;
            PreviewFrameWidth = PreviewWidth + 68;
            PreviewFrameHeight = PreviewHeight + 80;

            // do this stuff in the background
            _prepareTask = Task.Run(() =>
            {
                // These fields are assigned inside the task because OnOk awaits _prepareTask
                // before reading them.
                _printUrl = GetPrintUrl();
                _badgeHtmlWithValues = GetBadgeHtml();
                BadgeHtml = new HtmlWebViewSource {Html = _badgeHtmlWithValues};
            });
        }

        string GetBadgeHtml()
        {
            var now = DateTime.Now;
            // The embedded template is read first and then replaced by the configured BadgeHTML
            // whenever that is not null.
            var badgeHtml = LoadTestResource("DalnoZa.Resources.badge.html");

            badgeHtml = Controller.Config.BadgeHTML ?? badgeHtml;
            
            var logoAsBase64 = string.Empty;

            // The logo is downloaded only when one is configured and the template uses it;
            // otherwise the logo placeholder gets a data URI with no data.
            if (!string.IsNullOrEmpty(Controller.Config.Logo) && badgeHtml.Contains("@CB*LOGO"))
            {
                logoAsBase64 = GetLogoAsBase64();
            }

            // Text values are HTML-encoded before insertion, while the image placeholders further
            // down get base64 data URIs.
            badgeHtml = badgeHtml.Replace("@CB*VISITORFIRSTNAME", WebUtility.HtmlEncode(Controller.VisitorFirstname));
            badgeHtml = badgeHtml.Replace("@CB*VISITORSURNAME", WebUtility.HtmlEncode(Controller.VisitorSurname));
            badgeHtml = badgeHtml.Replace("@CB*VISITORFULLNAME",
                WebUtility.HtmlEncode(Controller.VisitorFirstname + " " + Controller.VisitorSurname));
            badgeHtml = badgeHtml.Replace("@CB*VISITORCOMPANY", WebUtility.HtmlEncode(Controller.VisitorCompany));
            badgeHtml = badgeHtml.Replace("@CB*VISITORTYPE", WebUtility.HtmlEncode(Controller.VisitorType));
            badgeHtml = badgeHtml.Replace("@CB*VISITORHOST", WebUtility.HtmlEncode(Controller.HostUserName));

            // DATETIME must be replaced before DATE and TIME, since "@CB*DATE" is a prefix of
            // "@CB*DATETIME" and would leave a stray "TIME" behind. The formats follow the current
            // culture.
            badgeHtml = badgeHtml.Replace("@CB*DATETIME", now.ToString("g"));
            badgeHtml = badgeHtml.Replace("@CB*DATE", now.ToString("d"));
            badgeHtml = badgeHtml.Replace("@CB*TIME", now.ToString("t"));

            badgeHtml = badgeHtml.Replace("@CB*LOGO", "data:image/jpeg;base64," + logoAsBase64);
            badgeHtml = badgeHtml.Replace("@CB*VISITORPHOTO", "data:image/jpeg;base64," + Controller.PhotoBase64);
            badgeHtml = badgeHtml.Replace("@CB*VISITORSIGNATURE",
                "data:image/jpeg;base64," + Controller.VisitorSignatureBase64);
            badgeHtml = badgeHtml.Replace("@CB*BADGENUMBER", WebUtility.HtmlEncode(GetBadgeNo()));

            return badgeHtml;
        }

        string GetLogoAsBase64()
        {
            try
            {
                // Blocks on the async JPEG conversion at quality 100. Any failure returns an empty
                // string, so the badge still renders without a logo.
                using (var stream = ImageService.Instance.LoadUrl(Controller.Config.Logo).AsJPGStreamAsync(100)
                    .GetAwaiter()
                    .GetResult())
                {
                    return Convert.ToBase64String(stream.ToByteArray());
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        string GetBadgeNo()
        {
            // Auto numbering takes precedence over a manual number, and any exception gives an
            // empty badge number.
            var badgeNoLength = 8;

            try
            {
                if (Controller.Config.CheckInBadgeAutoNumberEnabled)
                {
                    // Pads the id with zeros and keeps the last 8 characters, so id 1234 gives
                    // "00001234"; an id longer than 8 digits keeps only its last 8.
                    var prefix = "0000000000000";
                    var val = prefix + (Controller.BookingVisitorId).ToString(CultureInfo.InvariantCulture);
                    var tag = val.Substring(val.Length - badgeNoLength);
                    return tag;
                }

                if (Controller.Config.CheckInManualBadgeNoEnabled) return Controller.ManualBadgeNo;
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        string GetPrintUrl()
        {
            using (var db = new DaldeVik())
            {
                // Takes the first printer row with no ordering; an empty table gives a null URL.
                var printer = db.Printers.AsNoTracking().FirstOrDefault();
                return printer?.PrintUrl;
            }
        }

        string LoadTestResource(string resourceName)
        {
            // The name must match an embedded resource in this assembly.
            using (var stream = GetType().Assembly
                .GetManifestResourceStream(resourceName))
            {
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        async Task OnOk()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                // Waits for the background preparation so the HTML and URL are filled even if OK
                // is pressed early; an exception thrown while preparing surfaces here.
                if (_prepareTask != null) await _prepareTask;
                await _printService.Print(_badgeHtmlWithValues, _printUrl);
                // The controller is told only after Print completes; if printing throws, this call
                // is skipped and IsBusy is still reset.
                await Controller.BadgePrint_Ok();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
